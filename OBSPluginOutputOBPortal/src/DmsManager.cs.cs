/*
 * Wraps calls to the OpenBee REST API (v1, v2 and v3 facades) to add documents, document types,
 * metadata and lists, and to read versions, indexes and lists. Connection details come from the
 * DRADEZA portal settings and from preferences. Most calls share one ObWsRequest built lazily on
 * first use, so the credentials, address, timeout and keep-alive in effect at that moment stay for
 * the life of the instance. Failures are logged rather than thrown: methods return false, null,
 * empty, -1 or the caught exception object, and several record a message or translation key in
 * LastError, which they clear at the start or on success. AddList picks the v1 or v3 endpoint by
 * comparing the server version through GetVersion and CompareVersions.
 */
using System.Collections.Generic;
using System.Net;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System;
using System.Security.Cryptography;
using System.Text;
using DRADEZA;
using OPI;
using OpenBeeApi;
using OpenBeeApi.Common;
using OpenBeeApi.Common.Serialisation;
using OpenBeeApi.Common.Request;
using OpenBeeApi.Common.Utility;
using OpenBeeApi.WSRestRequest.GetRequest;
using OpenBeeApi.WSRestRequest.PostRequest;
using OpenBeeApi.WSRestResponse;
using OpenBeeApi.WSRestV2Request.DocumentTypes;
using OpenBeeApi.WSRestV2Request.Documents;
using OpenBeeApi.WSRestV2Response.Documents;
using OpenBeeApi.WSRestV2Response;
using OpenBeeApi.WSRestV2Request;
using OpenBeeApi.WSRestV3Request.Browse;
using OpenBeeApi.WSRestV3Request.Filing;
using OpenBeeApi.WSRestV3Response.Filling;

namespace OBSPluginOutputOBPortal
{
    /// <summary>
    /// Surcouche à l'API OpenBee
    /// </summary>
    public class DmsManager
    {
        /// <summary>
        /// Holds the message or translation key of the last failure for the caller; only
        /// AddDocumentV2, AddDocumentType, AddDocumentTypeMetadata, AddList and GetLists write it.
        /// </summary>
        public string LastError { get; set; }

        /// <summary>
        /// Backing field for the ObWsRequest property; no shown code resets it once it is set.
        /// </summary>
        private ObWsRequest _obWsRequest;

        /// <summary>
        /// Re-read from preferences on every access. A missing or non-numeric PREF_DMS_TIMEOUT_REST
        /// is logged and replaced by 100000. Because ObWsRequest caches its request, this value
        /// only counts at first use and on each GetLists call.
        /// </summary>
        private int TimeoutOtherRequest
        {
            get
            {
                try
                {
                    return int.Parse(OPI.PreferencesManager.GetValueOfAttribute("PREF_DMS_TIMEOUT_REST"));
                }
                catch(Exception e)
                {
                    LogFileManager.Error("", this.GetType(), e);
                    return 100000;
                }            
            } 
        }

        private WebProxy _webProxy;
        /// <summary>
        /// Uses the integer form returned by GetVersion(), where the dots are stripped, so "6.2.0"
        /// becomes 620.
        /// </summary>
        public const int PortalVersion62 = 620;

        /// <summary>
        /// Gives the host only: the scheme prefixes are stripped because HTTPS is passed separately
        /// through Ssl. The value is read from the settings on each access.
        /// </summary>
        public string Adress => DRADEZA.OBPortalManager.oOBPSetting.DbAdress.Replace(DRADEZA.OBSConst.HttpsUrl, "").Replace(DRADEZA.OBSConst.HttpUrl, "");
        public bool Ssl => DRADEZA.OBPortalManager.oOBPSetting.IsHttps;
        public string Login => DRADEZA.OBPortalManager.oOBPSetting.DbUser;
        public string Password => DRADEZA.OBPortalManager.oOBPSetting.DbPwd;
        public string Port => DRADEZA.OBPortalManager.oOBPSetting.Port.ToString();

        public WebProxy WebProxy
        {
            // Loaded once from the proxy configuration. If that configuration is not a WebProxy,
            // the cast yields null, nothing is cached and the lookup runs again on the next read.
            get => this._webProxy ?? (this._webProxy = DRADEZA.Utility.GetProxyConfig() as WebProxy);
            set => this._webProxy = value;
        }
        /// <summary>
        /// Parsed from preferences on each read. If the preference is missing or is not a valid
        /// boolean, the error is logged and "false" is written back before false is returned.
        /// </summary>
        public bool KeepAlive { get {
                try
                {
                    var res = OPI.PreferencesManager.GetValueOfAttribute(DRADEZA.OBSConst.PREF_OBS_HTTP_REQUEST_ALIVE);
                    return bool.Parse(res);
                }
                catch (Exception exception)
                {
                    LogFileManager.Error("Preference non initalisée " + DRADEZA.OBSConst.PREF_OBS_HTTP_REQUEST_ALIVE, typeof(DRADEZA.Utility), exception);
                    OPI.PreferencesManager.SetAttributeValue(DRADEZA.OBSConst.PREF_OBS_HTTP_REQUEST_ALIVE, "false", true);
                    return false;
                }
                

            }
        }

        /// <summary>
        /// Returns the document types on success, or the caught exception object itself on failure,
        /// so callers must check the runtime type of the result; LastError is not touched here.
        /// </summary>
        public object GetDocumentTypes()
        {
            try
            {
                var result = OpenBeeApi.WSRestV2Facade.DocumentTypes(new ObRequestDocumentTypesGET(ObWsRequest));
                return result.DocumentTypes.types;
            }
            catch (ObException obErr)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récupération des types de document : " + obErr.Message, GetType(), obErr);
                return obErr;
            }
            catch (WebException webError)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récupération des types de document : " + webError.Message, GetType(), webError);
                return webError;
            }
            catch (Exception obErr)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récupération des types de document : " + obErr.Message, GetType(), obErr);
                return obErr;
            }
        }

        /// <summary>
        /// Hashes the file content for the checksum sent with uploads and returns it as 64
        /// lowercase hex characters, two for each byte of the 32-byte digest. A missing file or any
        /// read error gives an empty string instead of an exception, and the callers then send that
        /// empty checksum.
        /// </summary>
        private string GetSHA256HashFromFile(string filePath)
        {
            try
            {
                LogFileManager.Info("Begin Calculating SHA256 for file" + filePath, this.GetType(), null);
                if (File.Exists(filePath))
                {
                    using (SHA256 mySHA256 = SHA256.Create())
                    {
                        
                        using (FileStream fileStream = File.OpenRead(filePath))
                        {
                            byte[] hash = mySHA256.ComputeHash(fileStream);
                            StringBuilder sb = new StringBuilder();
                            for (int i = 0; i < hash.Length; i++)
                            {
                                sb.Append(hash[i].ToString("x2").ToLower());
                            }
                            LogFileManager.Info("Hash string of " + filePath + "is : " + sb, this.GetType(), null);
                            return sb.ToString();
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {

                LogFileManager.Error("An error occured when Calculating sha256", this.GetType(), ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Uploads through the v3 filing endpoint. The file path, target folder, document type id
        /// (passed as workflowId) and index values become a Document2, whose name and description
        /// both come from docName without its extension, so "invoice.pdf" gives "invoice". Success
        /// means the response Result renders as a non-empty string. Any exception is logged and
        /// gives false, and LastError is left unchanged.
        /// </summary>
        public bool AddDocumentV3(FileInfo currentFile, Dictionary<string, string> indexes, string workflowId, string docName, string idPortalFolder)
        {
            try
            {
                var doc = new Document2
                {
                    idParentFolder = idPortalFolder,
                    name = Path.GetFileNameWithoutExtension(docName),
                    description = Path.GetFileNameWithoutExtension(docName),
                    type = workflowId,
                    file = currentFile.FullName
                };
                foreach (var index in indexes)
                {
                    doc.metadatas.Add(index.Key, index.Value);
                }
                var response = OpenBeeApi.WSRestV3Facade.AddDocument(new ObRequestAddDocument(ObWsRequest, doc, GetSHA256HashFromFile(currentFile.FullName), ObChecksumAlgo.SHA256, string.Empty));

                return (!string.IsNullOrEmpty(response.Result.ToString()));

            }
            catch (Exception ex)
            {

                LogFileManager.Error("", GetType(), ex);
                return false;
            }
        }


        public bool AddDocumentV2(string idParent, string name, string file, Dictionary<string, string> indexes, string signature, string user,string idDmsDocType)
        {

            try
            {
                var doc = new Document2
                {
                    idParentFolder = idParent,
                    name = name,
                    file = file,
                    description = "",
                    type = idDmsDocType,
                    metadatas = indexes,
                    signature = signature,
                    todolist=user
                };

                
                // The file's SHA-256 goes with the request; for a missing file this is an empty
                // string and the request is still sent.
                ObResponseCreateDocumentPost addDocResult = OpenBeeApi.WSRestV2Facade.CreateDocumentPost(new ObRequestCreateDocumentPost(ObWsRequest, doc, GetSHA256HashFromFile(file), ObChecksumAlgo.SHA256));
                if (!string.IsNullOrEmpty(addDocResult.ContentLocation))
                {
                    // For example, a location "a/b/123" gives the id "123".
                    var id = addDocResult.ContentLocation.Split('/').Last();
                    LogFileManager.Info("Id new added doc :" + id, GetType(), null);
                    LastError = "";
                    return true;
                }

                LastError = "GESCOMCommon.PortalRest.AddDocument.Error.Other";
                return false;

            }
            catch (ObException openBeeError)
            {
                LogFileManager.Error("Problème d'ajout de document", GetType(), openBeeError);
                LastError = openBeeError.Message;
                return false;
            }
            catch (Exception error)
            {
                LogFileManager.Error("Problème d'ajout de document", GetType(), error);
                LastError = error.Message;
                return false;
            }
        }

        /// <summary>
        /// Fetches every index of the document type through the v1 endpoint and returns the list id
        /// of the index whose idIndex matches; if several match, the last one wins. When none
        /// matches, Last() throws, and the method logs and returns null, as it does for any request
        /// error.
        /// </summary>
        public string GetIdIndexList(string idDmsDocType,string  idIndex)
        {
            try
            {
                return OpenBeeApi.WSRestFacade.GetIndexes(new ObGetRequestGetIndexes(ObWsRequest, idDmsDocType)).Indexes.IndexList.Where(index => index.idIndex.Equals(idIndex)).Select(index => index.idIndexList).Last();
            }
            catch(Exception e)
            {
                LogFileManager.Error("Aucun index de type list ne correspond", this.GetType(), e);
                return null;
            }
           
        }

        /// <summary>
        /// Adds valueIndex to the list's items only when it is not there yet; if it is present, the
        /// method returns without sending anything. Otherwise it sends the complete item set back
        /// through the v2 EditList call: the existing values plus the new one, with duplicates
        /// removed by Distinct. Errors are only logged, and the caller gets no result.
        /// </summary>
        public void UpdateListItems(string idIndex,string valueIndex)
        {
            try
            {
                var items = OpenBeeApi.WSRestFacade.GetListItems(new ObGetRequestGetListItems(ObWsRequest, idIndex)).Items.items.Select(item => item.metadataListValue).ToList();
                if (items.Contains(valueIndex)) return;
                items.Add(valueIndex);
                var rep=OpenBeeApi.WSRestV2Facade.EditList(new ObRequestEditList(ObWsRequest, idIndex, string.Empty, items.Distinct().ToList()));
            }
            catch (Exception e)
            {
                LogFileManager.Error("Impossible de mettre à jour les éléments de la liste d'id : " + idIndex +"avec la valeur "+valueIndex, this.GetType(), e);
            }
        }
        /// <summary>
        /// Reads the server version string, such as "6.6.1". On failure it returns an empty string
        /// and writes into lastError a translation key chosen from the OpenBee error code. A web
        /// error is only logged and leaves lastError as it was passed in.
        /// </summary>
        private string GetVersion(ref string lastError)
        {
            try
            {
                var response = OpenBeeApi.WSRestV2Facade.Version(new ObRequestVersion(ObWsRequest));
                return response.Version.app.version;

            }
            catch (ObException obErr)
            {
                switch (obErr.code)
                {
                    // Matches only when the code is INTERNAL_ERROR and the message equals this
                    // exact text. An INTERNAL_ERROR with any other message falls to the default
                    // branch and gives "Authenticate.OtherError".
                    case "INTERNAL_ERROR" when obErr.Message == "USER_DISABLED_NOT_ALLOWED_CONNECTION":
                        lastError = "Authenticate.Error.UsernameIncorect";
                        LogFileManager.Error("Incorect username", GetType(), obErr);
                        break;
                    case "INVALID_CREDENTIALS":
                        lastError = "Authenticate.Error.IncorrectPassword";
                        LogFileManager.Error("Incorrect password", GetType(), obErr);
                        break;
                    case "INVALID_LICENSE":
                        lastError = "Authenticate.Error.LicenceApiNotActive";
                        LogFileManager.Error("API licence is not activated", GetType(), obErr);
                        break;
                    default:
                        lastError = "Authenticate.OtherError";
                        LogFileManager.Error("There was an error in the authentication process", GetType(), obErr);
                        break;
                }
                LogFileManager.Info("Fail to connect to server", GetType(), obErr);
                return string.Empty;
            }
            catch (WebException webErr)
            {
                LogFileManager.Error("Fail to connect to server for data site=" + ObWsRequest.Url + " connectionData", GetType(), webErr);
                return string.Empty;
            }
            catch (Exception e)
            {
                lastError = "Authenticate.OtherError";
                LogFileManager.Error("Fail to connect to server", GetType(), e);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the version as an integer by removing the dots and parsing, so "6.6.1" gives
        /// 661. Any failure, in the request or in the parse, gives -1.
        /// </summary>
        public int GetVersion()
        {
            try
            {
                var version = OpenBeeApi.WSRestV2Facade.Version(new ObRequestVersion(ObWsRequest));
                return int.Parse(version.Version.app.version.Replace(".", ""));

            }
            catch (Exception e)
            {
                LogFileManager.Error("", this.GetType(), e);
                return -1;
            }
        }

        /// <summary>
        /// Creates a document type by name and returns the created type. It returns null when the
        /// facade gives no response, or the caught exception object on failure. LastError is
        /// cleared first and then holds any error message.
        /// </summary>
        public object AddDocumentType(string name)
        {
            try
            {
                LastError = string.Empty;
                var result = OpenBeeApi.WSRestV2Facade.AddDocumentType(new ObRequestDocumentTypesPOST(ObWsRequest, name));
                if (result == null)
                    return null;
                return result.DocumentType.type;

            }
            catch (ObException obErr)
            {
                LogFileManager.Error("Une erreur est survenue lors de la création du type de document : " + obErr.Message, GetType(), obErr);
                LastError = obErr.message;
                return obErr;
            }
            catch (WebException webError)
            {
                LogFileManager.Error("Une erreur est survenue lors de la création du type de document : " + webError.Message, GetType(), webError);
                LastError = webError.Message;
                return webError;
            }
            catch (Exception obErr)
            {
                LogFileManager.Error("Une erreur est survenue lors de la création du type de document : " + obErr.Message, GetType(), obErr);
                LastError = obErr.Message;
                return obErr;
            }
        }

        /// <summary>
        /// Adds one metadata field to document type idType, linked to list idList. The mandatory
        /// flag is sent as "True" or "False" and the last flag is always "False". Only ObException
        /// and WebException are caught and returned as objects; any other exception reaches the
        /// caller.
        /// </summary>
        public object AddDocumentTypeMetadata(OBSIndexModel index, string idType, string idList)
        {
            try
            {
                LastError = string.Empty;
                // The API receives the DMSType enum name, such as "String" or "Long", as the
                // metadata type.
                var indextTypeStr = SwitchTypeIndexToDmsType(index.Type).ToString();

                //Appel à l'API pour ajouter la métadonnée
                var response = OpenBeeApi.WSRestV2Facade.AddMetadata(new ObRequestCreateMetadata(
                    ObWsRequest,
                    idType,
                    index.Name,
                    indextTypeStr,
                    idList,
                    index.IsMandatory.ToString(), false.ToString()
                ));
                // The new metadata id is the last segment of the Content-Location path, so
                // "a/b/42" gives "42".
                return response.ContentLocation.Split('/').Last();

            }
            catch (ObException obErr)
            {
                LogFileManager.Error("Problème d'ajout de metadata", GetType(), obErr);
                LastError = obErr.message;
                return obErr;
            }
            catch (WebException webError)
            {
                LogFileManager.Error("Problème d'ajout de metadata", GetType(), webError);
                LastError = webError.Message;
                return webError;
            }
        }

        /// <summary>
        /// Built once, on first use, from Login, Password, Adress, Port, Ssl, WebProxy, the timeout
        /// and KeepAlive. Every API-calling method except GetLists reuses it, so later changes to
        /// those settings do not reach it.
        /// </summary>
        private ObWsRequest ObWsRequest
        {
            get
            {
                return _obWsRequest ?? (_obWsRequest = new ObWsRequest(Login, Password, Adress, Port, Ssl, WebProxy, TimeoutOtherRequest,keepAlive:KeepAlive));
            }

        }

        /// <summary>
        /// Creates a list and returns its id, an empty string when the facade returns null, or the
        /// caught exception on failure. The endpoint depends on the server version: below 6.6.1 the
        /// v1 call receives only the value names, and from 6.6.1 on the v3 call receives the full
        /// ListValue objects.
        /// </summary>
        public object AddList(string listName, List<ListValue> values)
        {
            try
            {
                LastError = string.Empty;
                var publicationBb = string.Empty;
                // The version is fetched anew on each call; "6.5.2", for example, compares
                // Inferieur to "6.6.1" and takes the v1 path. If the version request fails, the
                // empty string makes the Version constructor throw, so the method returns that
                // exception without calling either endpoint.
                if (CompareVersions(GetVersion(ref publicationBb),"6.6.1") == VersionComparator.Inferieur)
                {
                    var listValuesStr = values.Select(v => v.name).ToList();
                    var createParamResponse = OpenBeeApi.WSRestFacade.AddList(new ObPostRequestAddList(ObWsRequest, listName, listValuesStr));
                    return createParamResponse == null ? string.Empty : createParamResponse.IdList;
                }
                else
                {
                    var createParamResponse = OpenBeeApi.WSRestV3Facade.AddList(new ObRequestAddList(ObWsRequest, string.Empty, listName, values));

                    return createParamResponse == null ? string.Empty : createParamResponse.ListAdded;
                }

            }
            catch (WebException webEx)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + webEx.Message, GetType(), webEx);
                LastError = webEx.Message;
                return webEx;
            }
            catch (ObException webEx)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + webEx.Message, GetType(), webEx);
                LastError = webEx.Message;
                return webEx;
            }
            catch (Exception webEx)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + webEx.Message, GetType(), webEx);
                LastError = webEx.Message;
                return webEx;
            }
        }

        /// <summary>
        /// Builds a separate request from freshly loaded settings (the load also refreshes the ones
        /// that Adress reads) instead of the cached one, and without the keep-alive option.
        /// </summary>
        public object GetLists()
        {
            try
            {
                LastError = string.Empty;
                DRADEZA.OpenBeePortalSetting setting = DRADEZA.OBPortalManager.LoadOBPSettings();
                var lists = OpenBeeApi.WSRestV2Facade.Lists(new ObRequestListsGET(new ObWsRequest(setting.DbUser, setting.DbPwd, Adress, setting.Port.ToString(), setting.IsHttps, WebProxy, TimeoutOtherRequest)));
                // A null response gives null, while failures return the caught exception, so
                // callers may receive the lists, null or an exception object.
                return lists?.Lists;

            }
            catch (WebException webErr)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + webErr.Message, GetType(), webErr);
                LastError = webErr.Message;
                return webErr;
            }
            catch (Exception webErr)
            {
                LogFileManager.Error("Une erreur est survenue lors de la récuparation des listes : " + webErr.Message, GetType(), webErr);
                LastError = webErr.Message;
                return webErr;
            }
        }

        /// <summary>
        /// Maps an index type name to the DMS field type. Checks run in order and the first
        /// matching group wins. Null or empty gives None, and any unknown name falls back to
        /// String. Enum values are compared by member name, so IndexType.List matches the string
        /// "List".
        /// </summary>
        public DMSType SwitchTypeIndexToDmsType(string typeIndex)
        {
            if (string.IsNullOrEmpty(typeIndex))
            {
                return DMSType.None;
            }

            if (typeIndex == "text" ||
                typeIndex == "alphanumeric" ||
                typeIndex == "formated" ||
                typeIndex == "SpoolPrint" ||
                typeIndex == DRADEZA.EnumModel.IndexType.List.ToString() ||
                typeIndex == "barcode" ||
                typeIndex == DRADEZA.IndexAPI.LAD_INDEX_BARCODE_TYPE ||
                typeIndex == "IndexFromSql" ||
                typeIndex == "FileToIndex" ||
                typeIndex == "static" ||
                typeIndex == DRADEZA.EnumModel.IndexType.NomFichier.ToString())
                return DMSType.String;

            if (typeIndex == "number" ||
                typeIndex == "numeric" ||
                typeIndex == DRADEZA.EnumModel.IndexType.Numeric.ToString() ||
                typeIndex == "IndexFromSql")
                return DMSType.Long;

            if (typeIndex == "date" ||
                typeIndex == DRADEZA.EnumModel.IndexType.Date.ToString())
                return DMSType.Date;

            if (typeIndex == "decimal" ||
                typeIndex == "montant" ||
                typeIndex == DRADEZA.EnumModel.IndexType.CurrencyRounding.ToString() ||
                typeIndex == "IndexFromSql")
                return DMSType.Double;

            return DMSType.String;
        }

        /// <summary>
        /// Compares two dotted version strings component by component with System.Version and maps
        /// the sign of the result to a VersionComparator value. A null or empty string, or one not
        /// made of two to four numeric parts, makes the Version constructor throw, and the caller
        /// has to handle that.
        /// </summary>
        public static VersionComparator CompareVersions(string v1, string v2)
        {
            var version1 = new Version(v1);
            var version2 = new Version(v2);
            var result = version1.CompareTo(version2);
            if (result > 0)
                return VersionComparator.Superieur;
            if (result < 0)
                return VersionComparator.Inferieur;
            else return VersionComparator.Egal;

        }
    }
}
