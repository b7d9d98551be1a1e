using System;
using DRADEZA;

namespace ABBYYEngine
{
	/// <summary>
	/// One recognised character of a paragraph and its box on the page.
	/// </summary>
	public class WELVITORCharacter : IDisposable
	{
		public char Character { get; set; }

		public Zone Position { get; set; }

		/// <summary>
		/// True when the character's box overlaps the zone shifted by the offsets.
		/// </summary>
		public bool IsCharacterInZone(Zone zone, int offsetX, int offsetY)
		{
			var area = System.Windows.Rect.Intersect(AbbyyVisualUtilities.ConvertZoneToRectangle(zone, offsetX, offsetY),
				AbbyyVisualUtilities.ConvertZoneToRectangle(Position, 0, 0));
			return !area.IsEmpty;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
}
