/*
 * Turns error codes returned by the portal API into translated messages for display. Each method
 * switches on a code and looks up an I18n key. AddDocTypeError and AddMetadataError put ErrorLib
 * and a line break before the text, while GetTypesDocumentsError returns the bare translation. A
 * null exception, an empty code or any code not listed gives an empty string, so callers can treat
 * an empty result as "no known message".
 */
using System;
using OPI;
using OpenBeeApi;
using OpenBeeApi.Common;

namespace DRADEZA.CoreDMS
{
    public class ObExceptionManager
    {
        /// <summary>
        /// Translated label followed by a colon, rebuilt on each access; it forms the first line of
        /// the prefixed messages below.
        /// </summary>
        public static string ErrorLib
        {
            get { return I18n._("ZalriRo.uctMSQMonitor.grid.ErrMsg") + ":"; }
        }

        #region Add documentType

        /// <summary>
        /// Matches on the exception's code. For example, DOCUMENT_TYPE_ALREADY_EXIST gives the
        /// label, a newline, then the translated already-exists text.
        /// </summary>
        public static string AddDocTypeError(ObException obException)
        {
            if (obException != null && !String.IsNullOrEmpty(obException.code))
            {
                switch (obException.code)
                {
                    case "DEFAULT_TYPE_NOT_EDITED":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddDocType.DEFAULT_TYPE_NOT_EDITED");
                    case "DOCUMENT_TYPE_ALREADY_EXIST":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddDocType.ALREADY_EXIST");
                    case "DOCUMENT_TYPE_NOT_EXIST":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddDocType.NOT_EXIST");
                    case "NOT_AUTHORIZED_USER":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddDocType.NOT_AUTHORIZED_USER");
                    case "INVALID_CREDENTIALS":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddDocType.INVALID_CREDENTIALS");
                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        #endregion

        #region Add metadata

        /// <summary>
        /// Takes the message text rather than an exception, so the switch compares that text
        /// against the codes. DOCUMENT_TYPE_NOT_EXIST and INVALID_CREDENTIALS reuse the
        /// document-type translation keys.
        /// </summary>
        public static string AddMetadataError(string obExceptionMessage)
        {
            if (obExceptionMessage != null && !String.IsNullOrEmpty(obExceptionMessage))
            {
                switch (obExceptionMessage)
                {
                    case "EMPTY_PARAMETER":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddMetadata.EMPTY_PARAMETER");

                    case "INVALID_METADATA_TYPE":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddMetadata.INVALID_METADATA_TYPE");

                    case "DOCUMENT_TYPE_NOT_EXIST":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddDocType.NOT_EXIST");

                    case "EMPTY_METADATA_NAME":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddMetadata.EMPTY_METADATA_NAME");

                    case "METADATA_ALREADY_EXIST":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddMetadata.ALREADY_EXIST");
                    case "INVALID_CREDENTIALS":
                        return ErrorLib + Environment.NewLine + I18n._("OBSPluginOutputOBPortal.ObExceptionManager.AddDocType.INVALID_CREDENTIALS");
                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        #endregion

        #region GetTypesDocuments

        /// <summary>
        /// Only two codes are recognised here, and the text has no ErrorLib prefix, unlike the two
        /// methods above.
        /// </summary>
        public static string GetTypesDocumentsError(ObException obException)
        {
            if (obException != null && !String.IsNullOrEmpty(obException.code))
            {
                switch (obException.code)
                {
                    case "NOT_AUTHORIZED_USER":
                        return I18n._("OBSPluginOutputOBPortal.ObExceptionManager.NOT_AUTHORIZED_USER");
                    case "INVALID_CREDENTIALS":
                        return I18n._("OBSPluginOutputOBPortal.ObExceptionManager.INVALID_CREDENTIALS");
                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        #endregion
    }
}
