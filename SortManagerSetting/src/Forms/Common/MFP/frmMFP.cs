/*
 * Edits one MFP entry on a working object while the caller's list stays untouched. The constructor
 * copies the list and works on the object DeepCopy returns. btnSearch may swap that object for the
 * one frmMFPList picks. btnOK_Click checks the fields, asks the device for its MAC address, and
 * only then puts the entry into the copied list. The caller reads the result afterward through
 * GetInfoList, GetUpdateList, GetSearchSetting and IsUpdate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.MFPSpec;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortManagerApSetup.DataModels;
using SortManagerSetting.Control;
using SortManagerSetting.Utility;
using SortManagerSetting.Definition;

namespace SortManagerSetting.Forms.Common.MFP
{
    /// <summary>
    /// One MFP's entry: name, IP address (typed, or picked by the search of frmMFPList) and the
    /// administrator password; OK reads the device's MAC address (IPAddressUtils.GetMfpMacAddress)
    /// and puts the entry into a copy of the list. The model (MFPSpec.xml) gives MFPSpecKey.
    /// </summary>
    public class frmMFP : Form
    {
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        private MFPInfo m_MFPInfo;
        /// <summary>
        /// The entry as passed in; this form only compares it by reference, to skip it in the
        /// duplicate check and to find the slot to replace.
        /// </summary>
        private MFPInfo m_Original;
        private List<MFPInfo> m_MFPInfoList;
        private SearchSetting m_SearchSetting;
        private MFPSearchSetting m_MFPSearchSetting;
        private EnumCheckFolderType m_Type;
        private bool m_IsUpdate;
        /// <summary>
        /// Collects the DeviceID of the entry saved by OK; stays empty when the dialog is
        /// cancelled.
        /// </summary>
        private List<string> m_UpdateList = new List<string>();

        public TextBox txtMFPName = new TextBox(), txtIPAddress = new TextBox(), txtAdminPass = new TextBox();
        public ComboBox cmbMFPType = new ComboBox();
        public Button btnSearch = new Button(), btnOK = new Button(), btnCancel = new Button();

        public frmMFP(MFPInfo info, List<MFPInfo> list, SearchSetting searchSetting, EnumCheckFolderType type, List<UseButton> useButtonList, MFPSearchSetting mfpSearchSetting)
        {
            m_Original = info;
            m_MFPInfo = (MFPInfo)InternalDataControlSingleton.GetInstance().DeepCopy(info);
            // A new list of the same entries: adds and replacements land here, not in the caller's
            // list. A null list starts empty.
            m_MFPInfoList = new List<MFPInfo>(list ?? new List<MFPInfo>());
            m_SearchSetting = searchSetting;
            m_MFPSearchSetting = mfpSearchSetting;
            m_Type = type;
            Icon = Properties.Resources.start;
            Text = rm.GetString("STR28_FRM_1");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 180);
            string[] labels = { "MFP", "IP", "Password", rm.GetString("STR102_LBL_10") };
            TextBox[] boxes = { txtMFPName, txtIPAddress, txtAdminPass };
            string[] names = { "txtMFPName", "txtIPAddress", "txtAdminPass" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label() { Text = labels[i], Left = 10, Top = 13 + i * 30, Width = 80 });
                boxes[i].SetBounds(95, 10 + i * 30, 220, 20);
                boxes[i].Name = names[i];
                Controls.Add(boxes[i]);
            }
            txtAdminPass.UseSystemPasswordChar = true;
            Controls.Add(new Label() { Text = labels[3], Left = 10, Top = 103, Width = 80 });
            cmbMFPType.SetBounds(95, 100, 220, 20);
            cmbMFPType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMFPType.DisplayMember = "SelectName";
            Controls.Add(cmbMFPType);
            foreach (MFPSpecInfo spec in InternalDataControlSingleton.GetInstance().MFPSpecDataAccess.MFPSpec.MFPSpecList)
            {
                cmbMFPType.Items.Add(spec);
                // The first spec is picked as a fallback, and a later one with the stored key
                // replaces it. With keys A, B, C and stored key B, the selection ends on B; with
                // an unknown key it stays on A.
                if (spec.Key == m_MFPInfo.MFPSpecKey || cmbMFPType.SelectedIndex < 0) cmbMFPType.SelectedItem = spec;
            }
            txtMFPName.Text = m_MFPInfo.MFPName;
            txtIPAddress.Text = m_MFPInfo.IPAddress;
            txtAdminPass.Text = m_MFPInfo.AdminPass;
            btnSearch.SetBounds(325, 38, 85, 23);
            btnSearch.Text = rm.GetString("STR28_BTN_2");
            btnOK.SetBounds(230, 145, 85, 23);
            btnOK.Text = rm.GetString("STR28_BTN_3");
            btnCancel.SetBounds(325, 145, 85, 23);
            btnCancel.Text = rm.GetString("STR28_BTN_4");
            btnSearch.Name = "btnSearch"; btnOK.Name = "btnOK"; btnCancel.Name = "btnCancel";
            Controls.AddRange(new System.Windows.Forms.Control[] { btnSearch, btnOK, btnCancel });
            btnSearch.Click += btnSearch_Click;
            btnOK.Click += btnOK_Click;
            btnCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmMFPList frm = new frmMFPList(m_MFPInfo, m_SearchSetting, m_MFPInfoList, m_MFPSearchSetting);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                m_MFPInfo = frm.GetMFPInfo();
                txtMFPName.Text = m_MFPInfo.MFPName;
                txtIPAddress.Text = m_MFPInfo.IPAddress;
            }
            // Search settings changed inside frmMFPList are kept even when that dialog was
            // cancelled.
            if (frm.GetIsUpdate())
            {
                m_SearchSetting = frm.GetSearchSetting();
                m_IsUpdate = true;
            }
            // ShowDialog leaves the form undisposed, so it is disposed here after its getters have
            // been read.
            frm.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtMFPName.Text.Trim();
            string ip = txtIPAddress.Text.Trim();
            System.Net.IPAddress address;
            // The name must be non-blank and the trimmed IP text must parse as an IP address;
            // otherwise message 102/2 shows and the dialog stays open.
            if (name == "" || !System.Net.IPAddress.TryParse(ip, out address))
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 2));
                return;
            }
            foreach (MFPInfo other in m_MFPInfoList)
            {
                // Names and IPs are matched exactly. An edit may keep its own values, but any
                // other entry with the same name or the same IP stops the save with message
                // 102/43.
                if (other != m_Original && (other.MFPName == name || other.IPAddress == ip))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("102", 43));
                    return;
                }
            }
            m_MFPInfo.MFPName = name;
            m_MFPInfo.IPAddress = ip;
            m_MFPInfo.AdminPass = txtAdminPass.Text;
            m_MFPInfo.Type = (int)m_Type;
            if (cmbMFPType.SelectedItem != null) m_MFPInfo.MFPSpecKey = ((MFPSpecInfo)cmbMFPType.SelectedItem).Key;
            // The device gives the MAC address, the key the services find the MFP by.
            bool isGetMfpData = false;
            var apInfo = InternalDataControlSingleton.GetInstance().APDataAccess.GetAPInfo(ConstDefinitions.APID) ?? new DRADEVIO.SortDataModels.AP.APInfo();
            // The fields are written first because the lookup takes the entry and returns the
            // object that replaces m_MFPInfo. An absent AP record is passed as an empty APInfo.
            m_MFPInfo = IPAddressUtils.GetMfpMacAddress(m_MFPInfo, apInfo, ref isGetMfpData);
            // When no device data came back, message 102/7 shows and nothing goes into the list,
            // though the working entry already holds the typed fields.
            if (!isGetMfpData)
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 7));
                return;
            }
            // An entry without a DeviceID takes its MAC address as the DeviceID.
            if (string.IsNullOrEmpty(m_MFPInfo.DeviceID)) m_MFPInfo.DeviceID = m_MFPInfo.MACAddress;
            int index = m_MFPInfoList.IndexOf(m_Original);
            // The edited entry takes the original's slot; a new entry, or one not found in the
            // list, is appended.
            if (index < 0) m_MFPInfoList.Add(m_MFPInfo); else m_MFPInfoList[index] = m_MFPInfo;
            m_UpdateList.Add(m_MFPInfo.DeviceID);
            DialogResult = DialogResult.OK;
            Close();
        }

        public List<MFPInfo> GetInfoList() { return m_MFPInfoList; }
        public SearchSetting GetSearchSetting() { return m_SearchSetting; }
        public List<string> GetUpdateList() { return m_UpdateList; }
        public bool IsUpdate() { return m_IsUpdate; }
    }
}
