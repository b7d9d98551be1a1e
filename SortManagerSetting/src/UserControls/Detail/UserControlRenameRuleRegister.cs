/*
 * Shows the rename rules of one EnumRenameType and edits them inside the lists the caller passed
 * in. SetRenameList and SetRenameRelationList keep those references, and every New, Edit and
 * Delete adds to, replaces in or removes from the same lists. A relation belongs to the rule whose
 * ID equals its ReNameFileID, and EditRule leaves one relation per ID. After a change,
 * UpdateRenameRuleEvent reports it. Add and Undo only raise events, and the CanDeleteRenameRule
 * handler may refuse a delete. Type is read each time the list is filled, so a Type set after
 * SetRenameList shows only at the next refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.ReName;
using SortManagerSetting.Control;
using SortManagerSetting.Forms.Common.Rename;

namespace SortManagerSetting.UserControls.Detail
{
    // ファイル名変更ルール追加通知用イベント引数
    public class RenameRuleAddEventArgs : EventArgs
    {
        public ReNameList RenameRule;
        public RenameRelation Relation;
    }

    // ファイル名変更ルール更新通知用イベント引数 (OriginalRenameRule is null on New and Delete)
    public class UpdateRenameRuleEventArgs : EventArgs
    {
        public ReNameList OriginalRenameRule;
        public RenameRelation RenameRelation;
        public List<ReNameList> RenameRuleList;
    }

    // ファイル名変更ルール削除許可チェック用イベント引数
    public class RenameRuleDeleteEventArgs : EventArgs
    {
        public ReNameList RenameRule;
    }

    /// <summary>
    /// The rename step of the wizards: the rule list with New, Edit, Delete (through frmRename),
    /// Add (assign the selected rule) and Undo, like UserControlSortRegister for sort destinations.
    /// </summary>
    public class UserControlRenameRuleRegister : UserControl
    {
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        private List<ReNameList> m_RenameList = new List<ReNameList>();
        private List<RenameRelation> m_RelationList = new List<RenameRelation>();

        public delegate void RenameRuleAddEventHandler(object sender, RenameRuleAddEventArgs e);
        public delegate void UpdateRenameRuleEventHandler(object sender, UpdateRenameRuleEventArgs e);
        public delegate bool RenameRuleDeleteEventHandler(object sender, RenameRuleDeleteEventArgs e);
        public delegate void RenameRuleUndoEventHandler(object sender, EventArgs e);
        public delegate void CheckValidEventHandler(object sender, bool check);

        public event RenameRuleAddEventHandler RenameRuleAddEvent;
        public event UpdateRenameRuleEventHandler UpdateRenameRuleEvent;
        public event RenameRuleDeleteEventHandler CanDeleteRenameRule;
        public event RenameRuleUndoEventHandler RenameRuleUndoEvent;
        public event CheckValidEventHandler ChangedCheckValied;

        public Label lblCaption = new Label();
        public CheckBox chkEnabled = new CheckBox();
        public DataGridView lstRename = new DataGridView();
        public Button btnNew = new Button(), btnEdit = new Button(), btnDelete = new Button(), btnAdd = new Button(), btnUndo = new Button();

        /// <summary>
        /// Rule type whose rules are listed; compared with each rule's ReNameType as an int.
        /// </summary>
        public EnumRenameType Type { get; set; }

        public UserControlRenameRuleRegister()
        {
            lblCaption.SetBounds(3, 3, 600, 20);
            chkEnabled.SetBounds(3, 26, 400, 20);
            lstRename.SetBounds(90, 52, 540, 240);
            lstRename.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstRename.AllowUserToAddRows = false;
            lstRename.ReadOnly = true;
            lstRename.MultiSelect = false;
            lstRename.RowHeadersVisible = false;
            lstRename.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            lstRename.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstRename.Columns.Add("lscName", "");
            Button[] buttons = { btnNew, btnEdit, btnDelete, btnAdd, btnUndo };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(6, 52 + i * 29, 75, 23);
                buttons[i].Name = new[] { "btnNew", "btnEdit", "btnDelete", "btnAdd", "btnUndo" }[i];
            }
            Controls.AddRange(new System.Windows.Forms.Control[] { lblCaption, chkEnabled, lstRename, btnNew, btnEdit, btnDelete, btnAdd, btnUndo });
            chkEnabled.CheckedChanged += delegate
            {
                ChangeButtonEnabled();
                if (ChangedCheckValied != null) ChangedCheckValied(this, chkEnabled.Checked);
            };
            btnNew.Click += delegate { EditRule(-1); };
            btnEdit.Click += delegate { if (SelectedIndex() >= 0) EditRule(SelectedIndex()); };
            // RowIndex is -1 for the header row, which opens nothing.
            lstRename.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) EditRule(e.RowIndex); };
            btnDelete.Click += btnDelete_Click;
            btnAdd.Click += btnAdd_Click;
            // Undo only raises the event; the lists here stay as they are.
            btnUndo.Click += delegate { if (RenameRuleUndoEvent != null) RenameRuleUndoEvent(this, EventArgs.Empty); };
        }

        public void InitStrings()
        {
            // ファイル名変更ルール
            chkEnabled.Text = rm.GetString("STR20_RDB_3");
            lstRename.Columns[0].HeaderText = rm.GetString("STR20_RDB_3");
            btnNew.Text = rm.GetString("STR107_BTN_1");
            btnEdit.Text = rm.GetString("STR107_BTN_2");
            btnDelete.Text = rm.GetString("STR107_BTN_3");
            btnAdd.Text = rm.GetString("STR107_BTN_4");
            btnUndo.Text = rm.GetString("STR107_BTN_5");
        }

        /// <summary>The caller's lists are kept, not copied, like SetSortList.</summary>
        public void SetRenameList(List<ReNameList> value)
        {
            m_RenameList = value ?? new List<ReNameList>();
            RefreshList(null);
        }

        public void SetRenameRelationList(List<RenameRelation> value)
        {
            m_RelationList = value ?? new List<RenameRelation>();
        }

        private int SelectedIndex()
        {
            // With no row selected the result is -1, which each handler treats as nothing to do.
            return lstRename.SelectedRows.Count == 0 ? -1 : lstRename.SelectedRows[0].Index;
        }

        private void RefreshList(int? index)
        {
            // The wizards still report selections while the form is disposed.
            if (lstRename.Columns.Count == 0) return;
            lstRename.Rows.Clear();
            foreach (ReNameList info in m_RenameList)
            {
                // Only the rules of this wizard's type are listed; the row's Tag is the rule.
                if (info.ReNameType != (int)Type) continue;
                // Row numbers therefore differ from list positions. With rules A (type 1), B (type
                // 2) and C (type 1) and Type 1, the rows are A and C, so row 1 holds C at list
                // position 2. That is why rows are read back through Tag.
                int row = lstRename.Rows.Add(info.ReName);
                lstRename.Rows[row].Tag = info;
            }
            // An index past the last row selects nothing, e.g. after a new rule of another type.
            if (index != null && index < lstRename.Rows.Count) lstRename.Rows[(int)index].Selected = true;
            ChangeButtonEnabled();
        }

        private void ChangeButtonEnabled()
        {
            bool enabled = chkEnabled.Checked;
            bool any = lstRename.Rows.Count > 0;
            lstRename.Enabled = btnNew.Enabled = btnUndo.Enabled = enabled;
            // An unchecked box disables the grid and every button; Edit, Delete and Add also need
            // at least one row.
            btnEdit.Enabled = btnDelete.Enabled = btnAdd.Enabled = enabled && any;
        }

        private RenameRelation SelectRelation(string id)
        {
            foreach (RenameRelation relation in m_RelationList)
            {
                if (relation.ReNameFileID == id) return relation;
            }
            // A rule without a relation gets a new one with its ID, which is not added to
            // m_RelationList here.
            return new RenameRelation() { ReNameFileID = id };
        }

        /// <summary>New (index -1) or edit of a rule through frmRename; the relation list follows.</summary>
        private void EditRule(int index)
        {
            ReNameList original = index < 0 ? null : (ReNameList)lstRename.Rows[index].Tag;
            frmRename frm = original == null
                ? new frmRename(m_RenameList, m_RelationList, Type)
                : new frmRename(original, m_RenameList, SelectRelation(original.ID), m_RelationList, Type);
            // The result is also taken when the dialog was not confirmed but reports
            // IsFolderRuleUpdate.
            if (frm.ShowDialog() == DialogResult.OK || frm.IsFolderRuleUpdate())
            {
                ReNameList rule = frm.GetRenameInfo();
                RenameRelation relation = frm.GetRenameRelation();
                // The relation is tied to the rule's ID, and removing every relation with that ID
                // before adding leaves exactly one.
                relation.ReNameFileID = rule.ID;
                int pos = original == null ? -1 : m_RenameList.IndexOf(original);
                // An edited rule keeps its list position; a new one, or an original no longer in
                // the list, is appended.
                if (pos < 0) m_RenameList.Add(rule); else m_RenameList[pos] = rule;
                m_RelationList.RemoveAll(r => r.ReNameFileID == rule.ID);
                m_RelationList.Add(relation);
                // For a new rule, the row count is read before the refresh, so it points at the
                // appended row: with 2 rows, row 2 is selected when the new rule has this Type.
                RefreshList(index < 0 ? lstRename.Rows.Count : index);
                if (UpdateRenameRuleEvent != null)
                {
                    // OriginalRenameRule is the rule before the edit (null for New), and
                    // RenameRuleList is the shared list, already changed.
                    UpdateRenameRuleEvent(this, new UpdateRenameRuleEventArgs() { OriginalRenameRule = original, RenameRelation = relation, RenameRuleList = m_RenameList });
                }
            }
            frm.Dispose();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex();
            // The confirmation comes before the CanDeleteRenameRule check, so a refused delete is
            // first confirmed and then answered with message 107/2.
            if (index < 0 || MessageControl.OutPutMessage(msg.GetMessage("107", 1)) != DialogResult.Yes) return;
            ReNameList rule = (ReNameList)lstRename.Rows[index].Tag;
            // Without a subscriber every delete is allowed.
            if (CanDeleteRenameRule != null && !CanDeleteRenameRule(this, new RenameRuleDeleteEventArgs() { RenameRule = rule }))
            {
                MessageControl.OutPutMessage(msg.GetMessage("107", 2));
                return;
            }
            m_RenameList.Remove(rule);
            m_RelationList.RemoveAll(r => r.ReNameFileID == rule.ID);
            RefreshList(null);
            if (UpdateRenameRuleEvent != null)
            {
                // The relation is already removed, so SelectRelation returns a new empty one
                // carrying the deleted rule's ID.
                UpdateRenameRuleEvent(this, new UpdateRenameRuleEventArgs() { RenameRelation = SelectRelation(rule.ID), RenameRuleList = m_RenameList });
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex();
            // Add needs a selected row and a subscriber; otherwise nothing happens.
            if (index < 0 || RenameRuleAddEvent == null) return;
            ReNameList rule = (ReNameList)lstRename.Rows[index].Tag;
            // The subscriber gets the rule and its relation, or a new unlisted one when none is
            // stored.
            RenameRuleAddEvent(this, new RenameRuleAddEventArgs() { RenameRule = rule, Relation = SelectRelation(rule.ID) });
        }
    }
}
