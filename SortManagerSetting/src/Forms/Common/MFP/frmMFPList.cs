/*
 * Shows a modal dialog that scans the network for multifunction devices and printers and lets the
 * user pick one. On load, an empty IP address or subnet mask in the search settings is filled from
 * the local machine. Search then runs either one UPnP scan, or an SNMP v1 scan followed by a v3
 * scan, each through SearchDevice. SearchDevice starts SearchDeviceManager and polls once a
 * second. Meanwhile OnEventSearchDevice appends unique IP addresses and their MAC addresses to the
 * shared m_IpAddress and m_MacAddress lists, and sets m_FinishFLG when the scan ends. Search then
 * queries each found address and fills one grid row per device, and Register copies the chosen row
 * into the caller's MFPInfo, which the caller reads back through the Get methods.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortManagerApSetup.Control;
using DRADEVIO.SortManagerApSetup.DataModels;
using Microsoft.VisualBasic;
using SNMPDll;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Common.MFP
{
    /// <summary>
    /// 複合機・プリンタ検索画面のフォームクラス
    /// </summary>
    public class frmMFPList : Form
    {
        //属性
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;              //リソース
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess; //メッセージインスタンス

        //プロパティ
        /// <summary>
        /// 複合機情報。
        /// </summary>
        private MFPInfo m_MFPInfo;
        /// <summary>
        /// 複合機情報リスト。
        /// </summary>
        private List<MFPInfo> m_MFPInfoList;
        /// <summary>
        /// 検索情報。
        /// </summary>
        private SearchSetting m_SearchSetting;
        /// <summary>
        /// 複合機・プリンタ検索設定クラス
        /// </summary>
        private MFPSearchSetting m_MFPSearchSetting;
        /// <summary>
        /// ネットワーク検索管理クラス
        /// </summary>
        private SearchDeviceManager m_SearchDeviceMain;
        /// <summary>
        /// 終了時コールバックフラグ
        /// </summary>
        private bool m_FinishFLG;
        /// <summary>
        /// IPAddress
        /// </summary>
        private ArrayList m_IpAddress;
        /// <summary>
        /// MacAddress
        /// </summary>
        private ArrayList m_MacAddress;
        /// <summary>
        /// 画面ID
        /// </summary>
        private const string SCREEN_ID = "27";

        /// <summary>
        /// Set when the search settings no longer match those passed in: either the IP address or
        /// subnet mask was filled from the local machine on load, or the settings dialog returned
        /// OK. Read back through GetIsUpdate.
        /// </summary>
        private bool m_IsSrchSetUpdate = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgSearchResult;
        private System.Windows.Forms.Button btnSearchAgain;
        private System.Windows.Forms.Button btnSearchSetting;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegst;
        /// <summary>
        /// Six columns, filled by Search in this order: IP address, product name from the device
        /// description, sysName, SMB name, DNS name and registered device name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmIpAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSysName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSMBName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDNSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmRgstedDeviceName;

        /// <summary>
        /// frmMFPList クラスの新しいインスタンスを初期化します。
        /// </summary>
        public frmMFPList(MFPInfo mfpInfo, SearchSetting searchSetting, List<MFPInfo> MFPlist, MFPSearchSetting mfpSearchSetting)
        {
            //アイコン設定
            this.Icon = Properties.Resources.start;
            // Stores the caller's arguments; GetMFPInfo, GetSearchSetting and GetMFPInfoList hand
            // these fields back after the dialog closes.
            this.m_SearchSetting = searchSetting;
            this.m_MFPInfo = mfpInfo;
            this.m_MFPInfoList = MFPlist;
            this.m_SearchSetting = searchSetting;
            this.m_IsSrchSetUpdate = false;
            this.m_MFPSearchSetting = mfpSearchSetting;

            // Each form has its own manager, and the handler is attached before any search starts,
            // so events from the first SearchDevice call reach OnEventSearchDevice.
            this.m_SearchDeviceMain = new SearchDeviceManager();
            this.m_SearchDeviceMain.EventSearchDevice += new SearchDeviceEventHandler(OnEventSearchDevice);
            // Starts true so nothing is waiting; SearchDevice sets it false before each scan and
            // the end event sets it back to true.
            this.m_FinishFLG = true;
            // Parallel lists: index i in both refers to the same device, because
            // OnEventSearchDevice always adds to both together.
            this.m_IpAddress = new ArrayList();
            this.m_MacAddress = new ArrayList();

            // Controls are created last; the texts and the first search come later, in the Load
            // handler.
            this.InitializeComponent();
        }

        /// <summary>
        /// frmMFPList クラスのデストラクタです。
        /// </summary>
        ~frmMFPList()
        {
            // Detaches the handler that the constructor attached, when the form is finalized.
            this.m_SearchDeviceMain.EventSearchDevice -= new SearchDeviceEventHandler(OnEventSearchDevice);
        }

        #region イベントハンドラ

        /// <summary>
        /// フォームがロードされた時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMFPList_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Replaces the starred placeholder texts set by the designer with strings from the
                // resource manager.
                this.StrInit();

                //端末の一覧画面に引き渡す検索情報にIPアドレス、サブネットマスクが
                //設定されてないかチェック
                //なければ、自端末の値を設定
                if (string.IsNullOrEmpty(this.m_SearchSetting.IPAddress))
                {
                    // An empty IP address or mask would make IPAddress.Parse fail in
                    // SearchDevice's SNMP branch, so the local machine's values are used and the
                    // settings are marked as changed.
                    this.m_SearchSetting.IPAddress = IPAddressUtils.GetMyMachineIPAddress();
                    this.m_IsSrchSetUpdate = true;
                }
                if (string.IsNullOrEmpty(this.m_SearchSetting.SubnetMask))
                {
                    this.m_SearchSetting.SubnetMask = IPAddressUtils.GetMyMachineSubnetMask();
                    this.m_IsSrchSetUpdate = true;
                }

                // The first search runs synchronously inside Load, before the form is shown for
                // the first time.
                this.Search();

                // Column widths keep the designer's 125:110:110:110:110:135 shares of 700. At the
                // designer grid width of 703, nWidth is 700 and each column gets exactly its
                // designer width. Integer division truncates, so at width 603 the columns become
                // 107, 94, 94, 94, 94 and 115, which sum to 598.
                int nWidth = this.dgSearchResult.Width - 3;
                this.ClmIpAddress.Width = (125 * nWidth) / 700;
                this.ClmModelName.Width = (110 * nWidth) / 700;
                this.ClmSysName.Width = (110 * nWidth) / 700;
                this.ClmSMBName.Width = (110 * nWidth) / 700;
                this.ClmDNSName.Width = (110 * nWidth) / 700;
                this.ClmRgstedDeviceName.Width = (135 * nWidth) / 700;
            }
            catch (Exception ex)
            {
                // Failures are only logged; the dialog stays open with whatever rows were added
                // before the exception.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// [再検索]ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchAgain_Click(object sender, System.EventArgs e)
        {
            // Both shared lists must be emptied along with the grid. Search shows every entry in
            // them, and OnEventSearchDevice skips addresses already listed, so leftover entries
            // would come back as rows even for devices that no longer answer.
            this.dgSearchResult.Rows.Clear();
            this.m_IpAddress.Clear();
            this.m_MacAddress.Clear();

            this.Search();
        }

        /// <summary>
        /// [複合機検索設定]ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchSetting_Click(object sender, System.EventArgs e)
        {
            //複合機検索ダイアログを表示する
            frmMFPCondition dlg = new frmMFPCondition(this.m_SearchSetting, this.m_MFPSearchSetting);
            // Only OK replaces the settings. This handler does not rescan, so the new settings
            // take effect at the next Search.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.m_SearchSetting = dlg.GetScanSetting();
                this.m_IsSrchSetUpdate = true;
            }
        }

        /// <summary>
        /// [登録]ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegst_Click(object sender, System.EventArgs e)
        {
            // With no current row, the dialog still closes with OK and leaves m_MFPInfo unchanged.
            // The row index comes from the current cell, and the cells are read by column name.
            if (this.dgSearchResult.CurrentRow != null)
            {
                this.m_MFPInfo.MFPName = this.dgSearchResult.Rows[this.dgSearchResult.CurrentCell.RowIndex].Cells["ClmModelName"].Value.ToString();
                this.m_MFPInfo.IPAddress = this.dgSearchResult.Rows[this.dgSearchResult.CurrentCell.RowIndex].Cells["ClmIpAddress"].Value.ToString();
            }
            // OK tells the caller to read the selection through GetMFPInfo.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// [閉じる]ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel leaves m_MFPInfo untouched. Settings already changed by the settings dialog
            // are still returned by GetSearchSetting and flagged by GetIsUpdate.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 文字情報を設定します。
        /// </summary>
        private void StrInit()
        {
            this.Text = rm.GetString("STR28_FRM_1");
            this.btnSearchAgain.Text = rm.GetString("STR28_BTN_1");
            this.btnSearchSetting.Text = rm.GetString("STR28_BTN_2");
            this.btnRegst.Text = rm.GetString("STR28_BTN_3");
            this.btnCancel.Text = rm.GetString("STR28_BTN_4");
            // Headers are addressed by the column Name values set in InitializeComponent.
            this.dgSearchResult.Columns["ClmIpAddress"].HeaderText = rm.GetString("STR28_LSC_1");
            this.dgSearchResult.Columns["ClmModelName"].HeaderText = rm.GetString("STR28_LSC_2");
            this.dgSearchResult.Columns["ClmSysName"].HeaderText = rm.GetString("STR28_LSC_3");
            this.dgSearchResult.Columns["ClmSMBName"].HeaderText = rm.GetString("STR28_LSC_4");
            this.dgSearchResult.Columns["ClmDNSName"].HeaderText = rm.GetString("STR28_LSC_5");
            this.dgSearchResult.Columns["ClmRgstedDeviceName"].HeaderText = rm.GetString("STR28_LSC_6");
        }

        /// <summary>
        /// 検索
        /// </summary>
        private void Search()
        {
            //プログレスダイアログ作成
            ProgressDialog dlg = new ProgressDialog();
            // The progress dialog is shown modeless and owned by this form, so the polling loop in
            // SearchDevice can read its Canceled flag while the scan runs.
            dlg.Show(this);
            dlg.Message = rm.GetString("STR28_PRO_1");
            dlg.Cancel = true;
            dlg.CancelName = rm.GetString("STR28_BTN_5");

            try
            {
                // These receive the member lists from SearchDevice by reference, so after a scan
                // they are the same objects as m_IpAddress and m_MacAddress.
                ArrayList ipAddressList = new ArrayList();
                ArrayList macAddressList = new ArrayList();
                string sRgstName;

                PanelControlDataAccess panelData = InternalDataControlSingleton.GetInstance().PanelControlDataAccess;
                int v1Count = 0;

                // UPnP takes a single pass; otherwise a v1 pass and then a v3 pass add to the same
                // shared lists.
                if (this.m_MFPSearchSetting.IsUpnp)
                {// Upnpプロトコル受信情報設定
                    this.SearchDevice(this.m_SearchSetting, ref ipAddressList, ref macAddressList, dlg);
                }
                else
                {
                    // V1の検索
                    this.m_SearchSetting.IsVersion1 = true;
                    // v1Count records how many entries the v1 pass produced. Because
                    // OnEventSearchDevice drops repeated IPs, the v3 pass only appends devices
                    // that v1 missed. For example, if v1 finds A and B (v1Count 2) and v3 reports
                    // B and C, the lists become A, B, C.
                    this.SearchDevice(this.m_SearchSetting, ref ipAddressList, ref macAddressList, dlg);
                    v1Count = this.m_IpAddress.Count;
                    // Reset so the next SearchDevice call builds a v3 setting; the stored settings
                    // are also left at false after an SNMP search.
                    this.m_SearchSetting.IsVersion1 = false;

                    // 検索がキャンセルされていない場合、V3の検索
                    if (!dlg.Canceled)
                    {
                        this.SearchDevice(this.m_SearchSetting, ref ipAddressList, ref macAddressList, dlg);
                    }
                }

                // Index i addresses the same device in both lists, because the IP and MAC are
                // added together.
                for (int i = 0; i < ipAddressList.Count; i++)
                {
                    string sysName = "";
                    string smbName = "";
                    string dnsName = "";

                    //OIDからsysName、SMB名、DNS名の値を取得
                    SNMPObject objSysName = new SNMPObject("1.3.6.1.2.1.1.5.0");
                    SNMPObject objSSMBName = new SNMPObject("1.3.6.1.4.1.18334.1.1.2.1.5.10.1.1.4.1");
                    SNMPObject objDNSName = new SNMPObject("1.3.6.1.4.1.18334.1.1.2.1.5.7.1.1.1.12.1");
                    SNMPAgent snmpAgent = new SNMPAgent(ipAddressList[i].ToString(), this.m_SearchSetting.Community, this.m_SearchSetting.Community);
                    // Entries below v1Count answered the v1 scan and are queried with v1; the rest
                    // are queried with v3 and the settings' context name. In the example, A and B
                    // use getValueV1 and C uses getValueV3. After a UPnP pass v1Count is 0, so the
                    // stored IsVersion1 alone decides.
                    if (this.m_SearchSetting.IsVersion1 || i < v1Count)
                    {
                        //sysName
                        sysName = snmpAgent.getValueV1(objSysName, this.m_SearchSetting.PortNo);
                        //SMB名
                        smbName = snmpAgent.getValueV1(objSSMBName, this.m_SearchSetting.PortNo);
                        //DNS名
                        dnsName = snmpAgent.getValueV1(objDNSName, this.m_SearchSetting.PortNo);
                    }
                    else
                    {
                        //sysName
                        sysName = snmpAgent.getValueV3(objSysName, this.m_SearchSetting.PortNo, "initial", this.m_SearchSetting.ContextName);
                        //SMB名
                        smbName = snmpAgent.getValueV3(objSSMBName, this.m_SearchSetting.PortNo, "initial", this.m_SearchSetting.ContextName);
                        //DNS名
                        dnsName = snmpAgent.getValueV3(objDNSName, this.m_SearchSetting.PortNo, "initial", this.m_SearchSetting.ContextName);
                    }

                    //登録済み装置名
                    sRgstName = panelData.SelectMFPInfoMac(macAddressList[i].ToString()).MFPName;

                    //SortManagerApSetupライブラリのSetupMFPInfoクラスのインスタンスを生成し、
                    //GetDeviceDescription関数で複合機情報を取得
                    SetupMFPInfo setupMFPInfo = new SetupMFPInfo(ipAddressList[i].ToString(), macAddressList[i].ToString());
                    // GetDeviceDescription fills deviceDescription by reference. When its
                    // Configuration is null, the model column is left empty instead of reading a
                    // null member.
                    DeviceDescription deviceDescription = new DeviceDescription();
                    setupMFPInfo.GetDeviceDescription(ref deviceDescription);
                    string productName;
                    if (deviceDescription.Configuration != null)
                    {
                        productName = deviceDescription.Configuration.DeviceConfiguration.ProductName;
                    }
                    else
                    {
                        productName = "";
                    }
                    string openAPIVersion;
                    if (setupMFPInfo.OpenAPIVersion != null)
                    {
                        openAPIVersion = setupMFPInfo.OpenAPIVersion.ProtocolVersion.Major + "." + setupMFPInfo.OpenAPIVersion.ProtocolVersion.Minor;
                    }

                    //sysName、SMB名、DNS名が取得できない場合も、検索結果として出力
                    object[] items = {
                    ipAddressList[i].ToString(),
                    productName,
                    sysName,
                    smbName,
                    dnsName,
                    sRgstName
                    };
                    // Values follow the grid's column order, and a row is added even when the SNMP
                    // reads return nothing. An exception in any step ends the loop, and the rows
                    // added so far stay.
                    this.dgSearchResult.Rows.Add(items);
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            finally
            {
                // Runs on success, failure or cancel, so the progress dialog is closed in every
                // case and focus returns to this list.
                dlg.Close();

                this.Activate();
                this.BringToFront();
            }
        }

        /// <summary>
        /// イベント発生時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventSearchDevice(object sender, SearchDeviceEventArgs e)
        {
            try
            {
                // The end event releases the wait loop in SearchDevice, which polls m_FinishFLG.
                if (e.EndFlg == true)
                {// 装置検索終了
                    this.m_FinishFLG = true;
                    return;
                }
                // Duplicates are detected by IP only, so the first MAC seen for an address is
                // kept. This is what lets the v3 pass append only new devices.
                if (this.m_IpAddress.Contains(e.SearchDeviceInfo.IPAddress))
                {// 検索装置リストに取得済みの場合
                    return;
                }
                // IP and MAC are added one after the other to keep both lists index-aligned.
                this.m_IpAddress.Add(e.SearchDeviceInfo.IPAddress);
                this.m_MacAddress.Add(e.SearchDeviceInfo.MacAddress);
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        /// <param name="searchSetting"></param>
        /// <param name="ipAddress"></param>
        /// <param name="macAddress"></param>
        /// <param name="objProgressDialog"></param>
        protected void SearchDevice(SearchSetting searchSetting, ref ArrayList ipAddress, ref ArrayList macAddress, ProgressDialog objProgressDialog)
        {
            // Cleared before the scan starts, so the loop below waits for this scan's end event.
            this.m_FinishFLG = false;

            try
            {
                SearchDeviceSetting searchSettingInfo = new SearchDeviceSetting();
                if (this.m_MFPSearchSetting.IsUpnp)
                {// Upnpプロトコル受信情報設定
                    // The UPnP settings come entirely from m_MFPSearchSetting; the searchSetting
                    // argument is only used for SNMP.
                    searchSettingInfo.Protocol = (int)ProtocolType.UPNP;
                    searchSettingInfo.UpnpSetting = new UpnpSetting();
                    searchSettingInfo.UpnpSetting.IsSearchTargetDefault = this.m_MFPSearchSetting.IsSearchTargetDefault;
                    searchSettingInfo.UpnpSetting.SearchTarget = this.m_MFPSearchSetting.SearchTarget.Trim();
                    searchSettingInfo.UpnpSetting.Timeout = this.m_MFPSearchSetting.Timeout;
                    searchSettingInfo.UpnpSetting.Ttl = this.m_MFPSearchSetting.Ttl;
                    searchSettingInfo.UpnpSetting.IsIPv6 = this.m_MFPSearchSetting.IsUpnpIPv6;
                    searchSettingInfo.UpnpSetting.IsSiteLocal = this.m_MFPSearchSetting.IsUpnpSiteLocal;
                }
                else
                {// SNMPプロトコル受信情報設定
                    // IPAddress.Parse throws on an empty or malformed value. The catch below logs
                    // it, and this scan is skipped with the lists unchanged.
                    IPAddress ipAdd = IPAddress.Parse(searchSetting.IPAddress.Trim());
                    IPAddress subnetMask = IPAddress.Parse(searchSetting.SubnetMask.Trim());

                    byte[] ipAddBytes = ipAdd.GetAddressBytes();
                    byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

                    // The network and local broadcast addresses, derived from the IP and mask,
                    // bound the ping range; the broadcast address alone is the broadcast target.
                    IPAddress networkAddress = IPAddressUtils.MakeNetworkAddress(ipAddBytes, subnetMaskBytes);
                    IPAddress localBroadCastAddress = IPAddressUtils.MakeLocalBroadCastAddress(ipAddBytes, subnetMaskBytes);

                    searchSettingInfo.Protocol = (int)ProtocolType.SNMP;
                    searchSettingInfo.SnmpSetting = new SnmpSetting();
                    searchSettingInfo.SnmpSetting.Port = (ushort)searchSetting.PortNo;
                    searchSettingInfo.SnmpSetting.RetryCount = this.m_MFPSearchSetting.RetryCount;
                    searchSettingInfo.SnmpSetting.SessionTime = this.m_MFPSearchSetting.SessionTime;
                    // v1 uses the community string, and v3 uses the user name and context name;
                    // all are trimmed first.
                    if (searchSetting.IsVersion1)
                    {
                        searchSettingInfo.SnmpSetting.SnmpVerison = (int)SNMPVersion.Version1;
                        searchSettingInfo.SnmpSetting.Verison1Setting = new Verison1Setting();
                        searchSettingInfo.SnmpSetting.Verison1Setting.Community = searchSetting.Community.Trim();
                    }
                    else
                    {
                        searchSettingInfo.SnmpSetting.SnmpVerison = (int)SNMPVersion.Version3;
                        searchSettingInfo.SnmpSetting.Verison3Setting = new Verison3Setting();
                        searchSettingInfo.SnmpSetting.Verison3Setting.UserName = searchSetting.UserName.Trim();
                        searchSettingInfo.SnmpSetting.Verison3Setting.ContextName = searchSetting.ContextName.Trim();
                    }
                    if (this.m_MFPSearchSetting.IsBroadcastSearch)
                    {// ブロードキャスト設定
                        searchSettingInfo.SnmpSetting.SearchType = (int)SearchType.Broadcast;
                        searchSettingInfo.SnmpSetting.BroadcastSetting = new BroadcastSetting();
                        searchSettingInfo.SnmpSetting.BroadcastSetting.BroadCastTime = this.m_MFPSearchSetting.BroadCastTime;
                        // A single-entry list, so only this subnet's broadcast address is used.
                        searchSettingInfo.SnmpSetting.BroadcastSetting.BroadcastList = new string[1];
                        searchSettingInfo.SnmpSetting.BroadcastSetting.BroadcastList[0] = localBroadCastAddress.ToString();
                    }
                    else
                    {// 範囲指定設定
                        searchSettingInfo.SnmpSetting.SearchType = (int)SearchType.Ping;
                        searchSettingInfo.SnmpSetting.PingSetting = new PingSetting();

                        // The ping range runs from the network address to the subnet's broadcast
                        // address.
                        searchSettingInfo.SnmpSetting.PingSetting.StartIPAddress = networkAddress.ToString();
                        searchSettingInfo.SnmpSetting.PingSetting.EndIPAddress = localBroadCastAddress.ToString();
                    }
                }

                // 装置検索処理
                this.m_SearchDeviceMain.SearchDevice(searchSettingInfo);

                // timeoutTime counts consecutive one-second polls with no new address;
                // addressCount is the list size at the last change.
                int timeoutTime = 0;
                int addressCount = 0;
                // The loop ends on the end event, on a cancel, or after about twenty minutes
                // without a new address. It sleeps the calling thread for one second per pass.
                while (!this.m_FinishFLG)
                {// 検索終了まで監視
                    // キャンセルされたか確認
                    if (objProgressDialog.Canceled)
                    {
                        // After SearchCancel the loop exits at once, without waiting for the end
                        // event.
                        this.m_SearchDeviceMain.SearchCancel();
                        break;
                    }

                    // 1秒待機
                    Thread.Sleep(1000);

                    // 取得しているIPアドレスが変わったか確認
                    if (addressCount != this.m_IpAddress.Count)
                    {
                        // 取得しているIPアドレスが変わった場合、タイムアウトカウント初期化
                        timeoutTime = 0;
                        addressCount = this.m_IpAddress.Count;
                    }
                    else
                    {
                        // 取得しているIPアドレスが変わらなかった場合、カウントアップ
                        timeoutTime++;
                    }
                    if (this.m_MFPSearchSetting.IsUpnp)
                    {// Upnpプロトコルの場合
                        // Both protocols share the same limit. timeoutTime must reach 1201, just
                        // over 1200 seconds, counted since the last new address rather than since
                        // the start. For example, a device found at second 600 restarts the count.
                        if ((timeoutTime * 1000) > 1200000)
                        {// タイムアウトが[20分]を超えた場合
                            break;
                        }
                    }
                    else
                    {// SNMPプロトコルの場合
                        if ((timeoutTime * 1000) > 1200000)
                        {// タイムアウトが[20分]を超えた場合
                            break;
                        }
                    }
                }
                // The ref arguments are pointed at the member lists themselves, so the caller sees
                // everything accumulated by every pass so far. If an exception occurs first, the
                // arguments stay as they were passed.
                ipAddress = this.m_IpAddress;
                macAddress = this.m_MacAddress;
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 複合機情報を取得します。
        /// </summary>
        /// <returns>複合機情報</returns>
        public MFPInfo GetMFPInfo()
        {
            // The same object given to the constructor, updated by btnRegst_Click when a row was
            // current.
            return this.m_MFPInfo;
        }

        /// <summary>
        /// 検索条件を取得します。
        /// </summary>
        /// <returns>検索条件</returns>
        public SearchSetting GetSearchSetting()
        {
            // May be a different object than the one passed in, if the settings dialog returned
            // OK.
            return this.m_SearchSetting;
        }

        /// <summary>
        /// 検索条件が更新されているかを取得します。
        /// </summary>
        /// <returns>True：更新あり、False：更新なし</returns>
        public bool GetIsUpdate()
        {
            return this.m_IsSrchSetUpdate;
        }
        #endregion

        public List<MFPInfo> GetMFPInfoList()
        {
            // Returned as passed to the constructor; this form does not change it.
            return this.m_MFPInfoList;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on the Dispose path, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer layout. The starred texts are placeholders that StrInit replaces on load, and
        /// the column Name values are the keys that StrInit and btnRegst_Click look up, so renaming
        /// a column breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgSearchResult = new System.Windows.Forms.DataGridView();
            this.ClmIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSysName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSMBName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDNSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmRgstedDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearchAgain = new System.Windows.Forms.Button();
            this.btnSearchSetting = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegst = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchResult)).BeginInit();
            this.SuspendLayout();
            // 
            // dgSearchResult
            // 
            this.dgSearchResult.AllowUserToAddRows = false;
            this.dgSearchResult.AllowUserToDeleteRows = false;
            this.dgSearchResult.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgSearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmIpAddress,
            this.ClmModelName,
            this.ClmSysName,
            this.ClmSMBName,
            this.ClmDNSName,
            this.ClmRgstedDeviceName});
            this.dgSearchResult.Location = new System.Drawing.Point(12, 12);
            this.dgSearchResult.MultiSelect = false;
            this.dgSearchResult.Name = "dgSearchResult";
            this.dgSearchResult.ReadOnly = true;
            this.dgSearchResult.RowHeadersVisible = false;
            this.dgSearchResult.RowTemplate.Height = 21;
            this.dgSearchResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSearchResult.Size = new System.Drawing.Size(703, 226);
            this.dgSearchResult.StandardTab = true;
            this.dgSearchResult.TabIndex = 0;
            // 
            // ClmIpAddress
            // 
            this.ClmIpAddress.HeaderText = "*IPアドレス";
            this.ClmIpAddress.Name = "ClmIpAddress";
            this.ClmIpAddress.ReadOnly = true;
            this.ClmIpAddress.Width = 125;
            // 
            // ClmModelName
            // 
            this.ClmModelName.HeaderText = "*モデル名";
            this.ClmModelName.Name = "ClmModelName";
            this.ClmModelName.ReadOnly = true;
            this.ClmModelName.Width = 110;
            // 
            // ClmSysName
            // 
            this.ClmSysName.HeaderText = "*sysName";
            this.ClmSysName.Name = "ClmSysName";
            this.ClmSysName.ReadOnly = true;
            this.ClmSysName.Width = 110;
            // 
            // ClmSMBName
            // 
            this.ClmSMBName.HeaderText = "*SMB名";
            this.ClmSMBName.Name = "ClmSMBName";
            this.ClmSMBName.ReadOnly = true;
            this.ClmSMBName.Width = 110;
            // 
            // ClmDNSName
            // 
            this.ClmDNSName.HeaderText = "*DNS名";
            this.ClmDNSName.Name = "ClmDNSName";
            this.ClmDNSName.ReadOnly = true;
            this.ClmDNSName.Width = 110;
            // 
            // ClmRgstedDeviceName
            // 
            this.ClmRgstedDeviceName.HeaderText = "*登録済み装置名";
            this.ClmRgstedDeviceName.Name = "ClmRgstedDeviceName";
            this.ClmRgstedDeviceName.ReadOnly = true;
            this.ClmRgstedDeviceName.Width = 135;
            // 
            // btnSearchAgain
            // 
            this.btnSearchAgain.Location = new System.Drawing.Point(12, 244);
            this.btnSearchAgain.Name = "btnSearchAgain";
            this.btnSearchAgain.Size = new System.Drawing.Size(76, 23);
            this.btnSearchAgain.TabIndex = 1;
            this.btnSearchAgain.Text = "*再検索(&U)";
            this.btnSearchAgain.UseVisualStyleBackColor = true;
            this.btnSearchAgain.Click += new System.EventHandler(this.btnSearchAgain_Click);
            // 
            // btnSearchSetting
            // 
            this.btnSearchSetting.Location = new System.Drawing.Point(94, 244);
            this.btnSearchSetting.Name = "btnSearchSetting";
            this.btnSearchSetting.Size = new System.Drawing.Size(76, 23);
            this.btnSearchSetting.TabIndex = 2;
            this.btnSearchSetting.Text = "*検索設定(&S)";
            this.btnSearchSetting.UseVisualStyleBackColor = true;
            this.btnSearchSetting.Click += new System.EventHandler(this.btnSearchSetting_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(639, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegst
            // 
            this.btnRegst.Location = new System.Drawing.Point(557, 244);
            this.btnRegst.Name = "btnRegst";
            this.btnRegst.Size = new System.Drawing.Size(76, 23);
            this.btnRegst.TabIndex = 3;
            this.btnRegst.Text = "*登録(&R)";
            this.btnRegst.UseVisualStyleBackColor = true;
            this.btnRegst.Click += new System.EventHandler(this.btnRegst_Click);
            // 
            // frmMFPList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 279);
            this.Controls.Add(this.btnRegst);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSearchSetting);
            this.Controls.Add(this.btnSearchAgain);
            this.Controls.Add(this.dgSearchResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMFPList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*複合機検索結果";
            this.Load += new System.EventHandler(this.frmMFPList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchResult)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
