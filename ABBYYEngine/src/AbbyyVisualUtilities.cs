using DRADEZA;

namespace ABBYYEngine
{
	/// <summary>
	/// Zone geometry for the LAD search: zones as rectangles, and the search zone placed from the
	/// keyword found on the page.
	/// </summary>
	public static class AbbyyVisualUtilities
	{
		public static System.Windows.Rect ConvertZoneToRectangle(Zone zone, int offsetX, int offsetY)
		{
			return new System.Windows.Rect(zone.X + offsetX, zone.Y + offsetY, zone.Width, zone.Height);
		}

		/// <summary>
		/// The index's search zone, set relative to the keyword, moved to where the keyword was
		/// found; without a search zone, the rest of the keyword's line.
		/// </summary>
		public static Zone CalculateSearchZone(IndexLAD index, ABBYYOCREngine abbyyOcrEngine, int page)
		{
			Zone keyWord = index.KeyWordZone;
			if (Zone.IsNullOrEmpty(index.SearchZone))
			{
				return new Zone(keyWord.X + keyWord.Width, keyWord.Y, abbyyOcrEngine.XResolution * 8, keyWord.Height);
			}
			return new Zone(keyWord.X + index.SearchZone.X, keyWord.Y + index.SearchZone.Y, index.SearchZone.Width, index.SearchZone.Height);
		}

		/// <summary>
		/// True when a search zone could be placed beside the keyword.
		/// </summary>
		public static bool ValidateCalculateSearchZone(IndexLAD index, ABBYYOCREngine abbyyOcrEngine, int numPage)
		{
			return !Zone.IsNullOrEmpty(index.CalculatedZone);
		}
	}
}
