/*
 * Each getter creates a new blank bitmap of the size in its name on every read, for example 30 by
 * 30 pixels for the delete button.
 */
using System.Drawing;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// The buttons' images: blank placeholders of the named sizes.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap btn_delete_Off_30_30 { get { return new Bitmap(30, 30); } }
        internal static Bitmap btn_select_Off_30_30 { get { return new Bitmap(30, 30); } }
        internal static Bitmap btn_vista_cancel_Off_130_30 { get { return new Bitmap(130, 30); } }
        internal static Bitmap btn_vista_del_Off_130_30 { get { return new Bitmap(130, 30); } }
        internal static Bitmap btn_vista_ok_Off_130_30 { get { return new Bitmap(130, 30); } }
    }
}
