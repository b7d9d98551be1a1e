/*
 * Translates between the SDK's PaperType enumeration and the five string fields of MediaInfo
 * (Type, Color, Index, Weight, Other), in both directions. ToMediaInfo starts from a record with
 * every field set to "0" and overwrites at most two fields per paper type. ToPaperType reads such
 * a record back by matching all five fields exactly against the same combinations. For every
 * PaperType listed in ToMediaInfo's switch, ToPaperType returns that same member, and anything the
 * tables do not cover comes back as PaperAutoSelect.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using TELRANEX = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.MediaInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade
{
    /// <summary>
    /// Holds only static conversion methods and keeps no state between calls. With no access
    /// modifier the class is internal to its assembly. The code pairs in ToMediaInfo's switch and
    /// ToPaperType's if-chain mirror each other, so a pair added to only one of them breaks the
    /// round trip for that paper type.
    /// </summary>
    class PaperConverter
    {

        /// <summary>
        /// 対象の用紙オブジェクトを変換し、内部で使用する用紙の情報を構築します。
        /// </summary>
        /// <param name="source">SDKの用紙情報</param>
        /// <returns>デバイスの用紙に変換し構築した用紙クラス情報</returns>
        public static TELRANEX.MediaInfo ToMediaInfo(PaperType source)
        {
            // A new MediaInfo is built on each call, so every caller gets its own object to
            // modify.
            TELRANEX.MediaInfo destination = new TELRANEX.MediaInfo();
            // All five fields are preset to "0" because ToPaperType requires an exact match on
            // every field. A case that writes only Weight relies on Type, Color, Index and Other
            // already being "0". For example, TransparentPaper yields Type "0", Color "0", Index
            // "0", Weight "33", Other "0".
            destination.Type = "0";
            destination.Color = "0";
            destination.Index = "0";
            destination.Weight = "0";
            destination.Other = "0";

            // Each case overwrites one or two fields and never more. Other set to "1" is what
            // separates paired members that share the same Type or Weight, such as
            // TransparentPaper and AutoOHP.
            switch (source)
            {
                // This is the only case that writes Type "1". ToPaperType also falls back to
                // PaperAutoSelect for any combination it does not recognise.
                case PaperType.PaperAutoSelect:
                    destination.Type = "1";
                    break;
                // Other "1" with every other field left at "0" encodes AutoPaperSelect. It is kept
                // apart from PaperAutoSelect, which uses Type "1" instead.
                case PaperType.AutoPaperSelect:
                    destination.Other = "1";
                    break;
                case PaperType.IndexPaper:
                    // Index is written only by this case, and Color only by ColorPaper further
                    // down.
                    destination.Index = "1";
                    break;
                // Weight-based members come in pairs. The first member of each pair sets only
                // Weight, and the second also sets Other to "1". Traced: TransparentPaper gives
                // Weight "33", Other "0", while AutoOHP gives Weight "33", Other "1".
                case PaperType.TransparentPaper:
                    destination.Weight = "33";
                    break;
                case PaperType.AutoOHP:
                    destination.Weight = "33";
                    destination.Other = "1";
                    break;
                case PaperType.HighQualityTransparentPaper:
                    destination.Weight = "42";
                    break;
                // OHP shares Weight "42" with HighQualityTransparentPaper and differs only by
                // Other "1". OHP1 further down uses a Type code instead and has no link to this
                // Weight.
                case PaperType.OHP:
                    destination.Weight = "42";
                    destination.Other = "1";
                    break;
                case PaperType.PlainHalfThinPaper:
                    destination.Weight = "34";
                    break;
                case PaperType.HalfThinPaper:
                    destination.Weight = "34";
                    destination.Other = "1";
                    break;
                case PaperType.PlainThinPaper:
                    destination.Weight = "35";
                    break;
                case PaperType.ThinPaper:
                    destination.Weight = "35";
                    destination.Other = "1";
                    break;
                // PostCard and Postcard are separate members that differ only in letter case. Both
                // use Weight "36", and Postcard adds Other "1".
                case PaperType.PostCard:
                    destination.Weight = "36";
                    break;
                case PaperType.Postcard:
                    destination.Weight = "36";
                    destination.Other = "1";
                    break;
                case PaperType.ColorPaper:
                    destination.Color = "15";
                    break;
                // HeavyPaper1 and HeavyPaper2 follow the same pairing with Weight "17", and
                // HeavyPaper2 adds Other "1".
                case PaperType.HeavyPaper1:
                    destination.Weight = "17";
                    break;
                case PaperType.HeavyPaper2:
                    destination.Weight = "17";
                    destination.Other = "1";
                    break;
                // From here on, cases set Type rather than Weight. This first group leaves Other
                // at "0", so ToPaperType matches them only with Other "0".
                case PaperType.TabStock:
                    destination.Type = "65";
                    break;
                case PaperType.TitlePaper:
                    destination.Type = "17";
                    break;
                case PaperType.HighQualityPaper:
                    destination.Type = "24";
                    break;
                case PaperType.MixedSizesPaper:
                    destination.Type = "70";
                    break;
                case PaperType.PerforatedPaper:
                    destination.Type = "177";
                    break;
                case PaperType.LargePaper:
                    destination.Type = "40";
                    break;
                // The Lotus types use Type codes "113" to "118". The _Other variants further down
                // reuse the same codes and add Other "1".
                case PaperType.PlainLotusPaper:
                    destination.Type = "113";
                    break;
                case PaperType.GlossyLotusPaper:
                    destination.Type = "114";
                    break;
                case PaperType.CardboardLotusPaper:
                    destination.Type = "115";
                    break;
                case PaperType.EnvelopeLotusPaper:
                    destination.Type = "116";
                    break;
                case PaperType.CustomLotusPaper:
                    destination.Type = "117";
                    break;
                case PaperType.OtherPaperTypeLotusPaper:
                    destination.Type = "118";
                    break;
                case PaperType.HagakiPrintAvailablePaper:
                    destination.Type = "69";
                    break;
                case PaperType.CoatedPaper:
                    destination.Type = "184";
                    break;
                case PaperType.MatteCoatedPaper:
                    destination.Type = "162";
                    break;
                // Reuses PlainLotusPaper's Type "113". Only Other "1" lets ToPaperType tell the
                // two members apart.
                case PaperType.PlainLotusPaper_Other:
                    destination.Type = "113";
                    destination.Other = "1";
                    break;
                case PaperType.GlossyLotusPaper_Other:
                    destination.Type = "114";
                    destination.Other = "1";
                    break;
                case PaperType.CardboardLotusPaper_Other:
                    destination.Type = "115";
                    destination.Other = "1";
                    break;
                case PaperType.EnvelopeLotusPaper_Other:
                    destination.Type = "116";
                    destination.Other = "1";
                    break;
                case PaperType.CustomLotusPaper_Other:
                    destination.Type = "117";
                    destination.Other = "1";
                    break;
                case PaperType.OtherPaperTypeLotusPaper_Other:
                    destination.Type = "118";
                    destination.Other = "1";
                    break;
                // Plain1 through PrintFormBiz use consecutive Type codes from "135" to "154", each
                // with Other "1". None of them has a counterpart with Other "0".
                case PaperType.Plain1:
                    destination.Type = "135";
                    destination.Other = "1";
                    break;
                case PaperType.Plain2:
                    destination.Type = "136";
                    destination.Other = "1";
                    break;
                case PaperType.Plain3:
                    destination.Type = "137";
                    destination.Other = "1";
                    break;
                case PaperType.Recycled1:
                    destination.Type = "138";
                    destination.Other = "1";
                    break;
                case PaperType.Thick1:
                    destination.Type = "139";
                    destination.Other = "1";
                    break;
                case PaperType.Thick2:
                    destination.Type = "140";
                    destination.Other = "1";
                    break;
                case PaperType.Thick3:
                    destination.Type = "141";
                    destination.Other = "1";
                    break;
                case PaperType.Thick4:
                    destination.Type = "142";
                    destination.Other = "1";
                    break;
                case PaperType.Thin:
                    destination.Type = "143";
                    destination.Other = "1";
                    break;
                case PaperType.Coated1:
                    destination.Type = "144";
                    destination.Other = "1";
                    break;
                case PaperType.Labels:
                    destination.Type = "145";
                    destination.Other = "1";
                    break;
                // OHP1 is encoded by Type "146" with Other "1", unlike OHP, which is encoded by
                // Weight "42".
                case PaperType.OHP1:
                    destination.Type = "146";
                    destination.Other = "1";
                    break;
                case PaperType.Envelope:
                    destination.Type = "147";
                    destination.Other = "1";
                    break;
                case PaperType.Envelope2:
                    destination.Type = "148";
                    destination.Other = "1";
                    break;
                case PaperType.Custom1:
                    destination.Type = "149";
                    destination.Other = "1";
                    break;
                case PaperType.Custom2:
                    destination.Type = "150";
                    destination.Other = "1";
                    break;
                case PaperType.Custom3:
                    destination.Type = "151";
                    destination.Other = "1";
                    break;
                case PaperType.Custom4:
                    destination.Type = "152";
                    destination.Other = "1";
                    break;
                case PaperType.Custom5:
                    destination.Type = "153";
                    destination.Other = "1";
                    break;
                case PaperType.PrintFormBiz:
                    destination.Type = "154";
                    destination.Other = "1";
                    break;
                // A PaperType value not listed above, including an arbitrary integer cast to the
                // enum, leaves all five fields at "0". ToPaperType has no branch for the all-"0"
                // record, so such a value comes back as PaperAutoSelect.
                default:
                    break;
            }

            // The returned record has at most two fields that differ from "0".
            return destination;
        }

        /// <summary>
        /// 対象の用紙オブジェクトを変換し、外部で使用する用紙の情報を構築します。
        /// </summary>
        /// <param name="source">デバイスの用紙情報</param>
        /// <returns>SDKの用紙に変換し構築した用紙情報</returns>
        public static PaperType ToPaperType(TELRANEX.MediaInfo source)
        {
            // Only the record itself is checked for null here. A null field compares unequal to
            // every literal below and therefore reaches the final fallback.
            if (source == null)
            {
                // The exception carries the parameter name "source" and stops the conversion
                // before any field is read.
                throw new SDKLibraryArgumentNullException("source");
            }

            // Each branch compares all five fields with ordinal string equality, so values must be
            // written exactly as ToMediaInfo writes them; a Weight of "033" or " 33" matches
            // nothing. No two branches test the same combination, so their order does not change
            // the result.
            if (source.Type == "1" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.PaperAutoSelect;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.AutoPaperSelect;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "1" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.IndexPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "33" && source.Other == "0")
            {
                return PaperType.TransparentPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "33" && source.Other == "1")
            {
                // Weight "33" with Other "1" gives AutoOHP, mirroring the AutoOHP case in
                // ToMediaInfo.
                return PaperType.AutoOHP;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "42" && source.Other == "0")
            {
                return PaperType.HighQualityTransparentPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "42" && source.Other == "1")
            {
                return PaperType.OHP;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "34" && source.Other == "0")
            {
                return PaperType.PlainHalfThinPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "34" && source.Other == "1")
            {
                return PaperType.HalfThinPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "35" && source.Other == "0")
            {
                return PaperType.PlainThinPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "35" && source.Other == "1")
            {
                return PaperType.ThinPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "36" && source.Other == "0")
            {
                // PostCard needs Other "0", and the Postcard branch that follows needs Other "1".
                return PaperType.PostCard;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "36" && source.Other == "1")
            {
                return PaperType.Postcard;
            }
            else if (source.Type == "0" && source.Color == "15" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                // This is the only branch that accepts a Color other than "0". Any Color value
                // besides "0" or "15" falls through to the fallback.
                return PaperType.ColorPaper;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "17" && source.Other == "0")
            {
                return PaperType.HeavyPaper1;
            }
            else if (source.Type == "0" && source.Color == "0" && source.Index == "0" && source.Weight == "17" && source.Other == "1")
            {
                return PaperType.HeavyPaper2;
            }
            else if (source.Type == "65" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                // The Type-only branches in this group require Other "0". A record with Type "65"
                // and Other "1" matches nothing and ends up as PaperAutoSelect.
                return PaperType.TabStock;
            }
            else if (source.Type == "17" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.TitlePaper;
            }
            else if (source.Type == "24" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.HighQualityPaper;
            }
            else if (source.Type == "70" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.MixedSizesPaper;
            }
            else if (source.Type == "177" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.PerforatedPaper;
            }
            else if (source.Type == "40" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.LargePaper;
            }
            else if (source.Type == "113" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                // Type "113" with Other "0" is matched here. The same Type with Other "1" is
                // matched further down as PlainLotusPaper_Other, and Other "2" reaches the
                // fallback.
                return PaperType.PlainLotusPaper;
            }
            else if (source.Type == "114" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.GlossyLotusPaper;
            }
            else if (source.Type == "115" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.CardboardLotusPaper;
            }
            else if (source.Type == "116" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.EnvelopeLotusPaper;
            }
            else if (source.Type == "117" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.CustomLotusPaper;
            }
            else if (source.Type == "118" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.OtherPaperTypeLotusPaper;
            }
            else if (source.Type == "69" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.HagakiPrintAvailablePaper;
            }
            else if (source.Type == "184" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.CoatedPaper;
            }
            else if (source.Type == "162" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "0")
            {
                return PaperType.MatteCoatedPaper;
            }
            else if (source.Type == "113" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.PlainLotusPaper_Other;
            }
            else if (source.Type == "114" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.GlossyLotusPaper_Other;
            }
            else if (source.Type == "115" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.CardboardLotusPaper_Other;
            }
            else if (source.Type == "116" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.EnvelopeLotusPaper_Other;
            }
            else if (source.Type == "117" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.CustomLotusPaper_Other;
            }
            else if (source.Type == "118" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.OtherPaperTypeLotusPaper_Other;
            }
            else if (source.Type == "135" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                // Plain1 through PrintFormBiz are matched only with Other "1". Type "135" with
                // Other "0" has no branch and ends as PaperAutoSelect.
                return PaperType.Plain1;
            }
            else if (source.Type == "136" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Plain2;
            }
            else if (source.Type == "137" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Plain3;
            }
            else if (source.Type == "138" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Recycled1;
            }
            else if (source.Type == "139" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Thick1;
            }
            else if (source.Type == "140" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Thick2;
            }
            else if (source.Type == "141" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Thick3;
            }
            else if (source.Type == "142" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Thick4;
            }
            else if (source.Type == "143" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Thin;
            }
            else if (source.Type == "144" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Coated1;
            }
            else if (source.Type == "145" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Labels;
            }
            else if (source.Type == "146" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.OHP1;
            }
            else if (source.Type == "147" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Envelope;
            }
            else if (source.Type == "148" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Envelope2;
            }
            else if (source.Type == "149" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Custom1;
            }
            else if (source.Type == "150" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Custom2;
            }
            else if (source.Type == "151" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Custom3;
            }
            else if (source.Type == "152" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Custom4;
            }
            else if (source.Type == "153" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                return PaperType.Custom5;
            }
            else if (source.Type == "154" && source.Color == "0" && source.Index == "0" && source.Weight == "0" && source.Other == "1")
            {
                // PrintFormBiz is the last explicit pair, Type "154" with Other "1", matching the
                // last case in ToMediaInfo.
                return PaperType.PrintFormBiz;
            }
            else
            {
                // This fallback catches every unmatched combination. That includes the all-"0"
                // record that ToMediaInfo builds for an unlisted PaperType, records with a null
                // field, and records whose fields are valid individually but never appear together
                // in the table. The result cannot be told apart from a genuine PaperAutoSelect
                // encoded as Type "1".
                return PaperType.PaperAutoSelect;
            }
        }

    }
}
