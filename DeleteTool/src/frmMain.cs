/*
 * Runs the main window, which finds devices on the network and passes one chosen address to the AP
 * setting dialog. A search reads the current settings from the shared InternalDataControl instance
 * and starts one SearchDeviceManager search for each entry in the ping list. After starting each
 * search it blocks the UI thread, polling once a second until the manager raises an end event, the
 * progress dialog is cancelled, or no new device has arrived for a long time. Found devices arrive
 * through OnEventSearchDevice, which appends to two parallel member lists that Search then copies
 * into the grid. The AP setting button uses either the selected grid row or the four validated
 * address boxes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DeleteTool.Control;
using DeleteTool.Properties;
using System.Resources;
using System.Net.Sockets;

namespace DeleteTool
{
    /// <summary>
    /// Root Form
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Created once per form and reused by every search, so the event handler subscribed in the
        /// constructor receives results from all of them.
        /// </summary>
        private SearchDeviceManager m_SearchDeviceMain;
        /// <summary>
        /// Refreshed from the singleton at the start of each Search, so changes made in the search
        /// settings dialog take effect on the next search.
        /// </summary>
        private DRADEVIO.ApSetup.DataModels.MFPSearchSetting m_MFPSearchSetting;
        /// <summary>
        /// Cleared by SearchDevice before a search starts and set again by OnEventSearchDevice when
        /// an end event arrives; the wait loop in SearchDevice polls this field. It starts as true
        /// so nothing is pending before the first search.
        /// </summary>
        private bool m_FinishFLG;
        /// <summary>
        /// Parallel lists filled by OnEventSearchDevice, one entry each per found device, so index
        /// n in both lists describes the same device. Search clears them once per search, not once
        /// per ping range, so results from all ranges accumulate.
        /// </summary>
        private ArrayList m_IpAddress;
        private ArrayList m_MacAddress;

        /// <summary>
        /// Root Form Construct
        /// </summary>
        public frmMain()
        {
            // The handler is attached before InitializeComponent, so it is already in place before
            // any control exists and before the first search can start.
            m_SearchDeviceMain = new SearchDeviceManager();
            m_SearchDeviceMain.EventSearchDevice += new SearchDeviceEventHandler(OnEventSearchDevice);

            // Starts as true, meaning no search is pending.
            m_FinishFLG = true;
            m_IpAddress = new ArrayList();
            m_MacAddress = new ArrayList();

            InitializeComponent();
        }

        /// <summary>
        /// Root Form Destroy
        /// </summary>
        ~frmMain()
        {
            // Detaches the handler added in the constructor, so the manager no longer holds a
            // reference to this form's handler.
            m_SearchDeviceMain.EventSearchDevice -= new SearchDeviceEventHandler(OnEventSearchDevice);
        }

        /// <summary>
        /// Root Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            bool bflg = true;

            // Init is the whole of the load work; returning on false ends the handler either way.
            bflg = Init();
            if (bflg == false)
            {
                return;
            }
        }
               
        /// <summary>
        /// Initialize
        /// </summary>
        public bool Init()
        {
            bool bflg = true;

            // The singleton's Initialize runs on every load; Search later reads MFPSearchSetting
            // from this same instance.
            InternalDataControl objDataControl = InternalDataControlSingleton.GetInstance();

            objDataControl.Initialize();

            // The AP button and the direct-entry controls start disabled. The button is enabled
            // later either by a search that fills the grid or by checking the direct-entry box.
            btnAPSetting.Enabled = false;
            lblIPAddress.Enabled = false;
            txtAddress1.Enabled = false;
            txtAddress2.Enabled = false;
            txtAddress3.Enabled = false;
            txtAddress4.Enabled = false;

            return bflg;
        }        

        /// <summary>
        /// Search Setting OnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchSetting_Click(object sender, EventArgs e)
        {             
            // Only the dialog is shown here; the dialog result is not acted on, and the next
            // Search reads whatever settings the singleton then holds.
            frmSearchSetting objFrmSearchSetting = new frmSearchSetting();

            if (objFrmSearchSetting.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Search OnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Search runs synchronously on this thread, so the progress dialog stays open until
            // every ping range has finished. Any exception here is swallowed and the button state
            // is left unchanged.
            try
            {
                // Progress Dialog
                ProgressDialog objProgressDialog = new ProgressDialog();

                // Form1 and ProgressForm are Modal
                objProgressDialog.Show(this);

                // Title
                objProgressDialog.Title = "MFP検索";

                // Message
                objProgressDialog.Message = "MFPを検索中ですしばらくお待ちください。";

                // Cancel
                objProgressDialog.Cancel = true;

                //Search MFP
                Search(objProgressDialog);

                // The AP button then follows the grid, for example three found devices enable it
                // and zero disable it, whatever the direct-entry box shows.
                objProgressDialog.Close();

                if (lstMFPList.Rows.Count > 0)
                {
                    btnAPSetting.Enabled = true;
                }
                else
                {
                    btnAPSetting.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AP Setting OnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAPSetting_Click(object sender, EventArgs e)
        {
            // In direct-entry mode MAC keeps this initial value, because only the grid supplies a
            // MAC address.
            String IP = "";
            String MAC = "";

            if (ckbIPFunction.Checked)
            {
                if (!CheckIPAddress())
                {
                    return;
                }
                IP = txtAddress1.Text + "." + txtAddress2.Text + "." + txtAddress3.Text + "." + txtAddress4.Text;
            }
            else
            {
                // Reads the row under the grid's current cell by column names set in the designer.
                // MultiSelect is off and FullRowSelect is on, so one whole row is the selection.
                IP = lstMFPList.Rows[lstMFPList.CurrentRow.Index].Cells["IPAddress"].Value.ToString();
                MAC = lstMFPList.Rows[lstMFPList.CurrentRow.Index].Cells["MacAddress"].Value.ToString();
            }

            // Passes the address pair to the AP setting dialog; its result is not used here.
            frmAPSetting objFrmAPSetting = new frmAPSetting(IP, MAC);

            if (objFrmAPSetting.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Close OnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <param name="objProgressDialog"></param>
        private void Search(ProgressDialog objProgressDialog)
        {
            try
            {
                bool bFlg = false;
                int icountrow;

                ArrayList arrayIP = new ArrayList();
                ArrayList arrayMac = new ArrayList();
                ArrayList arrayIPv6 = new ArrayList();
                ArrayList arrayMacv6 = new ArrayList();

                // Settings are read once per search, so every ping range in this search uses the
                // same protocol and SNMP options.
                m_MFPSearchSetting =  InternalDataControlSingleton.GetInstance().MFPSearchSetting;

                // Clears the member lists and grid once per search so earlier results never mix
                // with this one.
                m_IpAddress.Clear();
                m_MacAddress.Clear();
                lstMFPList.Rows.Clear();

                // Runs one full search per ping-list entry, one after another. In the UPnP and
                // broadcast branches of SearchDevice the addresses are not used, yet each entry
                // still starts a search. The return value of each call is overwritten by the next
                // call.
                foreach (DRADEVIO.ApSetup.DataModels.PingInfo objping in m_MFPSearchSetting.PingList)
                {
                    bFlg = SearchDevice(m_MFPSearchSetting, objping.StartIP, objping.EndIP, ref arrayIP, ref arrayMac, objProgressDialog);
                }

                // After the loop, arrayIP and arrayMac point to the member lists assigned by
                // SearchDevice, holding every device from every range. With an empty ping list
                // they stay the empty lists created above and no rows are added.
                icountrow = 0;
                while (arrayIP.Count > icountrow)
                {
                    // The two lists grow together in OnEventSearchDevice, so the same index in
                    // each gives the IP and MAC of one device.
                    lstMFPList.Rows.Add(arrayIP[icountrow].ToString(), arrayMac[icountrow].ToString());
                    icountrow++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Device AP OnEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEventSearchDevice(object sender, SearchDeviceEventArgs e)
        {
            try
            {
                // An end event only sets the flag that stops the SearchDevice wait loop; any other
                // event carries one found device.
                if (e.EndFlg)
                {
                    m_FinishFLG = true;
                }
                else
                {
                    // Each non-end event adds to both lists, which keeps them index-aligned. The
                    // wait loop notices the growth through m_IpAddress.Count.
                    m_IpAddress.Add(e.SearchDeviceInfo.IPAddress);
                    m_MacAddress.Add(e.SearchDeviceInfo.MacAddress);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Search Device
        /// </summary>
        /// <param name="searchSetting"></param>
        /// <param name="startIP"></param>
        /// <param name="endIP"></param>
        /// <param name="ipAddress"></param>
        /// <param name="macAddress"></param>
        /// <param name="objProgressDialog"></param>
        /// <returns></returns>
        public bool SearchDevice(DRADEVIO.ApSetup.DataModels.MFPSearchSetting searchSetting, string startIP, string endIP, ref ArrayList ipAddress, ref ArrayList macAddress, ProgressDialog objProgressDialog)
        {
            // Cleared before the search is started, so an end event raised during the search is
            // not lost by a later reset.
            m_FinishFLG = false;

            try
            {
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.SearchDeviceSetting objSearchDeviceSetting = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.SearchDeviceSetting();

                // The UPnP branch copies the UPnP fields only; the SNMP branch copies port, retry
                // and session settings and then picks a version and a search type.
                if (searchSetting.IsUpnp)
                {
                    objSearchDeviceSetting.Protocol = 1;
                    objSearchDeviceSetting.UpnpSetting = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.UpnpSetting();
                    objSearchDeviceSetting.UpnpSetting.IsSearchTargetDefault = searchSetting.IsSearchTargetDefault;
                    objSearchDeviceSetting.UpnpSetting.SearchTarget = searchSetting.SearchTarget.Trim();
                    objSearchDeviceSetting.UpnpSetting.Timeout = searchSetting.Timeout;
                    objSearchDeviceSetting.UpnpSetting.Ttl = searchSetting.Ttl;
                    objSearchDeviceSetting.UpnpSetting.IsIPv6 = searchSetting.IsUpnpIPv6;
                    objSearchDeviceSetting.UpnpSetting.IsSiteLocal = searchSetting.IsUpnpSiteLocal;
                }
                else
                {
                    objSearchDeviceSetting.Protocol = 2;

                    objSearchDeviceSetting.SnmpSetting = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.SnmpSetting();
                    objSearchDeviceSetting.SnmpSetting.Port = searchSetting.Port;
                    objSearchDeviceSetting.SnmpSetting.RetryCount = searchSetting.RetryCount;
                    objSearchDeviceSetting.SnmpSetting.SessionTime = searchSetting.SessionTime;

                    // The version-1 branch sends the community string, and the other branch sends
                    // the user and context names. All strings are trimmed before they are handed
                    // to the SDK.
                    if (searchSetting.IsVerison1)
                    {
                        objSearchDeviceSetting.SnmpSetting.SnmpVerison = 1;
                        objSearchDeviceSetting.SnmpSetting.Verison1Setting = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.Verison1Setting();
                        objSearchDeviceSetting.SnmpSetting.Verison1Setting.Community = searchSetting.Community.Trim();
                    }
                    else
                    {
                        objSearchDeviceSetting.SnmpSetting.SnmpVerison = 2;
                        objSearchDeviceSetting.SnmpSetting.Verison3Setting = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.Verison3Setting();
                        objSearchDeviceSetting.SnmpSetting.Verison3Setting.UserName = searchSetting.UserName.Trim();
                        objSearchDeviceSetting.SnmpSetting.Verison3Setting.ContextName = searchSetting.ContextName.Trim();
                    }

                    // Broadcast search uses the broadcast list from the settings, so startIP and
                    // endIP are ignored in that case.
                    if (searchSetting.IsBroadcastSearch)
                    {
                        objSearchDeviceSetting.SnmpSetting.SearchType = 1;
                        objSearchDeviceSetting.SnmpSetting.BroadcastSetting = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.BroadcastSetting();
                        objSearchDeviceSetting.SnmpSetting.BroadcastSetting.BroadCastTime = searchSetting.BroadCastTime;
                        objSearchDeviceSetting.SnmpSetting.BroadcastSetting.BroadcastList = searchSetting.BroadCastList;
                    }
                    else
                    {
                        // The family of startIP picks the ping mode: an IPv6 start address
                        // searches that single address and ignores endIP, while an IPv4 start
                        // address searches the startIP to endIP range. If startIP cannot be
                        // parsed, the exception goes to the catch below and the method returns
                        // false.
                        if (System.Net.IPAddress.Parse(startIP.Trim()).AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            objSearchDeviceSetting.SnmpSetting.SearchType = 3;
                            objSearchDeviceSetting.SnmpSetting.PingSettingIPv6 = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.PingSettingIPv6();
                            objSearchDeviceSetting.SnmpSetting.PingSettingIPv6.IPAddress = startIP.Trim();
                        }
                        else
                        { 
                            objSearchDeviceSetting.SnmpSetting.SearchType = 2;
                            objSearchDeviceSetting.SnmpSetting.PingSetting = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS.PingSetting();
                            objSearchDeviceSetting.SnmpSetting.PingSetting.StartIPAddress = startIP.Trim();
                            objSearchDeviceSetting.SnmpSetting.PingSetting.EndIPAddress = endIP.Trim();
                        }
                    }
                }
                // Starts the search, then waits in this method; results come back through
                // OnEventSearchDevice.
                m_SearchDeviceMain.SearchDevice(objSearchDeviceSetting);
                int i = 0;
                int iOldCount = 0;   
                // Exits when the end event sets m_FinishFLG, when the progress dialog reports a
                // cancel, or on the idle timeout below.
                while (m_FinishFLG == false)
                {
                    // A cancel is checked before each sleep, so it takes effect within about one
                    // second. After SearchCancel the loop stops without waiting for an end event.
                    if (objProgressDialog.Canceled)
                    {
                        m_SearchDeviceMain.SearchCancel();
                        break;
                    }

                    // Sleeping on the UI thread keeps the form from redrawing or taking input
                    // until the loop ends; only the progress dialog's Canceled flag is consulted.
                    System.Threading.Thread.Sleep(1000);

                    // i counts consecutive one-second polls with no new device, and it resets to 0
                    // whenever the list grows.
                    if (iOldCount != m_IpAddress.Count)
                    {
                        i = 0;
                        iOldCount = m_IpAddress.Count;
                    }
                    else
                    {
                        i = i + 1;
                    }
                    // Both branches use the same limit: i * 1000 > 1200000 first holds at i =
                    // 1201, so the loop gives up after roughly 20 minutes without a new device.
                    if (searchSetting.IsUpnp)
                    {
                        if (i * 1000 > 1200000)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (i * 1000 > 1200000)
                        {
                            break;
                        }
                    }
                }
                // Hands the caller the member lists themselves, which still hold the results of
                // earlier ranges in the same search.
                ipAddress = m_IpAddress;
                macAddress = m_MacAddress;

                return true;
            }
            catch
            {
                // Any failure, including a bad start address, ends this range with false; results
                // already collected in the member lists are kept.
                return false;
            }
        }

        /// <summary>
        /// IP Address Function OnCheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbIPFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables direct entry and the AP button at once, even when the grid
            // is empty.
            if (ckbIPFunction.Checked)
            {
                lblIPAddress.Enabled = true;
                txtAddress1.Enabled = true;
                txtAddress2.Enabled = true;
                txtAddress3.Enabled = true;
                txtAddress4.Enabled = true;
                btnAPSetting.Enabled = true;
            }
            else
            {
                lblIPAddress.Enabled = false;
                txtAddress1.Enabled = false;
                txtAddress2.Enabled = false;
                txtAddress3.Enabled = false;
                txtAddress4.Enabled = false;
                // Unchecking the box lets the grid decide the button state again: any row enables
                // it and an empty grid disables it.
                if (lstMFPList.Rows.Count > 0)
                {
                    btnAPSetting.Enabled = true;
                }
                else
                {
                    btnAPSetting.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Check IPAddress
        /// </summary>
        private bool CheckIPAddress()
        {
            // Empty boxes are tested first because converting an empty string would throw. Every
            // empty box is marked red before a single message is shown.
            if ((txtAddress1.Text == "")
                || (txtAddress2.Text == "")
                || (txtAddress3.Text == "")
                || (txtAddress4.Text == ""))
            {
                if (txtAddress1.Text == "")
                {
                    txtAddress1.BackColor = Color.Red;
                }
                if (txtAddress2.Text == "")
                {
                    txtAddress2.BackColor = Color.Red;
                }
                if (txtAddress3.Text == "")
                {
                    txtAddress3.BackColor = Color.Red;
                }
                if (txtAddress4.Text == "")
                {
                    txtAddress4.BackColor = Color.Red;
                }

                MessageBox.Show("IPアドレスが正しくありません。");
                return false;
            }
            else
            {
                // Each box holds at most three digits (MaxLength and the KeyPress filters), so the
                // value is at most 999 and fits in Int16. For example "300" in the fourth box
                // turns that box red and the method returns false.
                if ((Convert.ToInt16(txtAddress1.Text) > 255)
                    || (Convert.ToInt16(txtAddress2.Text) > 255)
                    || (Convert.ToInt16(txtAddress3.Text) > 255)
                    || (Convert.ToInt16(txtAddress4.Text) > 255))
                {
                    if (Convert.ToInt16(txtAddress1.Text) > 255)
                    {
                        txtAddress1.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtAddress2.Text) > 255)
                    {
                        txtAddress2.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtAddress3.Text) > 255)
                    {
                        txtAddress3.BackColor = Color.Red;
                    }
                    if (Convert.ToInt16(txtAddress4.Text) > 255)
                    {
                        txtAddress4.BackColor = Color.Red;
                    }

                    MessageBox.Show("IPアドレスが正しくありません。");
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Handle Event KeyPress
        /// </summary>
        private void txtAddress1_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region KeyCode
            // 0 - 9
            // 48 - 57
            // ENTER
            // 13 
            // backspace
            // 8
            // Left Mouse-button
            // 1 
            // Shift 16 
            // Ctrl 17 
            // Alt 18 
            // ESC 
            // 27 
            // Tab 
            // 9 
            // Caps Lock 
            // 20 
            // Delete 
            // 46 

            // → 
            // 39 
            // ← 
            // 37 
            // ↑ 
            // 38 
            // ↓ 
            // 40 

            // ' 
            // 222 
            // "; 
            // 186 
            // . 
            // 190 
            // /? 
            // 191 
            // ] 
            // 221 
            // [ 
            // 219 
            // \\ 
            // 226 
            // -_ 
            // 189 
            // = + 
            // 187 
            #endregion

            if (!((e.KeyChar >= 48 && e.KeyChar <= 57)
                || (e.KeyChar == 8)))
            {
                // Marking the key handled drops it, so only characters 48 to 57 (the digits 0 to
                // 9) and 8 (backspace) reach the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handle Event KeyPress
        /// </summary>
        private void txtAddress2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as the first box, so every octet box accepts only digits and backspace.
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57)
                || (e.KeyChar == 8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handle Event KeyPress
        /// </summary>
        private void txtAddress3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57)
                || (e.KeyChar == 8)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handle Event KeyPress
        /// </summary>
        private void txtAddress4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57)
                || (e.KeyChar == 8)))
            {
                e.Handled = true;
            }
        }
    }
}
