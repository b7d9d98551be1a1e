/*
 * Wraps one FREngine paragraph with its page number and lazily caches its text, its bounding zone
 * and a list of per-character zones. GetCharacters builds that list from the engine's character
 * parameters, and GetZoneForValue uses it to find where a string lies. GetWELVITORCharactersInZone
 * uses IsParagraphInZone as a rectangle pre-check before filtering characters by zone. Dispose
 * releases the cached characters and drops every reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADEZA;
using OPI;

namespace ABBYYEngine
{
	public class WELVITORParagraph : IDisposable
	{
		private int _numPage;

		public int NumPage
		{
			get { return _numPage; }
			set { _numPage = value; }
		}

		private List<WELVITORCharacter> _characters;

		public List<WELVITORCharacter> Characters
		{
			get { return _characters; }
			set { _characters = value; }
		}

		private string _text;

		public string Text
		{
			get
			{
				// An empty cached text is read again from the paragraph on each access.
				if (string.IsNullOrEmpty(_text))
				{
					_text = Paragraph.Text;
				}
				return _text;
			}
			set { _text = value; }
		}

		private Zone _position;

		public Zone Position
		{
			get
			{
				if (_position == null)
				{
					var top = Paragraph.Top;
					var left = Paragraph.Left;

					// Width and height come from the paragraph edges, e.g. left 100, top 50, right
					// 300 and bottom 80 give Zone(100, 50, 200, 30).
					_position = new Zone(left, top, Paragraph.Right - left, Paragraph.Bottom - top);
				}
				return _position;
			}
			set { _position = value; }
		}

		private FREngine.Paragraph _paragraph;

		public FREngine.Paragraph Paragraph
		{
			get { return _paragraph; }
			set { _paragraph = value; }
		}

		public WELVITORParagraph()
		{
		}

		public WELVITORParagraph(FREngine.Paragraph paragraph, int numPage)
		{
			Paragraph = paragraph;
			NumPage = numPage;
		}

		/// <summary>
		/// Returns the zone of the first occurrence of value, from the first character's left edge
		/// to the last character's right edge, with the first character's height. For example,
		/// first X 10 and last X 40 with width 6 give width 36. Characters are built only when the
		/// paragraph text contains value, while a caller's list is searched as given. Not found, an
		/// empty value or an error yields an empty Zone.
		/// </summary>
		public Zone GetZoneForValue(string value, List<WELVITORCharacter> characters = null)
		{
			try
			{
				if (characters == null && Text.Contains(value))
				{
					characters = GetCharacters();
				}

				if (characters != null && characters.Any())
				{
					if (string.Join("", characters.Select(c => c.Character).ToArray()).Contains(value))
					{
						for (int i = 0; i < characters.Count; i++)
						{
							if (value.ToCharArray(0, 1)[0] == characters[i].Character)
							{
								if (string.Join("", characters.Select(c => c.Character).ToArray()).Substring(i, value.Length) == value)
								{
									Zone firstCharZone = characters[i].Position;
									Zone lastCharZone = characters[i + (value.Length - 1)].Position;
									return new Zone(firstCharZone.X, firstCharZone.Y, lastCharZone.X - firstCharZone.X + lastCharZone.Width, firstCharZone.Height);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogFileManager.Error("Une erreur est survenue lors de l'appel de la méthode GetZoneForValue", this.GetType(), ex);
			}
			return new Zone();
		}

		public List<WELVITORCharacter> GetWELVITORCharactersInZone(Zone zone, int offsetX, int offsetY)
		{
			var returnList = new List<WELVITORCharacter>();

			try
			{
				if (IsParagraphInZone(zone, offsetX, offsetY))
				{
					var welvitorCharacters = GetCharacters();

					returnList.AddRange(welvitorCharacters.Where(c => c.IsCharacterInZone(zone, offsetX, offsetY)).ToList());

					foreach (var welvitorCharacter in welvitorCharacters)
					{
						welvitorCharacter.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				LogFileManager.Error("Une erreur est survenue lors de l'appel de la méthode GetWELVITORCharactersInZone", this.GetType(), ex);
			}
			return returnList;
		}

		/// <summary>
		/// True when the paragraph rectangle and the zone shifted by the offsets overlap; any error
		/// gives false.
		/// </summary>
		public bool IsParagraphInZone(Zone zone, int offsetX, int offsetY)
		{
			try
			{
				var overlayTexteZone = AbbyyVisualUtilities.ConvertZoneToRectangle(this.Position, 0, 0);
                System.Windows.Rect areaIntersection = System.Windows.Rect.Intersect(AbbyyVisualUtilities.ConvertZoneToRectangle(zone, offsetX, offsetY), overlayTexteZone);
                return !System.Windows.Rect.Equals(areaIntersection, System.Windows.Rect.Empty);
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", this.GetType(), ex);
				return false;
			}
		}

		/// <summary>
		/// Characters are built once and cached. A failure midway is logged and the partial list
		/// stays cached, so later calls return it without retrying.
		/// </summary>
		public List<WELVITORCharacter> GetCharacters()
		{
			if (Characters != null)
			{
				Characters.Any();
				return Characters;
			}
			Characters = new List<WELVITORCharacter>();
			try
			{
				for (int i = 0; i < Text.Length; i++)
				{
					var cp = EngineLoader.Engine.CreateCharParams();
					Paragraph.GetCharParams(i, cp);

					var left = cp.Left;
					var top = cp.Top;

					var c = new WELVITORCharacter()
					{
						Character = Text[i],
						Position = new Zone(left, top, cp.Right - left, cp.Bottom - top)
					};
					Characters.Add(c);
					c.Dispose();
					cp = null;
				}
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", this.GetType(), ex);
			}
			return Characters;
		}

		public void Dispose()
		{
			if (Characters != null)
			{
				foreach (var welvitorCharacter in Characters)
				{
					welvitorCharacter.Dispose();
				}
				Characters.Clear();
			}
			Characters = null;
			Position = null;
			Text = null;
			Paragraph = null;
			GC.SuppressFinalize(this);
		}
	}
}
