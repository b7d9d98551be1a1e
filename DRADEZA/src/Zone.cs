using System;

namespace DRADEZA
{
    /// <summary>
    /// A rectangle on a page, in pixels: left, top, width and height.
    /// </summary>
    [Serializable]
    public class Zone
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public Zone()
        {
        }

        public Zone(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// True for no zone or a zone without area.
        /// </summary>
        public static bool IsNullOrEmpty(Zone zone)
        {
            return zone == null || zone.Width <= 0 || zone.Height <= 0;
        }

        /// <summary>
        /// The zone on the same page scanned at another resolution: each coordinate times the
        /// ratio of the resolutions.
        /// </summary>
        public Zone ZoneRecalculatedWithResolution(double coefXResolution, double coefYResolution)
        {
            return new Zone((int)(X * coefXResolution), (int)(Y * coefYResolution), (int)(Width * coefXResolution), (int)(Height * coefYResolution));
        }

        /// <summary>
        /// The zone grown by about a millimetre on each side at the given resolution (dpi),
        /// kept inside the page's top left corner.
        /// </summary>
        public Zone AddMargin(int resolution)
        {
            int margin = resolution / 25;
            int x = Math.Max(0, X - margin);
            int y = Math.Max(0, Y - margin);
            return new Zone(x, y, X + Width + margin - x, Y + Height + margin - y);
        }
    }

    /// <summary>
    /// What the plugins ask of an OCR engine.
    /// </summary>
    public interface IOCREngine
    {
        object LoadDocument(string documentpath);
        void GetOCROfDocument();
        string GetText(int numPage);
        string GetTextFromZone(Zone zone, int offsetX, int offsetY, int numPage);
        Zone GetZoneForValue(string value, Zone searchZone, ref int page);
        void ReleaseEngine();
    }
}
