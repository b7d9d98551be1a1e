/*
 * Groups the enumerations for index types, keyword search modes and zones, search modes,
 * date-format letters and access modes as nested types of an abstract class. The class cannot be
 * instantiated, so the types are always reached through it, as in EnumModel.IndexType.
 */
using System;
using System.ComponentModel;

namespace DRADEZA
{
    public abstract class EnumModel
    {
        /// <summary>
        /// Defines the index types
        /// </summary>
        public enum IndexType
        {
            /// <summary>
            /// Only the first five members carry a Description attribute, each holding a key
            /// string; reading that attribute for DataLink and the members after it finds none.
            /// </summary>
            [Description("LADManager.AddIndex.Decimal")]
            Decimal,
            [Description("textIndex.Text")]
            Text,
            [Description("LADManager.AddIndex.Number")]
            Number,
            [Description("LADManager.AddIndex.Date")]
            Date,
            [Description("LADManager.AddIndex.Static")]
            Static,
            DataLink,
            List,
            NomFichier,
            Numeric,
            CurrencyRounding,
            Texte,
            Numerique,
            NumeriqueAvecDecimale
        }

        /// <summary>
        /// Defines the modes used by Keyword Search Strategy
        /// </summary>
        public enum KeyWordMode
        {
            /// <summary>
            /// Each mode is declared on one line, so ByLine is 0 and AnyWord is 5 by declaration
            /// order.
            /// </summary>
            ByLine, ByBlock, ByZone, NearestWord, AllWord, AnyWord
        }
        public enum SearchMode
        {
            ByPage,
            ByZone,
            Zone,
            Page
        }
        /// <summary>
        /// Defines the zones used by the keyword Search Strategy
        /// </summary>
        public enum PositionZone
        {
            Right,
            Left,
            Top,
            Buttom
        }
        public enum DateFormat
        {
            /// <summary>
            /// Each value is the character code of its letter, so Day is 68; casting a format
            /// character, as in (DateFormat)'M', gives Month directly.
            /// </summary>
            Day = (int)'D',
            Month = (int)'M',
            Year = (int)'Y'
        }
        public enum AccessMode
        {
            Read,
            Edit
        }
                
    }
}
