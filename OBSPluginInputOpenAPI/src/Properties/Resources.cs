using System.Drawing;

namespace OBSPluginInputOpenAPI.Properties
{
    /// <summary>
    /// The buttons' images: blank placeholders of the named sizes.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap btn_vista_cancel_Off_130_30 { get { return new Bitmap(130, 30); } }
    }
}
