/*
 * Shows a dialog in which the user creates or edits one BOX entry through an embedded
 * UserControlBoxDetail, and returns the results through getters. Init gives the control a deep
 * copy of the box together with the MFP and FAX lists, so the box object held here is only
 * replaced when the user registers. On closing, the edited box is taken back on OK only, while
 * both FAX lists are taken back whenever the control reports an update, on OK or Cancel. Callers
 * read GetBOXInfo, the two list getters and IsUpdate after the dialog closes.
 */
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Common.Box
{
	public class frmBoxDetail : Form
	{
		private const string SCREEN_ID = "54";

		private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

		private EnumCheckFolderType m_EnmChkFldrType;

		private BOXInfo m_BOXInfo;

		/// <summary>
		/// Working copy that the control edits; m_BOXInfo is replaced from the control only when
		/// the dialog closes with OK.
		/// </summary>
		private BOXInfo m_TempBOXInfo;

		private List<FAXTransferSortInfo> m_FAXTransferSortInfoList;

		private List<FAXSenderInfo> m_FAXSenderInfoList;

		private MFPInfo m_MFPInfo;

		private List<MFPInfo> m_MFPInfoList;

		/// <summary>
		/// Sticky flag: once the control has reported an update it stays true for the life of the
		/// form.
		/// </summary>
		private bool IsUpdateAddess;

		private IContainer components;

		private Button btnRgst;

		private Button btnCancel;

		private UserControls.Custom.UserControlBoxDetail ucBoxDetail;

		/// <summary>
		/// Constructor for a new entry; it starts from a blank BOXInfo whose BOXNo is -1 instead of
		/// a caller's object.
		/// </summary>
		public frmBoxDetail(List<BOXInfo> boxInfoList, EnumCheckFolderType type, MFPInfo mfpInfo, List<MFPInfo> mfpInfoList, List<FAXTransferSortInfo> faxTransferSortInfoList, List<FAXSenderInfo> faxSenderInfoList)
		{
			InitializeComponent();
			base.Icon = Resources.start;
			IsUpdateAddess = false;
			m_EnmChkFldrType = type;
			m_BOXInfo = new BOXInfo();
			m_BOXInfo.BOXNo = -1;
			m_MFPInfo = mfpInfo;
			m_MFPInfoList = mfpInfoList;
			m_FAXTransferSortInfoList = faxTransferSortInfoList;
			m_FAXSenderInfoList = faxSenderInfoList;
			Init();
		}

		/// <summary>
		/// Constructor for an existing entry; the given boxInfo is what GetBOXInfo returns if the
		/// dialog is cancelled.
		/// </summary>
		public frmBoxDetail(BOXInfo boxInfo, List<BOXInfo> boxInfoList, EnumCheckFolderType type, MFPInfo mfpInfo, List<MFPInfo> mfpInfoList, List<FAXTransferSortInfo> faxTransferSortInfoList, List<FAXSenderInfo> faxSenderInfoList)
		{
			InitializeComponent();
			base.Icon = Resources.start;
			m_EnmChkFldrType = type;
			m_BOXInfo = boxInfo;
			m_MFPInfo = mfpInfo;
			m_MFPInfoList = mfpInfoList;
			m_FAXTransferSortInfoList = faxTransferSortInfoList;
			m_FAXSenderInfoList = faxSenderInfoList;
			Init();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnRgst_Click(object sender, EventArgs e)
		{
			// IsBoxUsed runs only when IsInputData passes; if either check fails the dialog stays
			// open.
			if (ucBoxDetail.IsInputData() && ucBoxDetail.IsBoxUsed())
			{
				base.DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void frmBoxDetail_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (base.DialogResult == DialogResult.OK)
			{
				// The result comes from the control, not from m_TempBOXInfo directly.
				m_BOXInfo = ucBoxDetail.GetBoxInfo();
				if (!IsUpdateAddess)
				{
					IsUpdateAddess = ucBoxDetail.IsUpdate();
				}
				if (IsUpdateAddess)
				{
					m_FAXSenderInfoList = ucBoxDetail.GetFAXSenderInfoList();
					m_FAXTransferSortInfoList = ucBoxDetail.GetFAXTransferSortInfoList();
				}
			}
			else if (base.DialogResult == DialogResult.Cancel)
			{
				// The Cancel branch still collects the FAX lists, so changes the control reports
				// reach the caller even without registering.
				if (!IsUpdateAddess)
				{
					IsUpdateAddess = ucBoxDetail.IsUpdate();
				}
				if (IsUpdateAddess)
				{
					m_FAXSenderInfoList = ucBoxDetail.GetFAXSenderInfoList();
					m_FAXTransferSortInfoList = ucBoxDetail.GetFAXTransferSortInfoList();
				}
			}
		}

		private void Init()
		{
			// A deep copy, so edits in the control leave the caller's box untouched until OK.
			m_TempBOXInfo = (BOXInfo)InternalDataControlSingleton.GetInstance().DeepCopy(m_BOXInfo);
			ucBoxDetail.SetBOXInfo(m_TempBOXInfo);
			ucBoxDetail.SetEnumCheckFolderType(m_EnmChkFldrType);
			ucBoxDetail.SetFAXTransferSortInfoList(m_FAXTransferSortInfoList);
			ucBoxDetail.SetMFPInfo(m_MFPInfo);
			ucBoxDetail.SetMFPInfoList(m_MFPInfoList);
			ucBoxDetail.SetFAXSenderInfoList(m_FAXSenderInfoList);
			ucBoxDetail.SetReadOnly(false);
			// Runs after every Set call above has handed its data to the control.
			ucBoxDetail.BoxDetailInit();
			ucBoxDetail.RefreshBoxInfoData();
			Text = rm.GetString("STR54_FRM_1");
			btnRgst.Text = rm.GetString("STR54_BTN_4");
			btnCancel.Text = rm.GetString("STR54_BTN_5");
			// The result defaults to Cancel until register succeeds, so any other close takes the
			// Cancel branch of FormClosing.
			DialogResult = DialogResult.Cancel;
		}

		public BOXInfo GetBOXInfo()
		{
			return m_BOXInfo;
		}

		public List<FAXTransferSortInfo> GetFAXTransferSortInfoList()
		{
			return m_FAXTransferSortInfoList;
		}

		public List<FAXSenderInfo> GetFAXSenderInfoList()
		{
			return m_FAXSenderInfoList;
		}

		public bool IsUpdate()
		{
			return IsUpdateAddess;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnRgst = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ucBoxDetail = new SortManagerSetting.UserControls.Custom.UserControlBoxDetail();
			base.SuspendLayout();
			this.btnRgst.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnRgst.Location = new System.Drawing.Point(446, 283);
			this.btnRgst.Name = "btnRgst";
			this.btnRgst.Size = new System.Drawing.Size(76, 23);
			this.btnRgst.TabIndex = 1;
			this.btnRgst.Text = "登録(&R)";
			this.btnRgst.UseVisualStyleBackColor = true;
			this.btnRgst.Click += new System.EventHandler(btnRgst_Click);
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(528, 283);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル(&C)";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
			this.ucBoxDetail.AutoSize = true;
			this.ucBoxDetail.Location = new System.Drawing.Point(12, 12);
			this.ucBoxDetail.Name = "ucBoxDetail";
			this.ucBoxDetail.Size = new System.Drawing.Size(595, 265);
			this.ucBoxDetail.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(616, 316);
			base.Controls.Add(this.ucBoxDetail);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnRgst);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmBoxDetail";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BOX詳細設定";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmBoxDetail_FormClosing);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
