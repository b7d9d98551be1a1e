/*
 * Fetches the list of external authentication servers from one MFP through a BoxConnector and lets
 * the user pick one. Showing the form, or pressing the request button, clears the grid, disables
 * every button and starts the request. The connector later raises FinGetExAuthInfo or Error, and
 * their handlers use Invoke to fill the grid and re-enable the buttons on the form's thread. While
 * the cancel button is disabled the form refuses to close, so it cannot be closed while a request
 * is running. On OK the selected row's tagged ExAuthServerInfo becomes SelectServerInfo; otherwise
 * its name is emptied.
 */
using DRADEVIO.Box.BoxConnector;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Panel;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Common.Box
{
	public class frmExternalServer : Form
	{
		private delegate void EventDelegate();

		private static string SCREEN_ID = "55";

		private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

		private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

		/// <summary>
		/// Row to select when the form becomes visible; it is -1 until SetServerInfo receives a
		/// non-null list, and OnVisibleChanged ignores any value outside the grid's rows.
		/// </summary>
		private int m_currentIndex = -1;

		private MFPInfo m_MfpInfo;

		/// <summary>
		/// Result read by the caller; its name is set to empty when nothing is picked or the dialog
		/// is cancelled.
		/// </summary>
		private ExAuthServerInfo m_SelectServerInfo = new ExAuthServerInfo();

		/// <summary>
		/// Connector from the latest request; each request replaces it with a new instance.
		/// </summary>
		private BoxConnector boxConn;

		private IContainer components;

		public Button btnConnectCancel;

		public Button btnConnectEnd;

		public Label labelStatusMessage;

		public DataGridView gvExServerList;

		private DataGridViewTextBoxColumn clmServerName;

		private DataGridViewTextBoxColumn clmType;

		private DataGridViewTextBoxColumn clmDefault;

		private RichTextBox rtxtStatusMessage;

		private Button btnServerInfoRequest;

		public ExAuthServerInfo SelectServerInfo => m_SelectServerInfo;

		public frmExternalServer(MFPInfo info)
		{
			m_MfpInfo = info;
			InitializeComponent();
			InitializeExAuthServer();
		}

		public void InitializeExAuthServer()
		{
			Text = rm.GetString("STR55_FRM_1");
			labelStatusMessage.Text = rm.GetString("STR55_LBL_1");
			clmServerName.HeaderText = rm.GetString("STR55_LSC_1");
			clmType.HeaderText = rm.GetString("STR55_LSC_2");
			clmDefault.HeaderText = rm.GetString("STR55_LSC_3");
			btnConnectCancel.Text = rm.GetString("STR55_BTN_3");
			btnConnectEnd.Text = rm.GetString("STR55_BTN_2");
			btnServerInfoRequest.Text = rm.GetString("STR55_BTN_1");
			gvExServerList.Visible = true;
			rtxtStatusMessage.Visible = false;
			gvExServerList.Rows.Clear();
		}

		public void SetMessage(string message)
		{
			labelStatusMessage.Text = message;
		}

		/// <summary>
		/// Appends when add is true and replaces otherwise: "A" followed by (true, "B") leaves
		/// "AB". InitializeExAuthServer hides this box.
		/// </summary>
		public void SetBoxStatusInfo(bool add, string message)
		{
			if (add)
			{
				RichTextBox richTextBox = rtxtStatusMessage;
				richTextBox.Text += message;
			}
			else
			{
				rtxtStatusMessage.Text = message;
			}
		}

		/// <summary>
		/// Rebuilds the grid in list order, with each row's Tag holding its ExAuthServerInfo for
		/// FormClosing to read back; the third column is marked only for the default server. A null
		/// list just clears the rows and leaves m_currentIndex as it was.
		/// </summary>
		protected void SetServerInfo(List<ExAuthServerInfo> infoList, int currentIndex)
		{
			gvExServerList.Rows.Clear();
			if (infoList != null)
			{
				for (int i = 0; i < infoList.Count; i++)
				{
					ExAuthServerInfo exAuthServerInfo = infoList[i];
					gvExServerList.Rows.Add(exAuthServerInfo.name, exAuthServerInfo.type.ToString(), exAuthServerInfo.defaultFlag ? "●" : "");
					gvExServerList.Rows[i].Tag = exAuthServerInfo;
				}
				m_currentIndex = currentIndex;
			}
		}

		protected void frmExternalServer_Shown(object sender, EventArgs e)
		{
			// DoEvents processes pending messages so the form is painted before the request
			// starts.
			Application.DoEvents();
			RequestExAuthServerInfoList(m_MfpInfo);
		}

		private void frmExternalServer_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel is disabled only while a request runs, so closing is blocked until a handler
			// re-enables it.
			e.Cancel = !btnConnectCancel.Enabled;
			if (!e.Cancel)
			{
				if (DialogResult == DialogResult.OK)
				{
					// Emptied first so that, when there is no current row, the caller sees an
					// empty name.
					m_SelectServerInfo.name = "";
					DataGridViewCell currentCell = gvExServerList.CurrentCell;
					if (currentCell != null && currentCell.RowIndex >= 0)
					{
						m_SelectServerInfo = (ExAuthServerInfo)gvExServerList.Rows[currentCell.RowIndex].Tag;
					}
				}
				else if (DialogResult == DialogResult.Cancel)
				{
					if (boxConn != null)
					{
						// Detaches the handlers so the connector's events no longer call into this
						// form.
						boxConn.Error -= boxConn_Error;
						boxConn.FinGetExAuthInfo -= boxConn_FinGetExAuthInfo;
					}
					m_SelectServerInfo.name = "";
				}
			}
		}

		private void btnConnectEnd_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnConnectCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnServerInfoRequest_Click(object sender, EventArgs e)
		{
			RequestExAuthServerInfoList(m_MfpInfo);
		}

		private void OnVisibleChanged(object sender, EventArgs e)
		{
			if (m_currentIndex >= 0 && gvExServerList.Rows.Count > 0 && m_currentIndex < gvExServerList.Rows.Count)
			{
				gvExServerList.Rows[m_currentIndex].Selected = true;
			}
		}

		protected void RequestExAuthServerInfoList(MFPInfo info)
		{
			gvExServerList.Rows.Clear();
			// All three buttons stay disabled until FinGetExAuthInfo or Error runs; the disabled
			// cancel button also holds the form open.
			btnServerInfoRequest.Enabled = false;
			btnConnectCancel.Enabled = false;
			btnConnectEnd.Enabled = false;
			Cursor = Cursors.WaitCursor;
			boxConn = InitializeParameter(info);
			boxConn.GetExAuthServerInfo();
			Application.DoEvents();
		}

		protected BoxConnector InitializeParameter(MFPInfo mfpInfo)
		{
			BoxConnector boxConnector = new BoxConnector(mfpInfo);
			InternalDataControl instance = InternalDataControlSingleton.GetInstance();
			// Both log paths come from the same setting, joined to the application's base
			// directory; a rooted setting replaces the base directory under Path.Combine.
			boxConnector.LogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, instance.ApplicationSetting.SetupCommonSetting.ApLogFilePath);
			boxConnector.ProtocolLogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, instance.ApplicationSetting.SetupCommonSetting.ApLogFilePath);
			boxConnector.LogOutputType = (EnumApLogOutputType)instance.ApplicationSetting.SetupCommonSetting.OutputType;
			// The handlers are attached before the caller starts GetExAuthServerInfo, so the
			// result reaches this form.
			boxConnector.Error += boxConn_Error;
			boxConnector.FinGetExAuthInfo += boxConn_FinGetExAuthInfo;
			return boxConnector;
		}

		private void boxConn_FinGetExAuthInfo(object obj)
		{
			// A null result is reported with message 1 of this screen, then still goes through
			// SetServerInfo, which only clears the grid.
			if (obj == null)
			{
				MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
			}
			// Invoke runs each change on the form's thread; the new list gets index 0, so its
			// first row is the one to select.
			Invoke(new EventDelegate(delegate
			{
				SetServerInfo((List<ExAuthServerInfo>)obj, 0);
			}));
			Invoke(new EventDelegate(delegate
			{
				Cursor = Cursors.Default;
			}));
			Invoke(new EventDelegate(delegate
			{
				btnServerInfoRequest.Enabled = true;
			}));
			Invoke(new EventDelegate(delegate
			{
				btnConnectCancel.Enabled = true;
			}));
			Invoke(new EventDelegate(delegate
			{
				btnConnectEnd.Enabled = true;
			}));
		}

		private void boxConn_Error(string errFileName, string emsg)
		{
			// Unlike the success path, this leaves the request button disabled, while OK and
			// cancel are enabled again so the form can close.
			MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
			Invoke(new EventDelegate(delegate
			{
				Cursor = Cursors.Default;
			}));
			Invoke(new EventDelegate(delegate
			{
				btnServerInfoRequest.Enabled = false;
			}));
			Invoke(new EventDelegate(delegate
			{
				btnConnectCancel.Enabled = true;
			}));
			Invoke(new EventDelegate(delegate
			{
				btnConnectEnd.Enabled = true;
			}));
			// Also writes an error entry to the application log with the connector's file name and
			// message.
			InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, $"外部サーバー情報取得中にエラーが発生しました。filename={errFileName} message={emsg}");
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
			this.btnConnectCancel = new System.Windows.Forms.Button();
			this.btnConnectEnd = new System.Windows.Forms.Button();
			this.labelStatusMessage = new System.Windows.Forms.Label();
			this.gvExServerList = new System.Windows.Forms.DataGridView();
			this.clmServerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rtxtStatusMessage = new System.Windows.Forms.RichTextBox();
			this.btnServerInfoRequest = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.gvExServerList).BeginInit();
			base.SuspendLayout();
			this.btnConnectCancel.Location = new System.Drawing.Point(287, 175);
			this.btnConnectCancel.Name = "btnConnectCancel";
			this.btnConnectCancel.Size = new System.Drawing.Size(75, 23);
			this.btnConnectCancel.TabIndex = 3;
			this.btnConnectCancel.Text = "キャンセル(&C)";
			this.btnConnectCancel.UseVisualStyleBackColor = true;
			this.btnConnectCancel.Click += new System.EventHandler(btnConnectCancel_Click);
			this.btnConnectEnd.Location = new System.Drawing.Point(206, 175);
			this.btnConnectEnd.Name = "btnConnectEnd";
			this.btnConnectEnd.Size = new System.Drawing.Size(75, 23);
			this.btnConnectEnd.TabIndex = 2;
			this.btnConnectEnd.Text = "登録";
			this.btnConnectEnd.UseVisualStyleBackColor = true;
			this.btnConnectEnd.Click += new System.EventHandler(btnConnectEnd_Click);
			this.labelStatusMessage.AutoSize = true;
			this.labelStatusMessage.Location = new System.Drawing.Point(13, 13);
			this.labelStatusMessage.Name = "labelStatusMessage";
			this.labelStatusMessage.Size = new System.Drawing.Size(140, 12);
			this.labelStatusMessage.TabIndex = 99;
			this.labelStatusMessage.Text = "取得済み外部サーバー情報";
			this.gvExServerList.AllowUserToAddRows = false;
			this.gvExServerList.AllowUserToDeleteRows = false;
			this.gvExServerList.AllowUserToResizeRows = false;
			this.gvExServerList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.gvExServerList.BackgroundColor = System.Drawing.Color.White;
			this.gvExServerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gvExServerList.Columns.AddRange(this.clmServerName, this.clmType, this.clmDefault);
			this.gvExServerList.Location = new System.Drawing.Point(9, 28);
			this.gvExServerList.MultiSelect = false;
			this.gvExServerList.Name = "gvExServerList";
			this.gvExServerList.ReadOnly = true;
			this.gvExServerList.RowHeadersVisible = false;
			this.gvExServerList.RowTemplate.Height = 21;
			this.gvExServerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gvExServerList.Size = new System.Drawing.Size(353, 141);
			this.gvExServerList.StandardTab = true;
			this.gvExServerList.TabIndex = 5;
			this.clmServerName.HeaderText = "サーバー名";
			this.clmServerName.Name = "clmServerName";
			this.clmServerName.ReadOnly = true;
			this.clmServerName.Width = 200;
			this.clmType.HeaderText = "種別";
			this.clmType.Name = "clmType";
			this.clmType.ReadOnly = true;
			this.clmType.Width = 70;
			this.clmDefault.HeaderText = "デフォルト";
			this.clmDefault.Name = "clmDefault";
			this.clmDefault.ReadOnly = true;
			this.clmDefault.Width = 80;
			this.rtxtStatusMessage.Location = new System.Drawing.Point(10, 29);
			this.rtxtStatusMessage.Name = "rtxtStatusMessage";
			this.rtxtStatusMessage.ReadOnly = true;
			this.rtxtStatusMessage.Size = new System.Drawing.Size(353, 140);
			this.rtxtStatusMessage.TabIndex = 0;
			this.rtxtStatusMessage.TabStop = false;
			this.rtxtStatusMessage.Text = "";
			this.btnServerInfoRequest.Enabled = false;
			this.btnServerInfoRequest.Location = new System.Drawing.Point(9, 175);
			this.btnServerInfoRequest.Name = "btnServerInfoRequest";
			this.btnServerInfoRequest.Size = new System.Drawing.Size(163, 23);
			this.btnServerInfoRequest.TabIndex = 1;
			this.btnServerInfoRequest.Text = "装置からサーバー情報取得(&U)";
			this.btnServerInfoRequest.UseVisualStyleBackColor = true;
			this.btnServerInfoRequest.Click += new System.EventHandler(btnServerInfoRequest_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(374, 204);
			base.Controls.Add(this.btnServerInfoRequest);
			base.Controls.Add(this.rtxtStatusMessage);
			base.Controls.Add(this.gvExServerList);
			base.Controls.Add(this.labelStatusMessage);
			base.Controls.Add(this.btnConnectEnd);
			base.Controls.Add(this.btnConnectCancel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmExternalServer";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "外部サーバ情報";
			base.Shown += new System.EventHandler(frmExternalServer_Shown);
			base.VisibleChanged += new System.EventHandler(OnVisibleChanged);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmExternalServer_FormClosing);
			((System.ComponentModel.ISupportInitialize)this.gvExServerList).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
