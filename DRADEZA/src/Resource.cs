using System.Drawing;

namespace DRADEZA
{
    /// <summary>
    /// The images the designers of this assembly use. Blank placeholders, embedded from
    /// Resources\blank.png.
    /// </summary>
    internal static class Resource
    {
        private static Bitmap Blank()
        {
            return new Bitmap(typeof(Resource).Assembly.GetManifestResourceStream("DRADEZA.Resources.blank.png"));
        }

        internal static Bitmap btn_up_off
        {
            get { return Blank(); }
        }

        internal static Bitmap btn_down_off
        {
            get { return Blank(); }
        }
    }
}
