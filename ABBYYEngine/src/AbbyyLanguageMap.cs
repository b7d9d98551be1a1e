/*
 * Maps the application's language codes, such as "LANG_FRE", to FREngine predefined language names
 * and builds the comma-separated language string used for recognition. When the OCR language
 * preference lists codes, the string joins their mapped names. When it lists none, one fallback
 * language is chosen from the application culture, with six cultures recognized. Refresh
 * separately loads the semicolon-separated "langueocr" preference into the static EnabledLang
 * list, and EnableLang4Document applies a language string to document processing parameters.
 */
namespace ABBYYEngine
{
    #region USING_DIRECTIVES
    using DRADEZA;
    using OPI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion USING_DIRECTIVES

    public class AbbyyLanguageMap
    {
        #region FIELDS

        private static string DUTCH = "Dutch";
        /// <summary>
        /// Some values hold several names separated by commas, so one code can enable several
        /// recognition languages; "LANG_GER" enables two.
        /// </summary>
        private static string GERMAN = "German,GermanNewSpelling";
        private static string FRENCH = "French";
        private static string ENGLISH = "English";
        private static string SPANISH = "Spanish";
        private static string GREEK = "Greek";
        private static string HUNGARIAN = "Hungarian";
        private static string SERBIAN = "SerbianLatin,SerbianCyrillic";
        private static string ICELANDIC = "Icelandic";
        private static string ROMANIAN = "Romanian,RomanianMoldavia";
        private static string SLOVAK = "Slovak";
        private static string BELARUS = "Belarusian";
        private static string ITALIAN = "Italian";
        private static string SLOVENIAN = "Slovenian";
        private static string BULGARIAN = "Bulgarian";
        private static string LATVIAN = "Latvian";
        private static string SWEDISH = "Swedish";
        private static string CROATIAN = "Croatian";
        private static string LITHUANIAN = "Lithuanian";
        private static string CZECH = "Czech";
        private static string DANISH = "Danish";
        private static string TURKISH = "Turkish";
        private static string NORWEGIAN = "Norwegian";
        private static string UKRAINIAN = "Ukrainian";
        private static string ESTONIAN = "Estonian";
        private static string POLISH = "Polish";
        private static string FINNISH = "Finnish";
        private static string PORTUGUESE = "PortugueseStandard,PortugueseBrazilian";
        private static string RUSSIAN = "Russian";
        private const string Japanese = "Japanese";
        private const string Thai = "Thai";
        private const string Korean = "Korean";
        private const string Vietnamese = "Vietnamese";
        private const string Chinese_Traditionnel = "ChineseTaiwan";
        private const string Chinese_Simplifie = "ChinesePRC";

        /// <summary>
        /// Shared by every caller because it is static; Set adds entries that are visible
        /// everywhere.
        /// </summary>
        private static Dictionary<string, string> languageMap = new Dictionary<string, string>()
        {
            { "LANG_FRE" , FRENCH },
            { "LANG_ENG" , ENGLISH },
            { "LANG_SPA" , SPANISH },
            { "LANG_GRE" , GREEK },
            { "LANG_DUT" , DUTCH },
            { "LANG_GER" , GERMAN },
            { "LANG_HUN" , HUNGARIAN },
            { "LANG_SRL" , SERBIAN },
            { "LANG_ICE" , ICELANDIC },
            { "LANG_LTN" , ROMANIAN },
            { "LANG_SLK" , SLOVAK },
            { "LANG_BEL" , BELARUS },
            { "LANG_ITA" , ITALIAN },
            { "LANG_SLN" , SLOVENIAN },
            { "LANG_BUL" , BULGARIAN },
            { "LANG_LAT" , LATVIAN },
            { "LANG_SWE" , SWEDISH },
            { "LANG_CRO" , CROATIAN },
            { "LANG_LIT" , LITHUANIAN },
            { "LANG_CZH" , CZECH },
            { "LANG_DAN" , DANISH },
            { "LANG_TUR" , TURKISH },
            { "LANG_NOR" , NORWEGIAN },
            { "LANG_UKR" , UKRAINIAN },
            { "LANG_EST" , ESTONIAN },
            { "LANG_POL" , POLISH },
            { "LANG_FIN" , FINNISH },
            { "LANG_POR" , PORTUGUESE },
            { "LANG_RUS" , RUSSIAN },
            { "LANG_JAP" , Japanese },
            { "LANG_THA" , Thai },
            { "LANG_KOR" , Korean },
            { "LANG_VIT" , Vietnamese },
            { "LANG_CHI_T" , Chinese_Traditionnel },
            { "LANG_CHI_S" , Chinese_Simplifie }
        };

        /// <summary>
        /// Null until Refresh has run successfully.
        /// </summary>
        public static List<string> EnabledLang;

        #endregion FIELDS

        #region METHODS

        /// <summary>
        /// The key is trimmed first, so " LANG_FRE " returns "French"; an unknown code throws
        /// KeyNotFoundException.
        /// </summary>
        public static string Get(string key)
        {
            return languageMap[key.Trim()];
        }

        /// <summary>
        /// Although this is an instance method, it adds to the static map; Dictionary.Add throws
        /// ArgumentException if the key already exists.
        /// </summary>
        public void Set(string key, string value)
        {
            languageMap.Add(key, value);
        }

        /// <summary>
        /// Returns 1 on success and 0 when reading the preference fails, after logging. For
        /// "LANG_FRE;;LANG_ENG;LANG_FRE" the list becomes LANG_FRE and LANG_ENG, because blank
        /// entries and repeats are skipped.
        /// </summary>
        public static int Refresh()
        {
            try
            {
                EnabledLang = new List<string>();

                string[] parseLanguage = PreferencesManager.GetValueOfAttribute("langueocr").Split(';');
                for (int i = 0; i < parseLanguage.Length; i++)
                {
                    string lang = parseLanguage[i];
                    if (!string.IsNullOrEmpty(lang.Trim()) && !EnabledLang.Contains(lang.Trim()))
                    {
                        EnabledLang.Add(lang);
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, typeof(AbbyyLanguageMap), ex);
                return 0;
            }
        }

        /// <summary>
        /// "French,,German" gives French and German; an empty or blank string gives an empty list.
        /// </summary>
        private static List<string> GetListOfLangs(string language)
        {
            return language.Split(',').Where(lang => !string.IsNullOrEmpty(lang.Trim())).ToList();
        }

        /// <summary>
        /// A language string with no non-blank names falls back to the culture of appLang; for a
        /// culture outside the six listed, the recognizer language is left unchanged. A null
        /// appLang throws on ToUpper, and the catch logs it.
        /// </summary>
        public static void EnableLang4Document(ref FREngine.DocumentProcessingParams documentProcessingParams, string language, string appLang)
        {
            try
            {
                if (GetListOfLangs(language).Count == 0)
                {
                    switch (appLang.ToUpper())
                    {
                        case "FR-FR":
                            documentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(AbbyyLanguageMap.Get("LANG_FRE"));
                            break;

                        case "EN-GB":
                            documentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(AbbyyLanguageMap.Get("LANG_ENG"));
                            break;

                        case "ES-ES":
                            documentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(AbbyyLanguageMap.Get("LANG_SPA"));
                            break;

                        case "IT-IT":
                            documentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(AbbyyLanguageMap.Get("LANG_ITA"));
                            break;

                        case "DE-DE":
                            documentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(AbbyyLanguageMap.Get("LANG_GER"));
                            break;

                        case "CS-CZ":
                            documentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(AbbyyLanguageMap.Get("LANG_CZH"));
                            break;

                        default:
                            break;
                    }
                    return;
                }

                documentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(language);
            }
            catch (Exception ex)
            {
                LogFileManager.Error(string.Empty, typeof(AbbyyLanguageMap), ex);
            }
        }

        /// <summary>
        /// For preference codes LANG_FRE and LANG_GER the result is
        /// "French,German,GermanNewSpelling". With no codes it returns one fallback by culture, or
        /// an empty string for any other culture, which the EnabledLangs property then recomputes
        /// on each read.
        /// </summary>
        public static string GetOcrLanguagesFromAbbyy(string appLang)
        {
            string language = string.Empty;
            List<string> enabledLang = Utility.GetOcrListLanguagesFromPreference();

            if (enabledLang.Count == 0)
            {
                // ToUpper makes the culture match case-insensitive, so "fr-fr" also selects
                // French.
                switch (appLang.ToUpper())
                {
                    case "FR-FR":
                        language = Get("LANG_FRE");
                        break;

                    case "EN-GB":
                        language = Get("LANG_ENG");
                        break;

                    case "ES-ES":
                        language = Get("LANG_SPA");
                        break;

                    case "IT-IT":
                        language = Get("LANG_ITA");
                        break;

                    case "DE-DE":
                        language = Get("LANG_GER");
                        break;

                    case "CS-CZ":
                        language = Get("LANG_CZH");
                        break;

                    default:
                        break;
                }
                return language;
            }

            foreach (string lang in enabledLang)
            {
                // An unknown code makes Get throw, and this method does not catch it, so the
                // exception reaches the caller.
                language += Get(lang) + ",";
            }

            // Removes the trailing comma left by the loop; the list is non-empty here, so the
            // string always has at least one character.
            language = language.Remove(language.Length - 1, 1);
            
            return language;
        }

        #endregion METHODS
    }
}
