/*
 * Lets the user add, edit and delete the boxes of one MFP without writing that MFP's box list
 * itself. Each action builds a new list from m_MFPInfo.BOXList and hands it, with the old and new
 * box numbers, to the BOXInfoListUpdateEvent subscriber. The MFP must be set through SetMFPInfo
 * before New works. SetType and the list setters take effect on the next box shown, since
 * SetBOXInfo passes their current values to UserControlBoxDetail. The IsSortSet subscriber decides
 * which confirmation text a delete shows.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Control;
using SortManagerSetting.Forms.Common.Box;
using SortManagerSetting.UserControls.Custom;

namespace SortManagerSetting.UserControls.Detail
{
    // BOX情報リスト更新通知用イベント引数
    public class BOXInfoListEventArgs : EventArgs
    {
        public List<BOXInfo> InfoList;
        public int UpdateBoxNo;
        /// <summary>
        /// Box number before the change; equals UpdateBoxNo for a new box and for a delete.
        /// </summary>
        public int OriginalBoxNo;
        /// <summary>
        /// True only when an edit changed the box number.
        /// </summary>
        public bool IsUpdateBoxNo;
        public bool IsDeleteBox;
    }

    // BOXの振分先設定有無チェック用イベント引数
    public class IsSortSetBoxSettingEventArgs : EventArgs
    {
        public string DeviceID;
        public int BoxNo;
        public string FAXSenderID;
    }

    /// <summary>
    /// The box step of the box and FAX-TSI wizards: the selected box shown read-only in
    /// UserControlBoxDetail, with New, Edit and Delete through frmBoxDetail.
    /// </summary>
    public class UserControlBoxRegister : UserControl
    {
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        private EnumCheckFolderType m_Type;
        private BOXInfo m_BOXInfo;
        private MFPInfo m_MFPInfo;
        private List<MFPInfo> m_MFPInfoList;
        /// <summary>
        /// Taken back from frmBoxDetail after an edit that reports IsUpdate, then passed to the
        /// detail panel and the next dialog.
        /// </summary>
        private List<FAXTransferSortInfo> m_FAXTransferSortInfoList;
        private List<FAXSenderInfo> m_FAXSenderInfoList;

        public delegate void BOXInfoListUpdateEventHandler(object sender, BOXInfoListEventArgs e);
        public delegate bool IsSortSetBoxSettingHandler(object sender, IsSortSetBoxSettingEventArgs e);
        public delegate bool IsSavedBoxSettingHandler();

        public event BOXInfoListUpdateEventHandler BOXInfoListUpdateEvent;
        public event IsSortSetBoxSettingHandler IsSortSet;
        public event IsSavedBoxSettingHandler IsSavedBoxSetting;

        public Label lblCaption = new Label();
        public UserControlBoxDetail ucBoxDetail = new UserControlBoxDetail();
        public Button btnNew = new Button(), btnEdit = new Button(), btnDelete = new Button();

        public UserControlBoxRegister()
        {
            lblCaption.SetBounds(3, 3, 600, 20);
            ucBoxDetail.Location = new System.Drawing.Point(90, 26);
            Button[] buttons = { btnNew, btnEdit, btnDelete };
            string[] names = { "btnNew", "btnEdit", "btnDelete" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(6, 26 + i * 29, 75, 23);
                buttons[i].Name = names[i];
            }
            Controls.AddRange(new System.Windows.Forms.Control[] { lblCaption, ucBoxDetail, btnNew, btnEdit, btnDelete });
            btnNew.Click += delegate { EditBox(null); };
            btnEdit.Click += delegate { if (m_BOXInfo != null) EditBox(m_BOXInfo); };
            btnDelete.Click += btnDelete_Click;
            ChangeButtonEnabled();
        }

        public void InitStrings()
        {
            btnNew.Text = rm.GetString("STR107_BTN_1");
            btnEdit.Text = rm.GetString("STR107_BTN_2");
            btnDelete.Text = rm.GetString("STR107_BTN_3");
        }

        public void SetType(EnumCheckFolderType type) { m_Type = type; }
        public void SetMFPInfoList(List<MFPInfo> list) { m_MFPInfoList = list; }
        public void SetFAXTransferSortInfoList(List<FAXTransferSortInfo> list) { m_FAXTransferSortInfoList = list; }
        public void SetFAXSenderInfoList(List<FAXSenderInfo> list) { m_FAXSenderInfoList = list; }

        public void SetMFPInfo(MFPInfo info)
        {
            m_MFPInfo = info;
            // A new MFP drops the shown box, which disables Edit and Delete until a box is set
            // again.
            SetBOXInfo(null);
        }

        /// <summary>Shows the box read-only; null clears the panel.</summary>
        public void SetBOXInfo(BOXInfo info)
        {
            m_BOXInfo = info;
            ucBoxDetail.Visible = info != null;
            if (info != null)
            {
                ucBoxDetail.SetBOXInfo(info);
                ucBoxDetail.SetEnumCheckFolderType(m_Type);
                ucBoxDetail.SetFAXTransferSortInfoList(m_FAXTransferSortInfoList);
                ucBoxDetail.SetMFPInfo(m_MFPInfo);
                ucBoxDetail.SetMFPInfoList(m_MFPInfoList);
                ucBoxDetail.SetFAXSenderInfoList(m_FAXSenderInfoList);
                ucBoxDetail.SetReadOnly(true);
                // The panel gets its type, lists and MFP before BoxDetailInit and
                // RefreshBoxInfoData are called.
                ucBoxDetail.BoxDetailInit();
                ucBoxDetail.RefreshBoxInfoData();
            }
            ChangeButtonEnabled();
        }

        private void ChangeButtonEnabled()
        {
            btnNew.Enabled = m_MFPInfo != null;
            // New needs only an MFP; Edit and Delete also need a shown box, which btnDelete_Click
            // relies on when it reads both.
            btnEdit.Enabled = btnDelete.Enabled = m_MFPInfo != null && m_BOXInfo != null;
        }

        /// <summary>New (original null) or edit of a box of the MFP; the list goes to the wizard by the event.</summary>
        private void EditBox(BOXInfo original)
        {
            if (m_MFPInfo == null) return;
            // A copy of the box list, so the MFP's own list is unchanged until the subscriber
            // takes the new one.
            List<BOXInfo> list = new List<BOXInfo>(m_MFPInfo.BOXList);
            frmBoxDetail frm = original == null
                ? new frmBoxDetail(list, m_Type, m_MFPInfo, m_MFPInfoList, m_FAXTransferSortInfoList, m_FAXSenderInfoList)
                : new frmBoxDetail(original, list, m_Type, m_MFPInfo, m_MFPInfoList, m_FAXTransferSortInfoList, m_FAXSenderInfoList);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                BOXInfo box = frm.GetBOXInfo();
                // The original is found by IndexOf in the copied list; a new box, or an original
                // not found, is appended.
                int index = original == null ? -1 : list.IndexOf(original);
                if (index < 0) list.Add(box); else list[index] = box;
                if (frm.IsUpdate())
                {
                    m_FAXTransferSortInfoList = frm.GetFAXTransferSortInfoList();
                    m_FAXSenderInfoList = frm.GetFAXSenderInfoList();
                }
                // Editing box 3 into box 5 raises UpdateBoxNo 5, OriginalBoxNo 3 and IsUpdateBoxNo
                // true. A new box 4 raises 4 and 4 with IsUpdateBoxNo false.
                RaiseUpdate(list, box.BOXNo, original == null ? box.BOXNo : original.BOXNo, false);
                SetBOXInfo(box);
            }
            // Disposed here because ShowDialog does not dispose the form.
            frm.Dispose();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A box that sorting still uses asks first with the sort-set message.
            bool sortSet = IsSortSet != null && IsSortSet(this, new IsSortSetBoxSettingEventArgs() { DeviceID = m_MFPInfo.DeviceID, BoxNo = m_BOXInfo.BOXNo, FAXSenderID = m_BOXInfo.FAXSenderID });
            // Without an IsSortSet subscriber, the plain message 107/1 is asked; any answer but
            // Yes keeps the box.
            if (MessageControl.OutPutMessage(msg.GetMessage("107", sortSet ? 2 : 1)) != DialogResult.Yes) return;
            List<BOXInfo> list = new List<BOXInfo>(m_MFPInfo.BOXList);
            list.Remove(m_BOXInfo);
            // A delete reports the same number as both old and new, so IsUpdateBoxNo is false and
            // IsDeleteBox true.
            RaiseUpdate(list, m_BOXInfo.BOXNo, m_BOXInfo.BOXNo, true);
            SetBOXInfo(null);
        }

        private void RaiseUpdate(List<BOXInfo> list, int boxNo, int originalNo, bool delete)
        {
            if (BOXInfoListUpdateEvent != null)
            {
                // Nothing is raised without a subscriber, and then an edit or delete changes only
                // what the panel shows.
                BOXInfoListUpdateEvent(this, new BOXInfoListEventArgs() { InfoList = list, UpdateBoxNo = boxNo, OriginalBoxNo = originalNo, IsUpdateBoxNo = boxNo != originalNo, IsDeleteBox = delete });
            }
        }
    }
}
