/*
 * Talks to the portal over HTTP and keeps its connection settings in an XML file. LoadOBPSettings
 * reads that file, decrypts the password and caches the result in oOBPSetting, while
 * SaveOBPSetting writes it back with the password encrypted. AddListDMS reads a list's items from
 * the database, splits them into batches and posts each batch through ListToAdd, which calls
 * ExecutePostRequest and looks for an idList in the XML reply. TestOpenBeeDMSConnexion,
 * IsPortalConfigured and IsDmsRESTConfigured report whether the portal answers or is set up.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using System.Collections.Specialized;
using System.Collections.Generic;
using OPI;
using System.Linq;

namespace DRADEZA
{
    public static class OBPortalManager
    {
        /// <summary>
        /// Settings from the last LoadOBPSettings call; null when the settings file was missing at
        /// that call.
        /// </summary>
        public static OpenBeePortalSetting oOBPSetting;
        public static bool ObListsSyncronized;


        /// <summary>
        /// Sends one batch and reports success only if the reply parses as XML and holds at least
        /// one addList element with an idList child. ExecutePostRequest returns an empty string on
        /// failure, which XDocument.Parse rejects, so a network error ends in the catch and gives
        /// false.
        /// </summary>
        private static bool ListToAdd(OpenBeePortalSetting oOBPSeeting, string url, ref NameValueCollection collection)
        {
            try
            {
                var response = ExecutePostRequest(oOBPSeeting.DbUser, oOBPSeeting.DbPwd, url, collection);
                var messageAlert = XDocument.Parse(response).Descendants("addList").Select(b => new { IdList = b.Element("idList").Value });

                if (messageAlert.Count() > 0) //si on trouve l'id de la liste => la liste a été envoyée
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                LogFileManager.Error("portal non accesible", typeof(OBPortalManager), ex);

            }
            return false;// on retourne false si le portal n'est pas accesible pour bloquer l'envoi du fichier dans le msmq


        }


        /// <summary>
        /// Returns true only if every batch was accepted. Because retour is combined with
        /// &amp;&amp;, ListToAdd is not called again after the first rejected batch, so later
        /// batches are not sent. A list with no items sends nothing and returns true.
        /// </summary>
        public static bool AddListDMS(int idList)
        {
            OpenBeePortalSetting oOBPSeeting;
            NameValueCollection collection;
            string url;

            int nbTenitem;
            bool retour = true;
          
            Dictionary<int, List<DBITEM>> ListOfListItem = new Dictionary<int, List<DBITEM>>();
            try
            {
                // connexion a l'historique portal 
                oOBPSeeting = OBPortalManager.LoadOBPSettings();
                // The scheme comes from IsHttps. If no settings file exists, LoadOBPSettings
                // returns null, reading IsHttps throws, and the catch returns false.
                url = oOBPSeeting.IsHttps ? "https://" + oOBPSeeting.DbAdress + ":" + oOBPSeeting.Port + "/browse/addList/" :
                    "http://" + oOBPSeeting.DbAdress + ":" + oOBPSeeting.Port + "/browse/addList/";

                // ajout de list des items sur Poetal
                var itemslist = LISTDB.GetItemsOfList(idList);

                int itemslistCount = itemslist.Count();
                // The batch count is the item count divided by the batch limit, rounded up. With a
                // limit of 10 and 25 items, 25/10 gives 2, and 2*10 is under 25, so 3 batches are
                // made.
                nbTenitem = itemslistCount / OBSConst.NbreMaxItemSendToDMS;//la division des liste en lots
                if (nbTenitem * OBSConst.NbreMaxItemSendToDMS < itemslistCount)//nomber des liste pour chaque lot
                {
                    nbTenitem += 1;
                }


                int elementschecked = 0;
                for (
                    int Jtenitem = 1;
                    Jtenitem <= nbTenitem;
                    Jtenitem++
                )
                {
                    List<DBITEM> TenListItems = new List<DBITEM>();
                    int jmax = Jtenitem * OBSConst.NbreMaxItemSendToDMS;
                    // Fills batch Jtenitem with the indexes from elementschecked up to Jtenitem
                    // times the limit, and stops at the end of the list. With a limit of 10 and 25
                    // items, batch 3 covers indexes 20 to 24.
                    for (int j = elementschecked; j < jmax; j++)
                    {
                        if (itemslist.Count <= j)
                        {
                            break;
                        }
                        TenListItems.Add(itemslist.ElementAt(j));

                    }
                    elementschecked = jmax;

                    // Batches are keyed from 1 to match the 1-based sending loop below.
                    ListOfListItem.Add(Jtenitem, TenListItems);

                }

                var itemName = LISTDB.GetListById(idList).NAME;
                if (nbTenitem > 0)//si les items sont multiples
                {

                    for (int i = 1; i <= nbTenitem; i++)
                    {
                        var nameValueCollection = new NameValueCollection();

                        //les items
                        //envoi du nom de la liste
                        nameValueCollection.Add("listName", itemName);
                        int iNbItem = 0;
                        foreach (DBITEM itemOfList in ListOfListItem[i])
                        {
                            // Item fields are numbered from 0 in each batch, as items[0], items[1]
                            // and so on, and the numbering restarts for every batch.
                            nameValueCollection.Add("items[" + iNbItem + "]", itemOfList.NAME);
                            iNbItem++;
                        }
                        retour = retour && ListToAdd(oOBPSeeting, url, ref nameValueCollection);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here sets retour to false, so the list is not reported as sent.
                LogFileManager.Error("Liste non acessible", typeof(OBPortalManager), ex);
                retour = false;
            }
            return retour;
        }

        /// <summary>
        /// Builds a multipart/form-data POST by hand with Basic authentication and returns the
        /// response body as text. Any failure, in the request or the response, is written to the
        /// console and returned as an empty string instead of an exception, so callers must treat
        /// an empty result as failure.
        /// </summary>
        private static string ExecutePostRequest(string login, string password, string url, NameValueCollection nvc)
        {
            try
            {
                HttpWebResponse webresponse = null;
                // The boundary ends with the current tick count in hexadecimal, so it differs
                // between requests.
                string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
                byte[] boundarybytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

                var wr = (HttpWebRequest)WebRequest.Create(new Uri(url));
                Utility.GetWebRequestProxy(ref wr);
                wr.CookieContainer = new CookieContainer();

                // The credentials are encoded with the machine's default code page before Base64,
                // so how non-ASCII characters are sent depends on that setting.
                var authInfo = login + ":" + password;
                authInfo = Convert.ToBase64String(Encoding.Default.GetBytes(authInfo));
                wr.Headers["Authorization"] = "Basic " + authInfo;
                wr.ContentType = "multipart/form-data; boundary=" + boundary;
                wr.Method = "POST";

                var rs = wr.GetRequestStream();

                const string formitemtemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                // Each field is written as a boundary line, then its Content-Disposition header, a
                // blank line and the value in UTF-8. The next boundary's leading CRLF ends the
                // previous value.
                foreach (string key in nvc.Keys)
                {
                    rs.Write(boundarybytes, 0, boundarybytes.Length);
                    string formitem = string.Format(formitemtemplate, key, nvc[key]);
                    byte[] formitembytes = Encoding.UTF8.GetBytes(formitem);
                    rs.Write(formitembytes, 0, formitembytes.Length);
                }

                rs.Write(boundarybytes, 0, boundarybytes.Length);
                byte[] trailer = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                rs.Write(trailer, 0, trailer.Length);
                rs.Close();
                try
                {
                    // GetResponse throws on HTTP error statuses as well as network faults, so a
                    // 401 or 500 ends in this catch and yields an empty string.
                    webresponse = (HttpWebResponse)wr.GetResponse();
                    var reader = new StreamReader(webresponse.GetResponseStream());
                    var responseServer = reader.ReadToEnd();
                    // Closing frees the connection for the next batch.
                    webresponse.Close();
                    return responseServer;
                    
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error " + ex.Message);
                    if (webresponse != null)
                    {
                        webresponse.Close();
                        webresponse = null;
                    }
                    return "";
                }
                finally
                {
                    wr = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Returns true only when a reply arrives and contains no &lt;error&gt; tag. HTTP errors
        /// thrown by GetResponse, bad URLs and other exceptions are logged and give false.
        /// </summary>
        public static bool TestOpenBeeDMSConnexion(string url, string login, string pwd, string port,bool isHttps)
        {
            LogFileManager.Info("Début de l'authentification REST:", typeof(OBPortalManager));
            try
            {
                if(!url.ToLower().StartsWith("https://")& isHttps)
                    url = url.Insert(0, "https://");
                if(!url.ToLower().StartsWith("http://")&& !isHttps)
                    url = url.Insert(0, "http://");

                 HttpWebRequest request = WebRequest.Create(new Uri(url + ":" + port + "/browse/authentication/")) as HttpWebRequest;
                Utility.GetWebRequestProxy(ref request);
                if (request != null)
                {
                    request.CookieContainer = new CookieContainer();

                    var authInfo = login + ":" + pwd;
                    authInfo = Convert.ToBase64String(Encoding.Default.GetBytes(authInfo));
                    request.Headers["Authorization"] = "Basic " + authInfo;

                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        var responseServer = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        LogFileManager.Info("Fin de l'authentification REST:", typeof(OBPortalManager));
                        return !responseServer.Contains("<error>");
                    }
                    

                }
            }
            catch (Exception ex)
            {

                LogFileManager.Error("Une erreur est survenue lors de la connexion au DMS", typeof(Utility), ex);
                return false;
            }
            return false;

        }
        /// <summary>
        /// Builds settings from the form values and replaces the XML file. It returns false if
        /// anything throws, such as a port that is not a number. The password is encrypted before
        /// saving and left unset when empty, and the port is left at its default when empty.
        /// </summary>
        public static bool SaveOBPSetting(string ipAdress, string login, string pwd,bool isHttps,string port,bool dmsType)
        {
            bool status;
            try
            {
                                    // This local hides the static oOBPSetting, so the cached
                                    // settings keep their old values until LoadOBPSettings runs
                                    // again.
                                    OpenBeePortalSetting oOBPSetting = new OpenBeePortalSetting()
                {
                    DbAdress = ipAdress
                };
                if (!string.IsNullOrEmpty(pwd))
                    oOBPSetting.DbPwd = Utility.EncryptString(pwd);
                oOBPSetting.DbUser = login;
                oOBPSetting.IsHttps = isHttps;
                if (!string.IsNullOrEmpty(port))
                    oOBPSetting.Port = Int32.Parse(port);

                string DMS_FILE = OBSConst.DMSV4_SETTING_FILE;
                Utility.DeleteFile(DMS_FILE);
                ObjectXMLSerializer<OpenBeePortalSetting>.Save(oOBPSetting, DMS_FILE);
                status = true;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(Utility), ex);
                status = false;
            }
            return status;
        }


        /// <summary>
        /// Creates the workspace folder if needed, then loads the settings file if present. Without
        /// the file it returns null and also stores null in oOBPSetting. A password that
        /// Utility.IsPwdCrypted recognises is decrypted, so callers get plain text while the file
        /// keeps the encrypted form.
        /// </summary>
        public static OpenBeePortalSetting LoadOBPSettings()
        {
            var sourceFolder = OBSConst.OBS_WORKSPACE_FOLDER + OBSConst.DMSV4_NAME + "\\";
            if (!Directory.Exists(sourceFolder))
            {
                Directory.CreateDirectory(sourceFolder);
            }

            OpenBeePortalSetting oOPBSetting = null;
            if (File.Exists(OBSConst.DMSV4_SETTING_FILE))
            {

                oOPBSetting = ObjectXMLSerializer<OpenBeePortalSetting>.Load(OBSConst.DMSV4_SETTING_FILE);
                string pwd = oOPBSetting.DbPwd;
             
                if (Utility.IsPwdCrypted(pwd))
                {

                    oOPBSetting.DbPwd = Utility.DecryptString(pwd);

                }
            }
            oOBPSetting = oOPBSetting;
            return oOPBSetting;
        }

        /// <summary>
        /// Loads the settings into the caller's variable and returns true when an address is set.
        /// With no settings file the loaded value is null, reading DbAdress throws, and the catch
        /// logs it and returns false, leaving obpSettings null.
        /// </summary>
        public static bool IsPortalConfigured(ref OpenBeePortalSetting obpSettings)
        {
            try
            {
                obpSettings = LoadOBPSettings();
                if (!string.IsNullOrEmpty(obpSettings.DbAdress))
                    return true;
            }
            catch (Exception ex)
            {
                LogFileManager.Fatal("", typeof(Utility), ex);
            }
            return false;
        }

        /// <summary>
        /// Creates the workspace folder if missing. It returns true only when the settings file
        /// exists, PortalType equals "rest" ignoring case, and the address and port text are both
        /// non-empty. Any exception, such as from a null PortalType or address, is logged and gives
        /// false. No network call is made.
        /// </summary>
        public static bool IsDmsRESTConfigured()
        {
            try
            {
                


                var sourceFolder = OBSConst.OBS_WORKSPACE_FOLDER + OBSConst.DMSV4_NAME + "\\";
                if (!Directory.Exists(sourceFolder))
                {
                    Directory.CreateDirectory(sourceFolder);
                }


                OpenBeePortalSetting OBPSetting;

                if (File.Exists(OBSConst.DMSV4_SETTING_FILE))
                {
                    OBPSetting = LoadOBPSettings();
                }
                else
                    return false;

                if (OBPSetting != null )
                {
                    if (OBPSetting.PortalType.ToLower().Equals("rest"))
                    {
                        try
                        {
                            LogFileManager.Info("Début de l'authentification REST: ", typeof(OBPortalManager));
                            
                            string ipAddress = OBPSetting.DbAdress.ToLower();
                            string port = OBPSetting.Port.ToString();
                            if ((!String.IsNullOrEmpty(ipAddress) && (!String.IsNullOrEmpty(port))))
                                return true;
                            
                        }
                        catch (Exception ex)
                        {
                            LogFileManager.Error("Fin de l'authentification REST: ListManager", typeof(Utility), ex);
                            return false;
                        }
                    }
                    return false;
                }
                else return false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Fin de l'authentification REST: ", typeof(Utility), ex);
                return false;
            }
        }


    }
}
