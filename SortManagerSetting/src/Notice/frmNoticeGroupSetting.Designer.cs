namespace SortManagerSetting.Notice
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    using DRADEVIO.SortDataControls.DataAccess;
    using DRADEVIO.SortDataModels.Notice;
    using DRADEVIO.SortDataModels.Message;

    using SortManagerSetting.Common;
    using SortManagerSetting.Control;
    using SortManagerSetting.Notice;
    /// <summary>
    /// 通知グループ設定画面
    /// </summary>
    public class frmNoticeGroupSetting : Form
    {
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// メッセージ管理
        /// </summary>
        static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// 通知グループ情報
        /// </summary>
        private NoticeGroupInfo m_NoticeGroupSetting;
        /// <summary>
        /// 通知設定情報
        /// </summary>
        private NoticeSetting m_NoticeSetting;
        /// <summary>
        /// 通知情報
        /// </summary>
        private NoticeDataAccess m_NoticeDataAccess;
        private int MAX_PC_ITEMS;
        private int MAX_MAIL_ITEMS;

        /// <summary>
        /// 通知メールの設定画面クラスを初期化する。
        /// </summary>
        /// <param name="tmpNotice">[IN]通知情報。</param>
        public frmNoticeGroupSetting(NoticeDataAccess tmpNotice)
        {
            InitializeComponent();
            m_NoticeDataAccess = tmpNotice;
            m_NoticeSetting = m_NoticeDataAccess.GetNoticeSettingInfo();
            m_NoticeGroupSetting = new NoticeGroupInfo();

            btnPCUpdate.Enabled = false;
            btnPCDelete.Enabled = false;
            btnMailUpdate.Enabled = false;
            btnMailDelete.Enabled = false;

            txtPort.Text = m_NoticeGroupSetting.Port.ToString();

            MAX_PC_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxPopupItems;
            MAX_MAIL_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMailItems;
        }

        /// <summary>
        /// 通知メールの設定画面クラスを初期化する。
        /// </summary>
        /// <param name="tmpNoticeSetting">[IN]通知情報。</param>
        /// <param name="NFSetting">[IN]通知グループ情報。</param>
        public frmNoticeGroupSetting(NoticeDataAccess tmpNoticeSetting, NoticeGroupInfo NFSetting)
        {
            InitializeComponent();
            m_NoticeDataAccess = tmpNoticeSetting;
            m_NoticeSetting = m_NoticeDataAccess.GetNoticeSettingInfo();
            m_NoticeGroupSetting = NFSetting;

            MAX_PC_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxPopupItems;
            MAX_MAIL_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMailItems;
            try
            {
                txtGroupName.Text = m_NoticeGroupSetting.GroupName;
                txtPort.Text = m_NoticeGroupSetting.Port.ToString();

                foreach (string tmp in m_NoticeGroupSetting.PopupList)
                {
                    lsbPCNoticeLst.Items.Add(tmp);
                }

                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    btnPCUpdate.Enabled = true;
                    btnPCDelete.Enabled = true;
                }
                else
                {
                    btnPCUpdate.Enabled = false;
                    btnPCDelete.Enabled = false;
                }

                foreach (string tmp in m_NoticeGroupSetting.MailList)
                {
                    lsbMailNoticeLst.Items.Add(tmp);
                }
                if (lsbMailNoticeLst.Items.Count > 0)
                {
                    btnMailUpdate.Enabled = true;
                    btnMailDelete.Enabled = true;
                }
                else
                {
                    btnMailUpdate.Enabled = false;
                    btnMailDelete.Enabled = false;
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }

        public NoticeGroupInfo GetNoticeGroupInfo()
        {
            return m_NoticeGroupSetting;
        }

		private void btnPCAdd_Click(object sender, EventArgs e)
        {

            if (lsbPCNoticeLst.Items.Count >= MAX_PC_ITEMS)
            {
                APMessage Apmsg = msg.GetMessage("9", 5, EnumMsgTypeID.ERR.ToString());
                Apmsg.Message = string.Format(Apmsg.Message, MAX_PC_ITEMS);
                MessageControl.OutPutMessage(Apmsg);
                return;
            }

            frmPCSetting frmPCSet = new frmPCSetting(m_NoticeGroupSetting.PopupList);

            try
            {
                if (frmPCSet.ShowDialog() == DialogResult.OK)
                {
                    this.m_NoticeGroupSetting.PopupList.Add(frmPCSet.GetHostName());
                    lsbPCNoticeLst.Items.Add(frmPCSet.GetHostName());
                    this.lsbPCNoticeLst.BackColor = Color.Empty;
                    this.lsbMailNoticeLst.BackColor = Color.Empty;

                }
                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    btnPCUpdate.Enabled = true;
                    btnPCDelete.Enabled = true;
                }
                else
                {
                    btnPCUpdate.Enabled = false;
                    btnPCDelete.Enabled = false;
                }

                frmPCSet.Dispose();
            }
            catch (Exception args)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, args.StackTrace + "\r\n[メッセージ]" + args.Message);
            }
		}

		private void btnMailAdd_Click(object sender, EventArgs e)
        {

            if (lsbMailNoticeLst.Items.Count >= MAX_MAIL_ITEMS)
            {
                //メール通知定義：メール通知領域オーバー
                APMessage Apmsg = msg.GetMessage("9", 6, EnumMsgTypeID.ERR.ToString());
                Apmsg.Message = string.Format(Apmsg.Message, MAX_MAIL_ITEMS);
                MessageControl.OutPutMessage(Apmsg);
                return;
            }

			frmMailSetting frmMail = new frmMailSetting(m_NoticeGroupSetting.MailList);
			try
			{
				if (frmMail.ShowDialog() == DialogResult.OK)
				{
					this.m_NoticeGroupSetting.MailList.Add(frmMail.GetMail());
                    this.lsbMailNoticeLst.Items.Add(frmMail.GetMail());
                    this.lsbPCNoticeLst.BackColor = Color.Empty;
                    this.lsbMailNoticeLst.BackColor = Color.Empty;

                }
                if (lsbMailNoticeLst.Items.Count > 0)
                {
                    btnMailUpdate.Enabled = true;
                    btnMailDelete.Enabled = true;
                }
                else
                {
                    btnMailUpdate.Enabled = false;
                    btnMailDelete.Enabled = false;
                }

				frmMail.Dispose();
			}
			catch (Exception args)
			{
				InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, args.StackTrace + "\r\n[メッセージ]" + args.Message);
			}
		}

		private void btnMailUpdate_Click(object sender, EventArgs e)
		{
            int index = 0;

            if (this.lsbMailNoticeLst.SelectedIndex == -1)
            {
                return;
            }
			try
			{
                foreach (string tmp in m_NoticeGroupSetting.MailList)
                {
                    if (lsbMailNoticeLst.Text == tmp)
                    {
                        break;
                    }
                    index++;
                }

				frmMailSetting frmMail = new frmMailSetting(m_NoticeGroupSetting.MailList, m_NoticeGroupSetting.MailList[index]);
				if (frmMail.ShowDialog() == DialogResult.OK)
				{
                    m_NoticeGroupSetting.MailList[index] = frmMail.GetMail();
                    lsbMailNoticeLst.Items[lsbMailNoticeLst.SelectedIndex] = frmMail.GetMail();
				}
				frmMail.Dispose();
			}
			catch (Exception args)
			{
				InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, args.StackTrace + "\r\n[メッセージ]" + args.Message);
			}
		}

		private void btnPCUpdate_Click(object sender, EventArgs e)
		{
            int index = 0;

            if (this.lsbPCNoticeLst.SelectedIndex == -1)
            {
                return;
            }
			try
			{
                foreach (string tmp in m_NoticeGroupSetting.PopupList)
                {
                    if (lsbPCNoticeLst.Text == tmp)
                    {
                        break;
                    }
                    index++;
                }

				frmPCSetting frmPC = new frmPCSetting(m_NoticeGroupSetting.PopupList, m_NoticeGroupSetting.PopupList[index]);
				if (frmPC.ShowDialog() == DialogResult.OK)
				{
					this.m_NoticeGroupSetting.PopupList[index] = frmPC.GetHostName();
                    lsbPCNoticeLst.Items[lsbPCNoticeLst.SelectedIndex] = frmPC.GetHostName();
				}
				frmPC.Dispose();
			}
			catch (Exception args)
			{
				InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, args.StackTrace + "\r\n[メッセージ]" + args.Message);
			}
		}


		private void btnPCDelete_Click(object sender, EventArgs e)
        {
            int index = 0;

            if (this.lsbPCNoticeLst.SelectedIndex == -1)
            {
                return;
            }


            foreach (string tmp in m_NoticeGroupSetting.PopupList)
            {
                if (lsbPCNoticeLst.Text == tmp)
                {
                    break;
                }
                index++;
            }
            try
            {
                this.lsbPCNoticeLst.Items.RemoveAt(lsbPCNoticeLst.SelectedIndex);

                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    btnPCUpdate.Enabled = true;
                    btnPCDelete.Enabled = true;
                }
                else
                {
                    btnPCUpdate.Enabled = false;
                    btnPCDelete.Enabled = false;
                }

            }
            catch (Exception args)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, args.StackTrace + "\r\n[メッセージ]" + args.Message);
            }

		}

		private void btnMailDelete_Click(object sender, EventArgs e)
        {
            int index = 0;

            if (this.lsbMailNoticeLst.SelectedIndex == -1)
            {
                return;
            }

            foreach (string tmp in m_NoticeGroupSetting.MailList)
            {
                if (lsbMailNoticeLst.Text == tmp)
                {
                    break;
                }
                index++;
            }
            try
            {

                this.lsbMailNoticeLst.Items.RemoveAt(lsbMailNoticeLst.SelectedIndex);


                if (lsbMailNoticeLst.Items.Count > 0)
                {
                    btnMailUpdate.Enabled = true;
                    btnMailDelete.Enabled = true;
                }
                else
                {
                    btnMailUpdate.Enabled = false;
                    btnMailDelete.Enabled = false;
                }

            }
            catch (Exception args)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, args.StackTrace + "\r\n[メッセージ]" + args.Message);
            }
        }

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
                if(CheckGroupSetting())
                {
                    //通知グループ名称
                    m_NoticeGroupSetting.GroupName = txtGroupName.Text;

                    //ポップアップ通知定義 
                    if (txtPort.Text == "")
                    {
                        m_NoticeGroupSetting.Port = 9999;
                    }
                    else
                    {
                        m_NoticeGroupSetting.Port = int.Parse(txtPort.Text); 
                    }

                    //ポップアップ通知情報　（アドレス）
                    m_NoticeGroupSetting.PopupList = new System.Collections.Generic.List<string>();
                    for (int i = 0; i < lsbPCNoticeLst.Items.Count; i++)
                    {
                        m_NoticeGroupSetting.PopupList.Add(lsbPCNoticeLst.Items[i].ToString());
                    }
                    //メール通知情報　（メールアドレス）
                    m_NoticeGroupSetting.MailList = new System.Collections.Generic.List<string>();
                    for (int i = 0; i < lsbMailNoticeLst.Items.Count; i++)
                    {
                        m_NoticeGroupSetting.MailList.Add(lsbMailNoticeLst.Items[i].ToString());
                    }

                    DialogResult = DialogResult.OK;
                    this.Close();
                }
			}
			catch (Exception args)
			{
				InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, args.StackTrace + "\r\n[メッセージ]" + args.Message);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
        }

        /// <summary>
        /// 通知メールの新規登録画面の設定入力チェックを行う。
        /// </summary>
        /// <returns>True:成功/False失敗。</returns>
        private bool CheckGroupSetting()
        {
            this.txtGroupName.BackColor = Color.Empty;
            this.txtPort.BackColor = Color.Empty;
            this.lsbPCNoticeLst.BackColor = Color.Empty;
            this.lsbMailNoticeLst.BackColor = Color.Empty;

            try
            {
                //通知グループ名称
                if (txtGroupName.Text == "")
                {
                    MessageControl.OutPutMessage(msg.GetMessage("9", 1, EnumMsgTypeID.ERR.ToString()));

                    this.txtGroupName.BackColor = Color.Red;
                    this.txtGroupName.Focus();
                    return false;
                }

                //ポップアップ通知定義
                //ポートが空
                if (lsbPCNoticeLst.Items.Count != 0 && txtPort.Text == "")
                {
                    MessageControl.OutPutMessage(msg.GetMessage("9", 2, EnumMsgTypeID.ERR.ToString()));

                    this.txtPort.BackColor = Color.Red;
                    this.txtPort.Focus();
                    return false;
                }

                if (txtPort.Text != "")
                {
                    if ((Int32.Parse(txtPort.Text) < 1) || (Int32.Parse(txtPort.Text) > 65535))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("9", 7, EnumMsgTypeID.ERR.ToString()));
                        this.txtPort.BackColor = Color.Red;
                        this.txtPort.Focus();
                        return false;
                    }
                }

                //通知定義がない場合
                if (lsbPCNoticeLst.Items.Count == 0 && lsbMailNoticeLst.Items.Count == 0)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("9", 3, EnumMsgTypeID.ERR.ToString()));

                    this.lsbPCNoticeLst.BackColor = Color.Red;
                    this.lsbMailNoticeLst.BackColor = Color.Red;
                    return false;
                }

                //通知グループ名称
                if (m_NoticeGroupSetting.GroupName != txtGroupName.Text.ToString())
                {
                    if (!CheckGroupName(txtGroupName.Text.ToString()))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("9", 4, EnumMsgTypeID.ERR.ToString()));
                        this.txtGroupName.BackColor = Color.Red;
                        this.txtGroupName.Focus();
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }

            return true;
        }

        /// <summary>
        /// グループが登録されているかを検査する。
        /// </summary>
        /// <param name="name">通知グループ名称</param>
        /// <returns>True：登録なし/False：登録済み</returns>
        private bool CheckGroupName(string name)
        {
            bool ret = true;

            foreach (NoticeGroupInfo tmp in m_NoticeSetting.NoticeGroupList)
            {
                if (tmp.GroupName == name)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

 
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                //数字の場合は何もしない
            }
            else
            {
                if (e.KeyChar == (char)Keys.Back)
                {
                    //バックスペースキーの場合
                }
                else
                {
                    //上記以外は、入力を無効
                    e.Handled = true;
                }
            }
        }

        private void frmNoticeGroupSetting_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = rm.GetString("STR9_FRM_1");
                grbPopupNotice.Text = rm.GetString("STR9_GRB_1");
                grbMailNotice.Text = rm.GetString("STR9_GRB_2");
                lblName.Text = rm.GetString("STR9_LBL_1");
                lblPort.Text = rm.GetString("STR9_LBL_2");
                btnPCAdd.Text = rm.GetString("STR9_BTN_1");
                btnPCUpdate.Text = rm.GetString("STR9_BTN_2");
                btnPCDelete.Text = rm.GetString("STR9_BTN_3");
                btnMailAdd.Text = rm.GetString("STR9_BTN_4");
                btnMailUpdate.Text = rm.GetString("STR9_BTN_5");
                btnMailDelete.Text = rm.GetString("STR9_BTN_6");
                btnSave.Text = rm.GetString("STR9_BTN_7");
                btnCancel.Text = rm.GetString("STR9_BTN_8");
                if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
                {
                    this.btnMailAdd.Enabled = false;
                    this.btnMailDelete.Enabled = false;
                    this.btnPCAdd.Enabled = false;
                    this.btnPCDelete.Enabled = false;
                    this.btnSave.Enabled = false;
                }
            }
            catch(Exception ee)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ee.StackTrace + "\r\n[メッセージ]" + ee.Message);
            }
        }

        private void lsbPCNoticeLst_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int index = this.lsbPCNoticeLst.IndexFromPoint(this.lsbPCNoticeLst.PointToClient(MousePosition));
                if(index == this.lsbPCNoticeLst.SelectedIndex)
                {
                    btnPCUpdate.PerformClick();
                }
            }
            catch(Exception ee)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ee.StackTrace + "\r\n[メッセージ]" + ee.Message);
            }
    }

        private void lsbMailNoticeLst_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int index = this.lsbMailNoticeLst.IndexFromPoint(this.lsbMailNoticeLst.PointToClient(MousePosition));
                if (index == this.lsbMailNoticeLst.SelectedIndex)
                {
                    btnMailUpdate.PerformClick();
                }
            }
            catch (Exception ee)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ee.StackTrace + "\r\n[メッセージ]" + ee.Message);
            }
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoticeGroupSetting));
            this.grbPopupNotice = new System.Windows.Forms.GroupBox();
            this.btnPCDelete = new System.Windows.Forms.Button();
            this.btnPCUpdate = new System.Windows.Forms.Button();
            this.btnPCAdd = new System.Windows.Forms.Button();
            this.lsbPCNoticeLst = new System.Windows.Forms.ListBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.grbMailNotice = new System.Windows.Forms.GroupBox();
            this.btnMailDelete = new System.Windows.Forms.Button();
            this.btnMailUpdate = new System.Windows.Forms.Button();
            this.btnMailAdd = new System.Windows.Forms.Button();
            this.lsbMailNoticeLst = new System.Windows.Forms.ListBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbPopupNotice.SuspendLayout();
            this.grbMailNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPopupNotice
            // 
            this.grbPopupNotice.Controls.Add(this.btnPCDelete);
            this.grbPopupNotice.Controls.Add(this.btnPCUpdate);
            this.grbPopupNotice.Controls.Add(this.btnPCAdd);
            this.grbPopupNotice.Controls.Add(this.lsbPCNoticeLst);
            this.grbPopupNotice.Controls.Add(this.txtPort);
            this.grbPopupNotice.Controls.Add(this.lblPort);
            this.grbPopupNotice.Location = new System.Drawing.Point(12, 34);
            this.grbPopupNotice.Name = "grbPopupNotice";
            this.grbPopupNotice.Size = new System.Drawing.Size(620, 172);
            this.grbPopupNotice.TabIndex = 1;
            this.grbPopupNotice.TabStop = false;
            this.grbPopupNotice.Text = "ポップアップ通知先";
            // 
            // btnPCDelete
            // 
            this.btnPCDelete.Location = new System.Drawing.Point(534, 100);
            this.btnPCDelete.Name = "btnPCDelete";
            this.btnPCDelete.Size = new System.Drawing.Size(80, 24);
            this.btnPCDelete.TabIndex = 5;
            this.btnPCDelete.Text = "削除(D)";
            this.btnPCDelete.UseVisualStyleBackColor = true;
            this.btnPCDelete.Click += new System.EventHandler(this.btnPCDelete_Click);
            // 
            // btnPCUpdate
            // 
            this.btnPCUpdate.Location = new System.Drawing.Point(534, 70);
            this.btnPCUpdate.Name = "btnPCUpdate";
            this.btnPCUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnPCUpdate.TabIndex = 4;
            this.btnPCUpdate.Text = "編集(E)";
            this.btnPCUpdate.UseVisualStyleBackColor = true;
            this.btnPCUpdate.Click += new System.EventHandler(this.btnPCUpdate_Click);
            // 
            // btnPCAdd
            // 
            this.btnPCAdd.Location = new System.Drawing.Point(534, 40);
            this.btnPCAdd.Name = "btnPCAdd";
            this.btnPCAdd.Size = new System.Drawing.Size(80, 24);
            this.btnPCAdd.TabIndex = 3;
            this.btnPCAdd.Text = "新規登録(N)";
            this.btnPCAdd.UseVisualStyleBackColor = true;
            this.btnPCAdd.Click += new System.EventHandler(this.btnPCAdd_Click);
            // 
            // lsbPCNoticeLst
            // 
            this.lsbPCNoticeLst.FormattingEnabled = true;
            this.lsbPCNoticeLst.ItemHeight = 12;
            this.lsbPCNoticeLst.Location = new System.Drawing.Point(8, 40);
            this.lsbPCNoticeLst.Name = "lsbPCNoticeLst";
            this.lsbPCNoticeLst.Size = new System.Drawing.Size(520, 124);
            this.lsbPCNoticeLst.TabIndex = 2;
            this.lsbPCNoticeLst.DoubleClick += new System.EventHandler(this.lsbPCNoticeLst_DoubleClick);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(236, 15);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(44, 19);
            this.txtPort.TabIndex = 1;
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort.Location = new System.Drawing.Point(6, 18);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(224, 12);
            this.lblPort.TabIndex = 9;
            this.lblPort.Text = "仕分け通知受信アプリケーションのポート番号：";
            // 
            // grbMailNotice
            // 
            this.grbMailNotice.Controls.Add(this.btnMailDelete);
            this.grbMailNotice.Controls.Add(this.btnMailUpdate);
            this.grbMailNotice.Controls.Add(this.btnMailAdd);
            this.grbMailNotice.Controls.Add(this.lsbMailNoticeLst);
            this.grbMailNotice.Location = new System.Drawing.Point(14, 212);
            this.grbMailNotice.Name = "grbMailNotice";
            this.grbMailNotice.Size = new System.Drawing.Size(618, 152);
            this.grbMailNotice.TabIndex = 2;
            this.grbMailNotice.TabStop = false;
            this.grbMailNotice.Text = "メール通知先";
            // 
            // btnMailDelete
            // 
            this.btnMailDelete.Location = new System.Drawing.Point(532, 78);
            this.btnMailDelete.Name = "btnMailDelete";
            this.btnMailDelete.Size = new System.Drawing.Size(80, 24);
            this.btnMailDelete.TabIndex = 4;
            this.btnMailDelete.Text = "削除(Z)";
            this.btnMailDelete.UseVisualStyleBackColor = true;
            this.btnMailDelete.Click += new System.EventHandler(this.btnMailDelete_Click);
            // 
            // btnMailUpdate
            // 
            this.btnMailUpdate.Location = new System.Drawing.Point(532, 48);
            this.btnMailUpdate.Name = "btnMailUpdate";
            this.btnMailUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnMailUpdate.TabIndex = 3;
            this.btnMailUpdate.Text = "編集(Y)";
            this.btnMailUpdate.UseVisualStyleBackColor = true;
            this.btnMailUpdate.Click += new System.EventHandler(this.btnMailUpdate_Click);
            // 
            // btnMailAdd
            // 
            this.btnMailAdd.Location = new System.Drawing.Point(532, 18);
            this.btnMailAdd.Name = "btnMailAdd";
            this.btnMailAdd.Size = new System.Drawing.Size(80, 24);
            this.btnMailAdd.TabIndex = 2;
            this.btnMailAdd.Text = "新規登録(X)";
            this.btnMailAdd.UseVisualStyleBackColor = true;
            this.btnMailAdd.Click += new System.EventHandler(this.btnMailAdd_Click);
            // 
            // lsbMailNoticeLst
            // 
            this.lsbMailNoticeLst.FormattingEnabled = true;
            this.lsbMailNoticeLst.ItemHeight = 12;
            this.lsbMailNoticeLst.Location = new System.Drawing.Point(6, 18);
            this.lsbMailNoticeLst.Name = "lsbMailNoticeLst";
            this.lsbMailNoticeLst.Size = new System.Drawing.Size(520, 124);
            this.lsbMailNoticeLst.TabIndex = 1;
            this.lsbMailNoticeLst.DoubleClick += new System.EventHandler(this.lsbMailNoticeLst_DoubleClick);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(97, 12);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "通知グループ名称：";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(115, 9);
            this.txtGroupName.MaxLength = 30;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(387, 19);
            this.txtGroupName.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 370);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmNoticeGroupSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 407);
            this.Controls.Add(this.grbPopupNotice);
            this.Controls.Add(this.grbMailNotice);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtGroupName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeGroupSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知グループ設定画面";
            this.Load += new System.EventHandler(this.frmNoticeGroupSetting_Load);
            this.grbPopupNotice.ResumeLayout(false);
            this.grbPopupNotice.PerformLayout();
            this.grbMailNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grbPopupNotice;
        private System.Windows.Forms.Button btnPCDelete;
        private System.Windows.Forms.Button btnPCUpdate;
        private System.Windows.Forms.Button btnPCAdd;
        public System.Windows.Forms.ListBox lsbPCNoticeLst;
        public System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.GroupBox grbMailNotice;
        private System.Windows.Forms.Button btnMailDelete;
        private System.Windows.Forms.Button btnMailUpdate;
        private System.Windows.Forms.Button btnMailAdd;
        public System.Windows.Forms.ListBox lsbMailNoticeLst;
        private System.Windows.Forms.Label lblName;
        public System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;

    }
}
