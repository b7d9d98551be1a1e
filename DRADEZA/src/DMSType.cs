using System;
using System.ComponentModel;

namespace DRADEZA
{
    /// <summary>
    /// Members after None take 1, 2, 3… in declaration order, so inserting or reordering members
    /// changes any stored numeric value; the Description text stays fixed.
    /// </summary>
    public enum DMSType
    {
        /// <summary>
        /// Zero, so an unset field defaults to None.
        /// </summary>
        [Description("None")]
        None = 0, //!< None

        [Description("VARCHAR")]
        VARCHAR, //!< Champs texte

        [Description("DATE")]
        DATE, //!< Champs de type date

        [Description("INT")]
        INT, //!< Entier

        [Description("DECIMAL")]
        DECIMAL, //!< Décimal

        [Description("STATIC")]
        STATIC, //!< Valeur statique saisie avant lancement du scan de dossier
        [Description("TEXTE")]
        TEXTE, 
        [Description("LIST")]
        LIST, //!< Liste de valeur utilisée en tant qu'index (clé de la discipline GED)
        [Description("BOOLEAN")]
        BOOLEAN, //!< Boolean value
        [Description("SUBLIST")]
        SUBLIST,
        String,
        Long,
        Date,
        Double,
    };
}
