/*
 * Holds the Use Button step as a self-built WinForms control: the constructor lays out a check
 * box, a name box, a one-column grid and six stacked buttons. All other wiring also happens in the
 * constructor. The grid shows the list handed to SetUseButtonList and tags each row with its
 * UseButton. New, Edit and Delete change that shared list in place, redraw the grid and then raise
 * UpdateUseButtonEvent. Add, Undo, Undo all and the study check box only raise their events and
 * leave the list to the handlers. Delete first asks for confirmation and lets CanDeleteUseButton
 * veto it.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Panel;
using SortManagerSetting.Control;

namespace SortManagerSetting.UserControls.Detail
{
    // Use Button追加通知用イベント引数
    public class UseButtonAddEventArgs : EventArgs
    {
        /// <summary>
        /// Built from the selected grid rows in the reverse of the order SelectedRows enumerates
        /// them.
        /// </summary>
        public List<UseButton> UseButtonList;
    }

    // Use Button更新通知用イベント引数 (OriginalButtonName is empty on New and Delete)
    public class UpdateUseButtonEventArgs : EventArgs
    {
        /// <summary>
        /// On Edit this is the name before the rename, since SaveButton renames the same object in
        /// place and the handler cannot read the old name from UseButton.
        /// </summary>
        public string OriginalButtonName;
        /// <summary>
        /// Not set on Delete, so it stays null there.
        /// </summary>
        public UseButton UseButton;
        /// <summary>
        /// The control's own list, the same instance that was given to SetUseButtonList.
        /// </summary>
        public List<UseButton> UseButtonList;
    }

    // Use Button削除許可チェック用イベント引数
    public class UseButtonDeleteEventArgs : EventArgs
    {
        public UseButton UseButton;
    }

    /// <summary>
    /// The Use Button step of the scan wizard: the button list with New and Edit (the name typed
    /// in txtName), Delete, Add (assign the selected buttons to the MFP), Undo and Undo all.
    /// </summary>
    public class UserControlUseButtonRegister : UserControl
    {
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Starts empty until SetUseButtonList replaces it; holds the caller's instance, so adds,
        /// removals and renames here show up in the caller's list.
        /// </summary>
        private List<UseButton> m_UseButtonList = new List<UseButton>();

        public delegate void UseButtonAddEventHandler(object sender, UseButtonAddEventArgs e);
        public delegate void ChangeUseButtonEventHandler(object sender, UpdateUseButtonEventArgs e);
        /// <summary>
        /// Returning false cancels the delete; with no handler attached, every confirmed delete
        /// goes ahead.
        /// </summary>
        public delegate bool UseButtonDeleteEventHandler(object sender, UseButtonDeleteEventArgs e);
        public delegate void UseButtonUndoEventHandler(object sender, EventArgs e);
        public delegate void UseButtonUndoAllEventHandler(object sender, EventArgs e);
        public delegate void StudyCheckChangedEventHandler(object sender, EventArgs e);

        public event UseButtonAddEventHandler UseButtonAddEvent;
        public event ChangeUseButtonEventHandler UpdateUseButtonEvent;
        public event UseButtonDeleteEventHandler CanDeleteUseButton;
        public event UseButtonUndoEventHandler UseButtonUndoEvent;
        public event UseButtonUndoAllEventHandler UseButtonUndoAllEvent;
        public event StudyCheckChangedEventHandler StudyCheckChangedEvent;

        public CheckBox chkStudy = new CheckBox();
        public TextBox txtName = new TextBox();
        public DataGridView lstUseButton = new DataGridView();
        public Button btnNew = new Button(), btnEdit = new Button(), btnDelete = new Button(), btnAdd = new Button(), btnUndo = new Button(), btnUndoAll = new Button();

        /// <summary>The registered MFPs, set by the wizard when it shows this step.</summary>
        public List<MFPInfo> MFPInfoList { get; set; }

        public UserControlUseButtonRegister()
        {
            chkStudy.SetBounds(3, 3, 400, 20);
            txtName.SetBounds(90, 26, 300, 20);
            // The name is trimmed before it is checked, so leading and trailing spaces also count
            // toward this limit.
            txtName.MaxLength = 20;
            lstUseButton.SetBounds(90, 52, 540, 240);
            lstUseButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstUseButton.AllowUserToAddRows = false;
            lstUseButton.ReadOnly = true;
            lstUseButton.RowHeadersVisible = false;
            // Full-row selection makes SelectedRows follow a click on any cell, which Edit, Delete
            // and Add all read.
            lstUseButton.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            lstUseButton.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstUseButton.Columns.Add("lscName", "");
            Button[] buttons = { btnNew, btnEdit, btnDelete, btnAdd, btnUndo, btnUndoAll };
            string[] names = { "btnNew", "btnEdit", "btnDelete", "btnAdd", "btnUndo", "btnUndoAll" };
            for (int i = 0; i < buttons.Length; i++)
            {
                // Each button takes 23 pixels plus a 6 pixel gap: btnNew sits at y 52, level with
                // the grid top, and btnUndoAll at 52 + 5 * 29 = 197.
                buttons[i].SetBounds(6, 52 + i * 29, 75, 23);
                buttons[i].Name = names[i];
            }
            // Fully qualified because, inside namespace SortManagerSetting, the bare name Control
            // resolves to the SortManagerSetting.Control namespace.
            Controls.AddRange(new System.Windows.Forms.Control[] { chkStudy, txtName, lstUseButton, btnNew, btnEdit, btnDelete, btnAdd, btnUndo, btnUndoAll });
            chkStudy.CheckedChanged += delegate { if (StudyCheckChangedEvent != null) StudyCheckChangedEvent(this, EventArgs.Empty); };
            // Only a single selected row copies its name into txtName; with several rows or none
            // selected, the text is left as it is.
            lstUseButton.SelectionChanged += delegate { UseButton selected = lstUseButton.SelectedRows.Count == 1 ? lstUseButton.SelectedRows[0].Tag as UseButton : null; if (selected != null) txtName.Text = selected.ScanBtnName; };
            // Passing null makes SaveButton create and append a new button.
            btnNew.Click += delegate { SaveButton(null); };
            // Renames the button of the first selected row to the text in txtName; with no
            // selection nothing happens.
            btnEdit.Click += delegate { if (lstUseButton.SelectedRows.Count > 0) SaveButton((UseButton)lstUseButton.SelectedRows[0].Tag); };
            btnDelete.Click += btnDelete_Click;
            btnAdd.Click += btnAdd_Click;
            // The control changes nothing on Undo or Undo all; a handler has to restore the list
            // and show it again through SetUseButtonList.
            btnUndo.Click += delegate { if (UseButtonUndoEvent != null) UseButtonUndoEvent(this, EventArgs.Empty); };
            btnUndoAll.Click += delegate { if (UseButtonUndoAllEvent != null) UseButtonUndoAllEvent(this, EventArgs.Empty); };
        }

        /// <summary>
        /// The constructor leaves the column header and button texts empty, so this has to be
        /// called before the step is shown.
        /// </summary>
        public void InitStrings()
        {
            // Use Button登録
            lstUseButton.Columns[0].HeaderText = rm.GetString("STR20_RDB_2");
            btnNew.Text = rm.GetString("STR107_BTN_1");
            btnEdit.Text = rm.GetString("STR107_BTN_2");
            btnDelete.Text = rm.GetString("STR107_BTN_3");
            btnAdd.Text = rm.GetString("STR107_BTN_4");
            btnUndo.Text = rm.GetString("STR107_BTN_5");
        }

        /// <summary>The caller's list is kept, not copied.</summary>
        public void SetUseButtonList(List<UseButton> value)
        {
            // A null argument gives a fresh empty list, so later adds are then not seen by the
            // caller.
            m_UseButtonList = value ?? new List<UseButton>();
            RefreshList();
        }

        private void RefreshList()
        {
            // The wizard's MFP list still reports selections while the form is disposed.
            if (lstUseButton.Columns.Count == 0) return;
            lstUseButton.Rows.Clear();
            foreach (UseButton info in m_UseButtonList)
            {
                int row = lstUseButton.Rows.Add(info.ScanBtnName);
                // The row keeps the list's own object, so Edit, Delete and Add act on that
                // instance, not on the displayed text.
                lstUseButton.Rows[row].Tag = info;
            }
            // An empty list disables Edit, Delete and Add; New stays enabled.
            btnEdit.Enabled = btnDelete.Enabled = btnAdd.Enabled = m_UseButtonList.Count > 0;
        }

        /// <summary>New (original null) or rename of a Use Button to the name in txtName; names are unique.</summary>
        private void SaveButton(UseButton original)
        {
            string name = txtName.Text.Trim();
            // The original itself is excluded, so with buttons A and B, renaming A to "A" passes
            // but renaming A to "B" fails. The comparison is case-sensitive, so "a" can sit beside
            // "A".
            if (name == "" || m_UseButtonList.Exists(b => b.ScanBtnName == name && b != original))
            {
                // The same message is shown for an empty name and for a duplicate, and nothing is
                // changed.
                MessageControl.OutPutMessage(msg.GetMessage("104", 1));
                txtName.Focus();
                return;
            }
            string originalName = original == null ? "" : original.ScanBtnName;
            // Edit renames the existing object, so the grid tag and the caller's list both see the
            // new name without any replacement.
            UseButton button = original ?? new UseButton();
            button.ScanBtnName = name;
            // Only a new button is appended, at the end of the list.
            if (original == null) m_UseButtonList.Add(button);
            RefreshList();
            if (UpdateUseButtonEvent != null)
            {
                UpdateUseButtonEvent(this, new UpdateUseButtonEventArgs() { OriginalButtonName = originalName, UseButton = button, UseButtonList = m_UseButtonList });
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // An empty selection returns before the confirmation is asked; any answer other than
            // Yes cancels.
            if (lstUseButton.SelectedRows.Count == 0 || MessageControl.OutPutMessage(msg.GetMessage("107", 1)) != DialogResult.Yes) return;
            UseButton button = (UseButton)lstUseButton.SelectedRows[0].Tag;
            // A veto shows message 107/2 and leaves the list unchanged.
            if (CanDeleteUseButton != null && !CanDeleteUseButton(this, new UseButtonDeleteEventArgs() { UseButton = button }))
            {
                MessageControl.OutPutMessage(msg.GetMessage("107", 2));
                return;
            }
            // Only the first selected row is removed, even when several rows are selected.
            m_UseButtonList.Remove(button);
            RefreshList();
            if (UpdateUseButtonEvent != null)
            {
                UpdateUseButtonEvent(this, new UpdateUseButtonEventArgs() { OriginalButtonName = "", UseButtonList = m_UseButtonList });
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With no handler attached, Add does nothing and shows no message.
            if (lstUseButton.SelectedRows.Count == 0 || UseButtonAddEvent == null) return;
            List<UseButton> selected = new List<UseButton>();
            // Insert(0) reverses the enumeration: if SelectedRows yields C, B, A, the event gets
            // A, B, C.
            foreach (DataGridViewRow row in lstUseButton.SelectedRows) selected.Insert(0, (UseButton)row.Tag);
            UseButtonAddEvent(this, new UseButtonAddEventArgs() { UseButtonList = selected });
        }
    }
}
