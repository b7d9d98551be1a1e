/*
 * Finds index values in OCR text held by an ABBYY engine. SearchIndex turns a numeric selected
 * page into an engine page number, and GetIndexZones rescales the stored zones and locates the
 * keyword. GetIndexValues then loads page or zone text into the static textLayer, optionally
 * removes the keyword and spaces, and calls ApplyRegex. ApplyRegex fills index.Results using the
 * index's own pattern or one built by GetRegexFromOptions. SearchIdentifierValues separately runs
 * a caller's pattern over one zone or page. Each public method logs and swallows exceptions, so
 * callers get an empty string, empty results or null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DRADEZA;
using FREngine;
using OPI;
using KeyWordMode = DRADEZA.EnumModel.KeyWordMode;
using SearchMode = DRADEZA.EnumModel.SearchMode;
using IndexType = DRADEZA.EnumModel.IndexType;

namespace ABBYYEngine
{
	public class LADSearchUtilities
	{
		/// <summary>
		/// Page text to search, keyed by page number. GetIndexValues refills it and ApplyRegex
		/// reads it, so ApplyRegex yields results only after that load. Being static, it is shared
		/// by every call, including concurrent ones.
		/// </summary>
		private static Dictionary<int, string> textLayer = new Dictionary<int, string>();

		/// <summary>
		/// Recherche d'un index.
		/// </summary>
		/// <param name="doc">Document splitté contenant les pages de l'index à rechercher.</param>
		/// <param name="index">Index à rechercher.</param>
		/// <param name="abbyyOcrEngine">Moteur ABBY OCR.</param>
		/// <param name="coefXResolution">Coeficient en X pour accorder les zones à rechercher à la résolution de l'image.</param>
		/// <param name="coefYResolution">Coeficient en Y pour accorder les zones à rechercher à la résolution de l'image.</param>
		/// <returns></returns>
		public static string SearchIndex(SplittedDoc doc, IndexLAD index, ABBYYOCREngine abbyyOcrEngine, double coefXResolution, double coefYResolution)
		{
			string returnValue = string.Empty;
			try
			{
                int numPage;
                // A NumSelectedPage that is not a number yields -1, meaning no fixed page; in Page
                // search mode GetIndexValues then reads every page.
                if (!int.TryParse(index.NumSelectedPage, out numPage))
                    numPage = -1;

                if (numPage != -1)
                {
                    // Converts the one-based selection to a zero-based position, e.g. "3" becomes
                    // 2. The check below returns empty only when the page count is below that
                    // position.
                    numPage = numPage - 1;

                    if (doc.ListPages.Count < numPage)
                    {
                        LogFileManager.Info(String.Format("Index : {0} est relié à page {1} qui n'existe pas dans le document - document contient {2} pages ",
                            index.Name, numPage + 1, doc.ListPages.Count), typeof(LADSearchUtilities));
                        return returnValue;
                    }

                    // Translates the position within the split document into the page number the
                    // OCR engine uses.
                    numPage = abbyyOcrEngine.LstNumPages[numPage];
                }

                // numPage is passed by reference because locating the keyword may change it, and
                // the resulting page is then used for validation, text extraction and the log.
                GetIndexZones(index, abbyyOcrEngine, coefXResolution, coefYResolution, ref numPage);

                // In NearestWord mode with a located keyword, the zone derived from it must pass
                // validation, otherwise the search ends with an empty result.
                if (index.KeyWordMode == KeyWordMode.NearestWord && !string.IsNullOrEmpty(index.KeyWord) && !Zone.IsNullOrEmpty(index.KeyWordZone))
                {
                    if (!AbbyyVisualUtilities.ValidateCalculateSearchZone(index, abbyyOcrEngine, numPage))
                    {
                        return returnValue;
                    }
                }

                GetIndexValues(index, abbyyOcrEngine, numPage);

                // Only the first value found is returned; any others stay in index.Results.
                if (index.Results.Count > 0)
                {
                    returnValue = index.Results[0];
                    LogFileManager.Info(String.Format("Index : {0} - Value : {1} - Page : {2}",
                    index.Name, returnValue, numPage + 1), typeof(LADSearchUtilities));
                }
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", typeof(LADSearchUtilities), ex);
			}
			finally
			{
				// Forces a full collection after every search, whether it succeeded, returned
				// early or failed.
				GC.Collect();
			}
			return returnValue;
		}

		/// <summary>
		/// Rescales the stored search zones to the image resolution, locates the keyword and, when
		/// it is found, stores the zone derived from it in CalculatedZone. Each rescaled zone
		/// replaces the stored one, so a second call with the same index starts from the already
		/// rescaled zone. Exceptions are logged and leave the index partly updated.
		/// </summary>
		private static void GetIndexZones(IndexLAD index, ABBYYOCREngine abbyyOcrEngine, double coefXResolution, double coefYResolution, ref int page)
		{
			try
			{
				if (index.SearchMode == SearchMode.Zone)
					index.KeyWordSearchZone = index.KeyWordSearchZone.ZoneRecalculatedWithResolution(coefXResolution, coefYResolution);
                if(index.KeyWordMode == KeyWordMode.NearestWord)
                    index.SearchZone = index.SearchZone.ZoneRecalculatedWithResolution(coefXResolution, coefYResolution);

				index.KeyWordZone = abbyyOcrEngine.GetZoneForValue(index.KeyWord, index.KeyWordSearchZone, ref page);

                if (!string.IsNullOrEmpty(index.KeyWord) && !Zone.IsNullOrEmpty(index.KeyWordZone))
				{
					index.CalculatedZone = AbbyyVisualUtilities.CalculateSearchZone(index, abbyyOcrEngine, page);
				}
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", typeof(LADSearchUtilities), ex);
			}
		}

		/// <summary>
		/// Récupère une liste de valeurs correspondantes à un index.
		/// </summary>
		/// <param name="index">Index à rechercher.</param>
		/// <param name="abbyyOcrEngine">Moteur ABBY OCR.</param>
		/// <param name="numPage">Numéro de page.</param>
		public static void GetIndexValues(IndexLAD index, ABBYYOCREngine abbyyOcrEngine, int numPage)
		{
			try
			{
				// Debug / perf.
				var stopWatch = System.Diagnostics.Stopwatch.StartNew();
				LogFileManager.Info(string.Format("Début GetIndexValues pour index {0}", index.Name), typeof(LADSearchUtilities));

				// Both the shared text and earlier results are reset, so values from a previous
				// index do not carry over.
				textLayer.Clear();

				if (index.Results.Any())
					index.Results.Clear();

                // With a keyword, only the zone calculated around it on numPage is read; if that
                // zone is empty nothing is loaded and no results follow.
                if (!string.IsNullOrEmpty(index.KeyWord))
                {
                    if (!Zone.IsNullOrEmpty(index.CalculatedZone))
                        textLayer.Add(numPage, abbyyOcrEngine.GetTextFromZone(index.CalculatedZone, 0, 0, numPage));
                }
                else if (index.SearchMode.Equals(SearchMode.Page))
				{
					// -1 means every page. In processing mode the keys are the engine page numbers
					// in LstNumPages, otherwise every document page index. A duplicate page number
					// makes Add throw, and the outer catch leaves Results empty.
					if (numPage == -1)
					{
						if (abbyyOcrEngine.IsProcessingMode)
						{
							for (int i = 0; i < abbyyOcrEngine.LstNumPages.Count; i++)
							{
								textLayer.Add(abbyyOcrEngine.LstNumPages[i], abbyyOcrEngine.GetText(abbyyOcrEngine.LstNumPages[i]));
							}
						}
						else
						{
							for (int i = 0; i < abbyyOcrEngine.FrDocument.Pages.Count; i++)
							{
								textLayer.Add(i, abbyyOcrEngine.GetText(i));        
							}
						}
					}
					else
					{
						textLayer.Add(numPage, abbyyOcrEngine.GetText(numPage));
					}
				}
				else if (index.KeyWordSearchZone != null)
				{
					textLayer.Add(numPage, abbyyOcrEngine.GetTextFromZone(index.KeyWordSearchZone, 0, 0, numPage));
				}

				if (index.KeyWord != "" && textLayer.Any())
				{
					// The first page whose text contains the keyword becomes NumResultPage, and
					// every occurrence of the keyword is removed from it. For example, {2: "Total:
					// 150"} with keyword "Total:" gives page "2" and text " 150". If no page
					// contains it, First throws and the catch sets "-1" and clears the text, so
					// nothing is matched.
					if (index.KeyWordMode == KeyWordMode.AllWord || index.KeyWordMode == KeyWordMode.AnyWord)
					{
						try
						{
							index.NumResultPage = textLayer.First(x => x.Value.Contains(index.KeyWord)).Key.ToString();

							if (!string.IsNullOrEmpty(index.NumResultPage))
								textLayer[int.Parse(index.NumResultPage)] = textLayer[int.Parse(index.NumResultPage)].Replace(index.KeyWord, "");
						}
						catch (Exception ex)
						{
							LogFileManager.Error(String.Format("Erreur lors de tentative d'enlever mot clé : {0} depuis résulat : {1}",
								index.KeyWord, textLayer.First()), typeof(LADSearchUtilities), ex);
							index.NumResultPage = "-1";
							textLayer.Clear();
						}
					}
				}

				// When the option is exactly "True", spaces are removed and the dictionary is
				// rebuilt with keys 0, 1 and so on by position. Page numbers are lost, and
				// NumResultPage set later holds a position, e.g. {5: "12 34"} becomes {0: "1234"}.
				if (index.Options.Select(s => s.Name).Contains(DRADEZA.IndexAPI.LadIndexDeleteSpace))
				{
					if (index.Options.FirstOrDefault
						(s => s.Name == DRADEZA.IndexAPI.LadIndexDeleteSpace).Value == "True")
					{
						var dict = new Dictionary<int, string>();
						for (int i = 0; i < textLayer.Values.Count; i++)
						{
							dict.Add(i, textLayer.Values.ElementAt(i).Replace(" ", ""));
						}
						textLayer = dict;
					}
				}

				ApplyRegex(index);

				stopWatch.Stop();
				LogFileManager.Info(string.Format("Fin GetIndexValues pour index {0} - Taken time : {1}s",
					index.Name, stopWatch.Elapsed.TotalSeconds), typeof(LADSearchUtilities));
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", typeof(LADSearchUtilities), ex);
			}
		}

		/// <summary>
		/// Runs the pattern over each text in textLayer and appends accepted matches to
		/// index.Results. For each text with a match, NumResultPage becomes the key of the first
		/// entry holding identical text, so after the loop it names the last text that matched.
		/// </summary>
		private static void ApplyRegex(IndexLAD index)
		{
			try
			{
				Regex rgx = !string.IsNullOrEmpty(index.RegEx)
					? new Regex(index.RegEx) : GetRegexFromOptions(index);

				foreach (string value in textLayer.Values)
				{
					MatchCollection matches = rgx.Matches(value);

					for (int i = 0; i < matches.Count; i++)
					{
						if (i == 0)
							index.NumResultPage = textLayer.First(v => v.Value == value).Key.ToString();

						// With a date format option, every non-empty trimmed match is added
						// without the character filter below.
						if (index.Options.Select(s => s.Name).Contains(IndexAPI.LadIndexDateformat))
						{
							var dateFormatOption = index.Options.FirstOrDefault
								(s => s.Name == IndexAPI.LadIndexDateformat);
							string getDate = string.Format("{0:" + dateFormatOption + "}", matches[i].ToString().Trim());
							if (!string.IsNullOrEmpty(getDate))
								index.Results.Add(getDate);
						}
						else if (matches[i].Groups.Count > 0)
						{
							string temp = matches[i].Groups[0].Value.Trim();
                            if (index.Type == IndexType.Numerique || index.Type == IndexType.NumeriqueAvecDecimale
                                || index.Type == IndexType.Date)
                            {
                                temp = temp.Replace("\t", " ");
                            }
							// A match is kept only if it holds a character that is not
							// punctuation, separator, symbol or white space. For example, "12/05"
							// is kept but " - " or an empty match is dropped, which discards the
							// empty matches that optional or empty patterns produce.
							if (!string.IsNullOrEmpty(new string(temp.Where(c => !char.IsPunctuation(c) && !char.IsSeparator(c)
								&& !char.IsSymbol(c) && !char.IsWhiteSpace(c)).ToArray())))
							{
								index.Results.Add(temp);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", typeof(LADSearchUtilities), ex);
			}
		}

		/// <summary>
		/// Builds a pattern from the index type and options. The starting empty pattern, which
		/// matches only empty strings that ApplyRegex drops, is kept in several cases: a null
		/// index, types other than Texte and Numerique without options, or a Date or decimal case
		/// lacking usable options. On an exception such as an invalid pattern, the error is logged
		/// and the pattern built so far is returned.
		/// </summary>
		private static Regex GetRegexFromOptions(IndexLAD index)
		{
			var returnRegex = new Regex("");
			try
			{
				if (index == null)
					return returnRegex;

				IndexType type = index.Type;
				List<Option> options = index.Options;

				if (!options.Any() && type != IndexType.Texte
					&& type != IndexType.Numerique)
					return returnRegex;

				switch (type)
				{
					case IndexType.Date:
						if (options.Select(s => s.Name).Contains(IndexAPI.LadIndexDateformat))
						{
							var dateformat = options.FirstOrDefault(
								s => s.Name == IndexAPI.LadIndexDateformat);
							char[] separator = { '.', '/', '-' };
							// A format without '.', '/' or '-' becomes a run of that many digits,
							// e.g. "yyyyMMdd" gives \d{8}.
							if (!dateformat.Value.Contains('.') && !dateformat.Value.Contains('/') &&
							    !dateformat.Value.Contains('-'))
							{
								returnRegex = new Regex(@"\d{" + dateformat.Value.Count() + "}");
								break;
							}
							// Separators are tried in the order '.', '/', '-', and the first that
							// splits the format into exactly three parts builds the pattern. For
							// example, "dd/MM/yyyy" gives \d{2}\/\d{2}\/\d{4}, while "dd/MM"
							// leaves the empty pattern.
							foreach (char sep in separator)
							{
								string[] dateSplit = dateformat.Value.Split(sep);
								if (dateSplit.Count() == 3)
								{
									returnRegex =
										new Regex(@"\d{" + dateSplit[0].Length + @"}\" + sep + @"\d{" +
										          dateSplit[1].Length + @"}\" + sep + @"\d{" + dateSplit[2].Length +
										          @"}");
									break;
								}
							}
						}
						break;
					case IndexType.Numerique:
						returnRegex = new Regex(@"[+-]?\d+");
						break;
					case IndexType.NumeriqueAvecDecimale:
						// A decimal pattern is built only when both the decimal separator and
						// thousands separator options exist.
						if (options.Select(s => s.Name).Contains(IndexAPI.LadIndexDecimalSeparator))
						{
							if (options.Select(s => s.Name).Contains(IndexAPI.LadIndexDecimalThousandsSeparator))
							{
								var selection = options.FirstOrDefault(
									s => s.Name == IndexAPI.LadIndexDecimalSeparator);
								var separated = options.FirstOrDefault(
									s => s.Name == IndexAPI.LadIndexDecimalThousandsSeparator);
								if (separated.Value == IndexAPI.LadIndexDecimalNoSeparator)
								{
									// The whole pattern is optional here, so it also matches empty
									// strings, which ApplyRegex drops.
									returnRegex = new Regex(@"([0-9]+" + @selection.Value + @"[0-9]+)?");
								}
								else
								{
									// Groups of one to three digits joined by the thousands
									// separator, then an optional decimal part; with ',' and '.'
									// it matches "1,234.56".
									returnRegex = new Regex(@"([0-9]{1,3}\" + @separated.Value + @")*[0-9]{1,3}(\" + @selection.Value + @"[0-9]+)?");
								}
							}
						}
						break;
					case IndexType.Texte:
						returnRegex = new Regex(@".+");
						// Length limits apply only when both options exist, e.g. min 3 and max 10
						// give .{3,10}; otherwise any non-empty line matches.
						if (options.Select(s => s.Name).Contains(IndexAPI.LadIndexMaxsize))
						{
							if (options.Select(s => s.Name).Contains(IndexAPI.LadIndexminsize))
							{
								var max = options.FirstOrDefault(
									s => s.Name == IndexAPI.LadIndexMaxsize);
								var min = options.FirstOrDefault(
									s => s.Name == IndexAPI.LadIndexminsize);
								returnRegex = new Regex(@"." + "{" + min.Value + "," + max.Value + "}");
							}
						}
						break;
					default:
						returnRegex = new Regex(@"(.)+");
						break;
				}
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", typeof(LADSearchUtilities), ex);
			}
			return returnRegex;
		}

		/// <summary>
		/// Recherche la valeur correspondante au Pattern passé dans la zone sinon dans la page.
		/// </summary>
		/// <param name="abbyyOcrEngine">Moteur ABBY OCR.</param>
		/// <param name="pattern">Expression régulière.</param>
		/// <param name="zone">Zone de recherche.</param>
		/// <param name="numPage">Numéro de page.</param>
		/// <returns></returns>
		public static Array SearchIdentifierValues(ABBYYOCREngine abbyyOcrEngine, string pattern, Zone zone, int numPage)
		{
			try
			{
				string ocrResultsWord = string.Empty;
				// A null or empty zone falls back to the whole page text.
				if (!Zone.IsNullOrEmpty(zone))
				{
					ocrResultsWord = abbyyOcrEngine.GetTextFromZone(zone, 0, 0, numPage);
				}
				else
				{
					ocrResultsWord = abbyyOcrEngine.GetText(numPage);
				}

				// Every match value is returned as a string array, which is empty when nothing
				// matches; an exception yields null instead.
				return Regex.Matches(ocrResultsWord, pattern).Cast<Match>().Select(m => m.Value).ToArray();
			}
			catch (Exception ex)
			{
				LogFileManager.Error("", typeof(LADSearchUtilities), ex);
			}
			return null;
		}
	}
}
