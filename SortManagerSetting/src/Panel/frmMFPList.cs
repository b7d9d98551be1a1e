/*
 * Shows the devices found by a network search in a grid and lets the user pick one. Loading the
 * form copies SNMP credentials from the SearchSetting given to the constructor into the shared
 * MFPSearchSetting. Search then runs SearchDevice once per PingList entry: each call starts a
 * search and polls on the calling thread, while OnEventSearchDevice appends IP and MAC pairs to
 * member lists and finally raises the finish flag. Search then adds the registered name, product
 * name and protocol version for each pair and fills one grid row per device. OK copies the chosen
 * row's registered name and IP into the MFPInfo that GetMFPInfo returns, and the re-search button
 * clears everything and repeats the search without copying the settings again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortManagerApSetup.DataModels;
using DRADEVIO.SortManagerApSetup.Control;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using System.Net;
using System.Net.Sockets;
using System.Data;
using SortManagerSetting.Common;
using SortManagerSetting.Control;
using System.Resources;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataControls.DataAccess;
using System.Threading;

namespace SortManagerSetting.Panel
{
    /// <summary>
    /// [MFP]タブ リストボタン検索設定一覧画面を表すクラスです。
    /// </summary>
    public partial class frmMFPList : Form
    {
        #region Private変数
        /// <summary>文字列リソース</summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>メッセージテーブルアクセスクラス</summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// 検索設定クラス
        /// </summary>
        private SearchSetting m_SearchSetting;

        /// <summary>
        /// MFP情報クラス
        /// </summary>
        private MFPInfo m_MFPInfo;

        /// <summary>
        /// MFP探索クラス
        /// </summary>
        private MFPSearchSetting m_MFPSearchSetting;

        /// <summary>
        /// MFP探索処理管理クラス
        /// </summary>
        private SearchDeviceManager m_SearchDeviceMain;

        /// <summary>
        /// 探索完了フラグ
        /// </summary>
        private bool m_FinishFLG;

        /// <summary>
        /// IPアドレス一覧
        /// </summary>
        private ArrayList m_IpAddress;

        /// <summary>
        /// Macアドレス一覧
        /// </summary>
        private ArrayList m_MacAddress;
        #endregion Private変数

        #region Public関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objSearchSetting">検索対象クラス</param>
        public frmMFPList(SearchSetting objSearchSetting)
        {
            // Keeps the caller's settings; Init later copies its credentials from it, and Search
            // reads its PingList.
            m_SearchSetting = objSearchSetting;
            m_MFPInfo = new MFPInfo();
            // The search settings object comes from the application-wide singleton, so the changes
            // Init makes to it are seen by every other user of that instance.
            m_MFPSearchSetting = InternalDataControlSingleton.GetInstance().MFPSearchSetting;
            m_SearchDeviceMain = new SearchDeviceManager();
            // Subscribing here, before any search, lets results delivered by the manager reach
            // OnEventSearchDevice; the finalizer removes this subscription.
            m_SearchDeviceMain.EventSearchDevice += new SearchDeviceEventHandler(OnEventSearchDevice);
            // True means no search is running; SearchDevice sets it to false just before it starts
            // a search.
            m_FinishFLG = true;
            // These lists collect results across search runs and are cleared only by the re-search
            // button.
            m_IpAddress = new ArrayList();
            m_MacAddress = new ArrayList();

            InitializeComponent();
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~frmMFPList()
        {
            // Removes the handler using a new delegate instance; delegate removal matches by
            // target and method, so this removes the one added in the constructor.
            m_SearchDeviceMain.EventSearchDevice -= new SearchDeviceEventHandler(OnEventSearchDevice);
        }
        #endregion Public関数

        #region Privateコントロールイベント
        /// <summary>
        /// 画面ロード処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void frmMFPList_Load(object sender, EventArgs e)
        {
            try
            {
                // The progress dialog is shown modelessly with this form as its owner, so Init can
                // run the search on this thread while the dialog stays up and its Canceled flag is
                // polled.
                ProgressDialog dlgFrm = new ProgressDialog();
                dlgFrm.Show(this);
                APMessage mess = msg.GetMessage("20", 1, "");
                dlgFrm.Title = mess.Title;
                // Any {0} placeholder in the message text becomes a line break.
                mess.Message = string.Format(mess.Message, "\r\n");
                dlgFrm.Message = mess.Message;
                dlgFrm.Cancel = true;
                dlgFrm.CancelName = rm.GetString("STR20_BTN_3");
                // Runs the whole search synchronously; the dialog is closed only after every
                // PingList entry has finished, been cancelled or timed out.
                this.Init(dlgFrm);
                dlgFrm.Close();
                this.Activate();
                this.BringToFront();

                // Replaces the designer's fixed captions with resource strings, so the texts set
                // in InitializeComponent serve only as defaults; because this runs after the
                // search, the headers change after the rows are filled.
                this.StrInit();
            }
            catch (System.Exception exc)
            {
                // Errors are only logged, and the form stays open.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
            }
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        /// <param name="objProgressDialog">プログレスバーフォーム</param>
        private void Init(ProgressDialog objProgressDialog)
        {
            try
            {
                // Only the SNMP version and credentials are copied; the other search parameters
                // such as protocol, port, timeouts and broadcast settings keep whatever the shared
                // object already holds.
                m_MFPSearchSetting.IsVerison1 = m_SearchSetting.IsVersion1;
                m_MFPSearchSetting.Community = m_SearchSetting.Community;
                m_MFPSearchSetting.ContextName = m_SearchSetting.ContextName;
                m_MFPSearchSetting.UserName = m_SearchSetting.UserName;
                this.Search(objProgressDialog);
            }
            catch (System.Exception exc)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
            }
        }
        /// <summary>
        /// メッセージ初期化
        /// </summary>
        private void StrInit()
        {
            try
            {
                this.Text = rm.GetString("STR20_FRM_1");
                // Column indexes follow the designer's AddRange order: MAC, IP, model, version,
                // registered name.
                lstMFPList.Columns[0].HeaderText = rm.GetString("STR20_LSC_1");
                lstMFPList.Columns[1].HeaderText = rm.GetString("STR20_LSC_2");
                lstMFPList.Columns[2].HeaderText = rm.GetString("STR20_LSC_3");
                lstMFPList.Columns[3].HeaderText = rm.GetString("STR20_LSC_4");
                lstMFPList.Columns[4].HeaderText = rm.GetString("STR20_LSC_5");
                btnUpdate.Text = rm.GetString("STR20_BTN_1");
                btnOK.Text = rm.GetString("STR20_BTN_2");
                btnCancel.Text = rm.GetString("STR20_BTN_3");
            }
            catch (System.Exception exc)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
            }
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        /// <param name="objProgressDialog">プログレスバーフォーム</param>
        private void Search(ProgressDialog objProgressDialog)
        {
            try
            {
                int i;
                string mname, name, ver;
                // These start empty; if PingList has no entries, or every SearchDevice call fails
                // before its final assignment, the loop below adds no rows.
                ArrayList arrIp = new ArrayList();
                ArrayList arrMac = new ArrayList();
                PanelControlDataAccess panelControlDataAccess = InternalDataControlSingleton.GetInstance().PanelControlDataAccess;

                foreach (PingInfo objPingInfo in m_SearchSetting.PingList)
                {
                    // Each call hands back the same member lists, which are not cleared between
                    // ranges, so after the loop arrIp and arrMac hold the results of all entries
                    // in search order. In UPnP and broadcast modes startIP and endIP are unused,
                    // so every entry repeats the same search and its results are appended again.
                    this.SearchDevice(m_MFPSearchSetting, objPingInfo.StartIP, objPingInfo.EndIP, ref arrIp, ref arrMac, objProgressDialog);
                }

                // OnEventSearchDevice fills arrIp and arrMac in pairs, so index i names the same
                // device in both lists.
                for (i = 0; i < arrIp.Count; i++)
                {
                    // The registered name is looked up by MAC address in the panel data store and
                    // is shown in the last column.
                    MFPInfo objMFPInfo = panelControlDataAccess.SelectMFPInfoMac(arrMac[i].ToString());
                    mname = objMFPInfo.MFPName;
                    SetupMFPInfo obj = new SetupMFPInfo(arrIp[i].ToString(), arrMac[i].ToString());
                    DeviceDescription objDese = new DeviceDescription();
                    // Queries the device for its description; when no configuration comes back,
                    // the model column is left empty.
                    obj.GetDeviceDescription(ref objDese);
                    if (objDese.Configuration != null)
                    {
                        name = objDese.Configuration.DeviceConfiguration.ProductName;
                    }
                    else
                    {
                        name = "";
                    }
                    if (obj.OpenAPIVersion != null)
                    {
                        // Only the major and minor parts of the protocol version are shown; for
                        // example, major 1 and minor 2 give "1.2".
                        ver = obj.OpenAPIVersion.ProtocolVersion.Major + "." + obj.OpenAPIVersion.ProtocolVersion.Minor;
                    }
                    else
                    {
                        ver = "";
                    }
                    // Values are added in column order. An exception for one device leaves the
                    // loop through the outer catch, so the rows after it are not added.
                    this.lstMFPList.Rows.Add(arrMac[i].ToString(), arrIp[i].ToString(), name, ver, mname);
                }
            }
            catch (System.Exception exc)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
            }
        }

        /// <summary>
        /// OKボタン押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no selected row the dialog still returns OK, but m_MFPInfo keeps the empty
            // values it was given in the constructor.
            if (lstMFPList.CurrentRow != null)
            {
                // Cells are read by column name from the row holding the current cell; only the
                // registered name and the IP address are passed back.
                m_MFPInfo.MFPName = lstMFPList.Rows[lstMFPList.CurrentCell.RowIndex].Cells["MFPName"].Value.ToString();
                m_MFPInfo.IPAddress = lstMFPList.Rows[lstMFPList.CurrentCell.RowIndex].Cells["IPAddress"].Value.ToString();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消ボタン押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, and m_MFPInfo is not touched, so GetMFPInfo still
            // returns the object from the constructor.
            Close();
        }

        /// <summary>
        /// 再検索ボタン押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ProgressDialog dlgFrm = null;
            try
            {
                // Clearing the member lists is required because SearchDevice only appends to them;
                // without this step the old results would be shown again ahead of the new ones.
                this.lstMFPList.Rows.Clear();
                m_IpAddress.Clear();
                m_MacAddress.Clear();
                dlgFrm = new ProgressDialog();
                dlgFrm.Show(this);
                APMessage mess = msg.GetMessage("20", 1, "");
                dlgFrm.Title = mess.Title;
                mess.Message = string.Format(mess.Message, "\r\n");
                dlgFrm.Message = mess.Message;
                // Unlike the load path, no CancelName is set and Init is not called, so the
                // credentials copied at load time are reused.
                dlgFrm.Cancel = true;
                this.Search(dlgFrm);

                dlgFrm.Close();
            }
            catch (System.Exception exc)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
            }
        }
        #endregion Privateコントロールイベント
        #region Public関数
        /// <summary>
        /// MFP情報取得処理
        /// </summary>
        /// <returns>MFP情報クラス</returns>
        public MFPInfo GetMFPInfo()
        {
            // Only btnOK_Click fills this object; read it after the form has closed with OK.
            return m_MFPInfo;
        }
        /// <summary>
        /// 探索処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnEventSearchDevice(object sender, SearchDeviceEventArgs e)
        {
            try
            {
                // EndFlg marks the end of a search; every other event carries one found device.
                if (e.EndFlg == true)
                {
                    m_FinishFLG = true;
                }
                else
                {
                    // The IP and MAC are appended together so their indexes stay aligned.
                    // SearchDevice's polling loop sees these changes only if this handler runs
                    // while that loop sleeps.
                    m_IpAddress.Add(e.SearchDeviceInfo.IPAddress);
                    m_MacAddress.Add(e.SearchDeviceInfo.MacAddress);
                }
            }
            catch (System.Exception exc)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
            }
        }

        /// <summary>
        /// SearchDevice呼び出し
        /// </summary>
        /// <param name="startIP">検索開始IPアドレス</param>
        /// <param name="endIP">検索終了IPアドレス</param>
        /// <param name="ipAddress">IPアドレス記憶用</param>
        /// <param name="macAddress">MACアドレス記憶用</param>
        /// <param name="searchSetting">探索クラス</param>
        public void SearchDevice(MFPSearchSetting searchSetting, string startIP, string endIP, ref ArrayList ipAddress, ref ArrayList macAddress, ProgressDialog objProgressDialog)
        {
            // The flag is cleared before the search starts, so the end event from this search is
            // what ends the wait below.
            m_FinishFLG = false;
            try
            {
                //Searchデバイス引数
                SearchDeviceSetting argSearchDeviceSetting = new SearchDeviceSetting();

                //Upnp
                if (searchSetting.IsUpnp == true)
                {
                    //汎用パラメータ
                    argSearchDeviceSetting.Protocol = 1;

                    //Upnp用
                    argSearchDeviceSetting.UpnpSetting = new UpnpSetting();
                    // Protocol 1 (UPnP) fills only UpnpSetting; protocol 2 (SNMP), in the branch
                    // below, fills SnmpSetting.
                    argSearchDeviceSetting.UpnpSetting.IsSearchTargetDefault = searchSetting.IsSearchTargetDefault;
                    argSearchDeviceSetting.UpnpSetting.SearchTarget = searchSetting.SearchTarget.Trim();
                    argSearchDeviceSetting.UpnpSetting.Timeout = searchSetting.Timeout;
                    argSearchDeviceSetting.UpnpSetting.Ttl = searchSetting.Ttl;
                    argSearchDeviceSetting.UpnpSetting.IsIPv6 = searchSetting.IsUpnpIPv6;
                    argSearchDeviceSetting.UpnpSetting.IsSiteLocal = searchSetting.IsUpnpSiteLocal;
                }
                //Snmp
                else
                {
                    //汎用パラメータ
                    argSearchDeviceSetting.Protocol = 2;

                    //Snmp用
                    argSearchDeviceSetting.SnmpSetting = new SnmpSetting();
                    argSearchDeviceSetting.SnmpSetting.Port = searchSetting.Port;
                    argSearchDeviceSetting.SnmpSetting.RetryCount = searchSetting.RetryCount;
                    argSearchDeviceSetting.SnmpSetting.SessionTime = searchSetting.SessionTime;

                    //バージョン設定
                    if (searchSetting.IsVerison1 == true)
                    {
                        // Version code 1 carries a community string; code 2 is sent with the
                        // Verison3Setting user name and context name.
                        argSearchDeviceSetting.SnmpSetting.SnmpVerison = 1;
                        argSearchDeviceSetting.SnmpSetting.Verison1Setting = new Verison1Setting();
                        argSearchDeviceSetting.SnmpSetting.Verison1Setting.Community = searchSetting.Community.Trim();
                    }
                    else
                    {
                        argSearchDeviceSetting.SnmpSetting.SnmpVerison = 2;
                        argSearchDeviceSetting.SnmpSetting.Verison3Setting = new Verison3Setting();
                        argSearchDeviceSetting.SnmpSetting.Verison3Setting.UserName = searchSetting.UserName.Trim();
                        argSearchDeviceSetting.SnmpSetting.Verison3Setting.ContextName = searchSetting.ContextName.Trim();
                    }

                    //探索方法設定
                    //ブロードキャストの場合
                    if (searchSetting.IsBroadcastSearch == true)
                    {
                        // Search type codes used here: 1 is broadcast, 2 is an IPv4 range ping,
                        // and 3 is an IPv6 ping built from startIP only.
                        argSearchDeviceSetting.SnmpSetting.SearchType = 1;
                        argSearchDeviceSetting.SnmpSetting.BroadcastSetting = new BroadcastSetting();
                        argSearchDeviceSetting.SnmpSetting.BroadcastSetting.BroadCastTime = searchSetting.BroadCastTime;
                        argSearchDeviceSetting.SnmpSetting.BroadcastSetting.BroadcastList = searchSetting.BroadCastList;
                    }
                    else
                    {
                        // IPAddress.Parse throws on an address it cannot parse; the catch below
                        // then logs the error, and the ref lists are not reassigned.
                        if (System.Net.IPAddress.Parse(startIP.Trim()).AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            argSearchDeviceSetting.SnmpSetting.SearchType = 3;
                            argSearchDeviceSetting.SnmpSetting.PingSettingIPv6 = new PingSettingIPv6();
                            argSearchDeviceSetting.SnmpSetting.PingSettingIPv6.IPAddress = startIP.Trim();
                        }
                        else
                        {
                            argSearchDeviceSetting.SnmpSetting.SearchType = 2;
                            argSearchDeviceSetting.SnmpSetting.PingSetting = new PingSetting();
                            argSearchDeviceSetting.SnmpSetting.PingSetting.StartIPAddress = startIP.Trim();
                            argSearchDeviceSetting.SnmpSetting.PingSetting.EndIPAddress = endIP.Trim();
                        }
                    }
                }

                // Starts the search; results arrive through OnEventSearchDevice while the loop
                // below waits.
                m_SearchDeviceMain.SearchDevice(argSearchDeviceSetting);

                // Retry counts consecutive one-second polls with no new device; Count is the
                // number of devices seen at the last change.
                int Retry = 0;
                int Count = 0;
                while (m_FinishFLG == false)
                {
                    // Cancel is checked before each sleep; cancelling stops the manager and leaves
                    // the loop with whatever has been found so far.
                    if (objProgressDialog.Canceled == true)
                    {
                        m_SearchDeviceMain.SearchCancel();
                        break;
                    }
                    Thread.Sleep(1000);
                    // Any new device resets the idle counter. For example, devices arriving at
                    // seconds 3 and 5 reset Retry to 0 each time, and after that it grows by 1 for
                    // each idle second.
                    if (Count != m_IpAddress.Count)
                    {
                        Retry = 0;
                        Count = m_IpAddress.Count;
                    }
                    else
                    {
                        Retry++;
                    }

                    if (searchSetting.IsUpnp == true)
                    {
                        // Both branches use the same limit: the loop gives up once Retry*1000
                        // exceeds 1,200,000, that is after 1201 idle seconds, about 20 minutes
                        // without a new device.
                        if (Retry * 1000 > 1200000)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (Retry * 1000 > 1200000)
                        {
                            break;
                        }
                    }
                }
                // The caller receives references to the member lists themselves, so later handler
                // events or a Clear also change what the caller holds.
                ipAddress = m_IpAddress;
                macAddress = m_MacAddress;
            }
            catch (System.Exception exc)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
            }
        }
        #endregion Public関数
    }
}
