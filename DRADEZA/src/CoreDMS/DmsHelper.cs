/*
 * Static helpers that talk to the document management portal through the OpenBee web-service
 * facades: they create document types, metadata and value lists, and they read the server version.
 * Every call builds a fresh request object with GetObWsRequest from the stored portal settings,
 * the proxy configuration and the KeepAlive preference. Most public methods return object: the
 * useful value on success, null or empty when the response is empty, and the caught exception
 * itself on failure, so callers must test the runtime type of the result. LastError is a shared
 * static slot that several methods clear on entry and fill with the failing message.
 * AddListToPortal ties the pieces together: it reads the portal lists, reuses a list with the same
 * name, or creates one through AddList, whose choice of API depends on GetVersion and
 * CompareVersions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using OPI;
using OpenBeeApi;
using OpenBeeApi.Common.Request;
using OpenBeeApi.Common.Serialisation;
using OpenBeeApi.WSRestRequest.PostRequest;
using OpenBeeApi.WSRestResponse;
using OpenBeeApi.WSRestV2Request;
using OpenBeeApi.WSRestV2Request.DocumentTypes;
using OpenBeeApi.WSRestV2Response.DocumentTypes;
using OpenBeeApi.WSRestV3Request.Filing;
using OpenBeeApi.WSRestV3Response.Filling;

namespace DRADEZA.CoreDMS
{
    public class DmsHelper
    {
        private const Int32 TimeoutOtherRequest = 100000;

        /// <summary>
        /// Three-way result of CompareVersions, named for where the first version stands relative
        /// to the second.
        /// </summary>
        public enum VersionComparator
        {
            Superieur = 1,
            Inferieur = 2,
            Egal = 3
        }

        public const int PortalVersion62 = 620;

        /// <summary>
        /// Static and shared by all callers. AddDocumentTypeMetadata, GetLists and AddList reset it
        /// to empty on entry and set it to the exception message when they fail, so it only
        /// describes the latest of those calls.
        /// </summary>
        public static String LastError { get; set; }

        #region Parameters

        /// <summary>
        /// Permet de conserver le socket
        /// </summary>
        public static bool KeepAlive
        {
            // Parsed from the stored preference on every read. Boolean.Parse accepts only "true"
            // or "false", ignoring case and surrounding spaces. A missing or other value throws;
            // the error is then logged, the preference is written back as "false", and false is
            // returned.
            get
            {
                try
                {
                    return Boolean.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_HTTP_REQUEST_ALIVE));
                }
                catch (Exception ex)
                {
                    LogFileManager.Error("Preference non initalisée "+OBSConst.PREF_OBS_HTTP_REQUEST_ALIVE, typeof(Utility), ex);
                    PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_HTTP_REQUEST_ALIVE, "false", true);
                    return false;
                }
            }
        }


        /// <summary>
        /// Reads the portal settings and proxy configuration on each call and packs the user,
        /// password, address, port (as text), HTTPS flag, timeout and keep-alive flag into the
        /// request object that every facade call below receives.
        /// </summary>
        private static ObWsRequest GetObWsRequest()
        {
            var networkConfig = Utility.GetProxyConfig();

            OpenBeePortalSetting openBeePortalSetting = OBPortalManager.LoadOBPSettings();

            return new ObWsRequest(openBeePortalSetting.DbUser, openBeePortalSetting.DbPwd, openBeePortalSetting.DbAdress, openBeePortalSetting.Port.ToString(),
                   openBeePortalSetting.IsHttps, networkConfig, OBSConst.TimeoutOtherRequest, keepAlive: KeepAlive);
        }

        #endregion

        #region Document type

        /// <summary>
        /// Permet d'ajouter un type de documents
        /// </summary>
        /// <param name="name"></param>
        /// <param name="grammar"></param>
        /// <param name="isActiveRule"></param>
        /// <returns></returns>
        public static object AddDocumentType(String name, Grammar grammar, string isActiveRule)
        {
            // Returns the created type from the response on success, null when the facade returns
            // no response, and the caught exception object on failure. ObException and
            // WebException are matched before the general handler, but all three log and return
            // the exception in the same way.
            try
            {
                var response = OpenBeeApi.WSRestV2Facade.AddDocumentType(new ObRequestDocumentTypesPOST(GetObWsRequest(), name, grammar, isActiveRule));

                if (response == null)
                    return null;

                return response.DocumentType.type;
            }
            catch (OpenBeeApi.Common.ObException obEx)
            {

                LogFileManager.Error(
                    "Une erreur est survenue lors de la création du type de document : " + obEx.Message, typeof(DmsHelper), obEx);
                return obEx;
            }
            catch (WebException ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la création du type de document : " + ex.Message, typeof(DmsHelper), ex);
                return ex;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la création du type de document : " + ex.Message, typeof(DmsHelper), ex);
                return ex;
            }
        }


        #endregion Document type

        #region Metadata

        /// <summary>
        /// Permet de créer un metadata sur le portal
        /// </summary>
        /// <param name="idType"></param>
        /// <param name="index"></param>
        /// <param name="idList"></param>
        /// <returns></returns>
        public static object AddDocumentTypeMetadata(Index index, String idType, String idList)
        {
            // Only ObException and WebException are caught here, so any other exception, such as
            // one raised by a null index, reaches the caller.
            try
            {
                LastError = String.Empty;

                // Converts the index type to the portal column type; for example "montant" becomes
                // DECIMAL and an unknown type becomes VARCHAR.
                String indexDmsType = DmsHelper.SwitchTypeIndexToDmsType(index.Type).ToString();

                // The new metadata id is the last path segment of the ContentLocation value the
                // server returns, so ".../metadata/42" yields "42". Metadata is created with
                // indexing off, and the mandatory flag is sent as "True" or "False".
                return OpenBeeApi.WSRestV2Facade.AddMetadata(new OpenBeeApi.WSRestV2Request.DocumentTypes.ObRequestCreateMetadata(GetObWsRequest(), idType, index.Name,
                                                                                                                                   indexDmsType, idList, index.IsMandatory.ToString(), isIndexing: false.ToString())).ContentLocation.Split('/').Last();
            }
            catch (OpenBeeApi.Common.ObException obEx)
            {
                LogFileManager.Error("Problème d'ajout de metadata", typeof(DmsHelper), obEx);
                LastError = obEx.message;
                return obEx;
            }
            catch (WebException ex)
            {
                LogFileManager.Error("Problème d'ajout de metadata", typeof(DmsHelper), ex);
                LastError = ex.Message;
                return ex;
            }
        }

        #endregion Metadata

        #region Metadata List


        /// <summary>
        /// Returns the lists from the response on success, null for an empty response, or the
        /// caught exception; AddListToPortal tells these apart by their runtime type.
        /// </summary>
        public static object GetLists()
        {
            try
            {
                LastError = string.Empty;

                var response = OpenBeeApi.WSRestV2Facade.Lists(new ObRequestListsGET(GetObWsRequest()));

                if (response != null)
                    return response.Lists;

                return null;
            }
            catch (WebException ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + ex.Message, typeof(DmsHelper), ex);
                LastError = ex.Message;
                return ex;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + ex.Message, typeof(DmsHelper), ex);
                LastError = ex.Message;
                return ex;
            }
        }

        /// <summary>
        /// Permet de convertir le type de nodoffice en type DMS
        /// </summary>
        /// <param name="typeIndex"></param>
        /// <returns></returns>
        public static DMSType SwitchTypeIndexToDmsType(string typeIndex)
        {
            // Null or empty input gives DMSType.None, the only result that is not a column type.
            if (string.IsNullOrEmpty(typeIndex))
            {
                return DMSType.None;
            }

            // The tests run in order and the first match wins. "IndexFromSql" is in this first
            // group, so it yields VARCHAR.
            if (typeIndex == "text" || typeIndex == "alphanumeric" || typeIndex == "formated"
                || typeIndex == "SpoolPrint" || typeIndex == EnumModel.IndexType.Text.ToString() || typeIndex == "barcode"
                || typeIndex == IndexAPI.LAD_INDEX_BARCODE_TYPE || typeIndex == "IndexFromSql" || typeIndex == "FileToIndex" || typeIndex == "static" || typeIndex == EnumModel.IndexType.Static.ToString())
            {
                return DMSType.VARCHAR;
            }
            else if (typeIndex == "number" || typeIndex == "numeric" || typeIndex == EnumModel.IndexType.Number.ToString() || typeIndex == "IndexFromSql")
            {
                return DMSType.INT;
            }
            else if (typeIndex == "date" || typeIndex == EnumModel.IndexType.Date.ToString() || typeIndex == "IndexFromSql")
            {
                return DMSType.DATE;
            }
            else if (typeIndex == "decimal" || typeIndex == "montant"
                || typeIndex == EnumModel.IndexType.Decimal.ToString() || typeIndex == "IndexFromSql")
            {
                return DMSType.DECIMAL;
            }

            // Any type not listed falls back to VARCHAR, so it is stored as text.
            return DMSType.VARCHAR;
        }

        /// <summary>
        /// Permet d'ajouter une liste sur le portal
        /// </summary>
        /// <param name="values"></param>
        /// <param name="idListOfIndex"></param>
        /// <returns></returns>
        public static String AddListToPortal(List<String> values, String idListOfIndex)
        {
            String idList = string.Empty;
            List<ListsObject> listsObjects = new List<ListsObject>();
            try
            {
                var obObj = DmsHelper.GetLists();
                // If GetLists returned null or an exception, listsObjects stays empty and the code
                // goes on to create the list.
                if (obObj != null && obObj.GetType() == typeof(List<ListsObject>))
                {
                    listsObjects = (List<ListsObject>) obObj;
                }

                //Get list name
                var dbList = LISTDB.GetListById(int.Parse(idListOfIndex));
                // A local list that is not found gives an empty name; that name is still looked up
                // on the portal and, if absent, passed to AddList.
                var nomList = dbList != null ? dbList.NAME : string.Empty;

                if ((listsObjects != null && listsObjects.Any()))
                {
                    // The first portal list whose name equals the local name exactly wins. For
                    // example, if local list 7 is named "Pays" and the portal has "Pays" with id
                    // "12", the method returns "12" without creating anything.
                    var listsObject = listsObjects.FirstOrDefault(l => l.name == nomList);
                    idList = listsObject != null ? listsObject.id : String.Empty;
                }

                //Add list if not exist
                if (String.IsNullOrEmpty(idList))
                {
                    //Get items
                    values.AddRange(LISTDB.GetItemsOfList(int.Parse(idListOfIndex)).Select(l => l.NAME));
                    // The local items were just appended to the caller's values list, which is
                    // changed in place; every entry is then wrapped as a ListValue.
                    var lv = values.Select(item => new ListValue() { name = item }).ToList();

                    var obj = DmsHelper.AddList(nomList, lv.ToList());

                    // AddList reports failure by returning the exception, and an exact
                    // WebException or ObException type gives an empty id here. A string result is
                    // the id itself, a ListObject carries it in id, and any other result leaves
                    // the id empty.
                    if (obj.GetType() == typeof(WebException) || obj.GetType() == typeof(OpenBeeApi.Common.ObException))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        if (obj.GetType() == typeof(string))
                            idList = obj.ToString();
                        else
                        {
                            idList = obj is ListObject ? (obj as ListObject).id : string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including int.Parse on a non-numeric idListOfIndex, is only logged,
                // and the id found so far, usually empty, is returned.
                LogFileManager.Error("", typeof(DmsHelper), ex);
            }
            
            return idList;
        }


        /// <summary>
        /// Permet d'ajouter une liste au portal
        /// </summary>
        /// <param name="listName"></param>
        /// <param name="values"></param>
        public static Object AddList(string listName, List<ListValue> values)
        {
            List<String> lstValue;
            OpenBeeApi.WSRestResponse.ObResponseAddList response;
            try
            {
                LastError = String.Empty;
                var error = String.Empty;
                // Portals older than 6.6.1 get the older list API with plain value names; 6.6.1
                // and later use the V3 API with ListValue objects. If GetVersion fails it returns
                // an empty string, new Version then throws ArgumentException, and the general
                // handler returns that exception without creating a list.
                if (CompareVersions(GetVersion(ref error), "6.6.1") == VersionComparator.Inferieur)
                {
                    lstValue = values.Select(v => v.name).ToList();
                    response = OpenBeeApi.WSRestFacade.AddList(new ObPostRequestAddList(GetObWsRequest(), listName, lstValue));
                    // Both branches return an empty string rather than null when the facade gives
                    // no response.
                    return response != null ? response.IdList : string.Empty;
                }
                var responseList = OpenBeeApi.WSRestV3Facade.AddList(new ObRequestAddList(GetObWsRequest(), string.Empty, listName, values));
                return responseList != null ? responseList.ListAdded : string.Empty;
            }
            catch (WebException ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + ex.Message, typeof(DmsHelper), ex);
                LastError = ex.Message;
                return ex;
            }
            catch (OpenBeeApi.Common.ObException obEx)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + obEx.Message, typeof(DmsHelper), obEx);
                LastError = obEx.Message;
                return obEx;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + ex.Message, typeof(DmsHelper), ex);
                LastError = ex.Message;
                return ex;
            }
        }

        #endregion Metadata List

        /// <summary>
        /// Returns the application version string reported by the portal, or an empty string on any
        /// failure. For an ObException the error code becomes a translation key in lastError; for
        /// example INVALID_CREDENTIALS gives "Authenticate.Error.IncorrectPassword". A WebException
        /// leaves lastError unchanged.
        /// </summary>
        private static string GetVersion(ref string lastError)
        {
            var conn = GetObWsRequest();
            try
            {
                var response = OpenBeeApi.WSRestV2Facade.Version(
                    new ObRequestVersion(conn));

                return response.Version.app.version;
            }
            catch (OpenBeeApi.Common.ObException eObException)
            {
                switch (eObException.code)
                {
                    case "INTERNAL_ERROR":
                        // Within INTERNAL_ERROR only the USER_DISABLED_NOT_ALLOWED_CONNECTION
                        // message gets its own key; every other internal error gets the generic
                        // one.
                        if (eObException.Message == "USER_DISABLED_NOT_ALLOWED_CONNECTION")
                        {
                            lastError = "Authenticate.Error.UsernameIncorect";
                            LogFileManager.Error("Incorect username", typeof(DmsHelper), eObException);
                        }
                        else
                        {
                            lastError = "Authenticate.OtherError";
                            LogFileManager.Error("There was an error in the authentication process", typeof(DmsHelper), eObException);
                        }
                        break;
                    case "INVALID_CREDENTIALS":
                        lastError = "Authenticate.Error.IncorrectPassword";
                        LogFileManager.Error("Incorrect password", typeof(DmsHelper), eObException);
                        break;
                    case "INVALID_LICENSE":
                        lastError = "Authenticate.Error.LicenceApiNotActive";
                        LogFileManager.Error("API licence is not activated", typeof(DmsHelper), eObException);
                        break;
                    default:
                        lastError = "Authenticate.OtherError";
                        LogFileManager.Error("There was an error in the authentication process", typeof(DmsHelper), eObException);
                        break;
                }

                LogFileManager.Info("Fail to connect to server", typeof(DmsHelper), eObException);
                return string.Empty;
            }
            catch (WebException ex)
            {
                LogFileManager.Error("Fail to connect to server for data site=" + conn.Url + " connectionData", typeof(DmsHelper), ex);
                return string.Empty;
            }
            catch (Exception ex)
            {
                lastError = "Authenticate.OtherError";
                LogFileManager.Error("Fail to connect to server", typeof(DmsHelper), ex);
                return string.Empty;
            }
        }

        #region Metadata List

        /// <summary>
        /// Reads the items of a local list by id and wraps each name in a ListValue, in the order
        /// GetItemsOfList returns them. On failure the error is logged and an empty list is
        /// returned.
        /// </summary>
        public static List<ListValue> ListValues(int idList)
        {
            List<ListValue> values = new List<ListValue>();
            try
            {
                //Get items
                values = LISTDB.GetItemsOfList(idList).Select(l => l.NAME).ToList().Select(item => new ListValue() { name = item }).ToList();

            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(DmsHelper), ex);
            }
            return values;
        }

        /// <summary>
        /// Permet de comparer deux versions
        /// Retourne Inferieur si v1 est plus petite que v2
        /// Retourne Egal si v1 est égale à v2
        /// Retourne Superieur si v1 est plus grande que v2
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static VersionComparator CompareVersions(string v1, string v2)
        {
            // System.Version needs two to four numeric parts, so an empty or malformed string
            // throws here and the caller must handle it.
            Version version01 = new Version(v1);
            Version version02 = new Version(v2);

            // Parts are compared as numbers, so "6.10.0" is greater than "6.6.1". A missing part
            // counts as lower than zero, so "6.6" compares lower than "6.6.0".
            var result = version01.CompareTo(version02);

            if (result > 0)
                return VersionComparator.Superieur;
            else if (result < 0)
                return VersionComparator.Inferieur;
            else
            {
                return VersionComparator.Egal;
            }
        }



        #endregion Metadata List
    }
}
