namespace OBSPluginProcessingIndexFromSQL
{
    partial class frmConfigIndex
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        public System.Windows.Forms.DataGridView dataGridViewRtSemiAuto;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        public System.Windows.Forms.RichTextBox richTextBoxReqSemiAuto;
        private System.Windows.Forms.Label labelRequete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSGBDSemiAuto;
        public System.Windows.Forms.ComboBox comboBoxSgbdSemiAuto;
        public System.Windows.Forms.TextBox txtBoxPortSemiAuto;
        public System.Windows.Forms.TextBox txtBoxServerSemiAuto;
        private System.Windows.Forms.Label lblServerSemiAuto;
        private System.Windows.Forms.Label lblPortSemiAuto;
        private System.Windows.Forms.Label lblDatabaseAuto;
        public System.Windows.Forms.TextBox txtBoxDBSemiAuto;
        private System.Windows.Forms.Label lblUserAuto;
        private System.Windows.Forms.Label lblPasswordAuto;
        public System.Windows.Forms.TextBox txtBoxUserSemiAuto;
        public System.Windows.Forms.TextBox txtBoxPwdSemiAuto;
        private System.Windows.Forms.Button btnTestCnx;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnfind;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewRtSemiAuto = new System.Windows.Forms.DataGridView();
            this.labelResult = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxReqSemiAuto = new System.Windows.Forms.RichTextBox();
            this.labelRequete = new System.Windows.Forms.Label();
            this.btnTestCnx = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSGBDSemiAuto = new System.Windows.Forms.Label();
            this.comboBoxSgbdSemiAuto = new System.Windows.Forms.ComboBox();
            this.txtBoxServerSemiAuto = new System.Windows.Forms.TextBox();
            this.lblServerSemiAuto = new System.Windows.Forms.Label();
            this.lblDatabaseAuto = new System.Windows.Forms.Label();
            this.txtBoxDBSemiAuto = new System.Windows.Forms.TextBox();
            this.lblPasswordAuto = new System.Windows.Forms.Label();
            this.lblPortSemiAuto = new System.Windows.Forms.Label();
            this.lblUserAuto = new System.Windows.Forms.Label();
            this.txtBoxUserSemiAuto = new System.Windows.Forms.TextBox();
            this.txtBoxPwdSemiAuto = new System.Windows.Forms.TextBox();
            this.txtBoxPortSemiAuto = new System.Windows.Forms.TextBox();
            this.btnfind = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRtSemiAuto)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(665, 306);
            this.tableLayoutPanel3.TabIndex = 84;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.dataGridViewRtSemiAuto, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelResult, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 185);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(659, 78);
            this.tableLayoutPanel5.TabIndex = 80;
            // 
            // dataGridViewRtSemiAuto
            // 
            this.dataGridViewRtSemiAuto.AllowUserToAddRows = false;
            this.dataGridViewRtSemiAuto.AllowUserToDeleteRows = false;
            this.dataGridViewRtSemiAuto.AllowUserToResizeRows = false;
            this.dataGridViewRtSemiAuto.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRtSemiAuto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRtSemiAuto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRtSemiAuto.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRtSemiAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRtSemiAuto.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewRtSemiAuto.Location = new System.Drawing.Point(3, 33);
            this.dataGridViewRtSemiAuto.Name = "dataGridViewRtSemiAuto";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRtSemiAuto.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRtSemiAuto.RowHeadersVisible = false;
            this.dataGridViewRtSemiAuto.Size = new System.Drawing.Size(653, 42);
            this.dataGridViewRtSemiAuto.TabIndex = 84;
            // 
            // labelResult
            // 
            this.labelResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelResult.ForeColor = System.Drawing.Color.Orange;
            this.labelResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelResult.Location = new System.Drawing.Point(3, 15);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(64, 15);
            this.labelResult.TabIndex = 83;
            this.labelResult.Text = "Résultats :";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.Controls.Add(this.richTextBoxReqSemiAuto, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelRequete, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnTestCnx, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 103);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(659, 76);
            this.tableLayoutPanel4.TabIndex = 79;
            // 
            // richTextBoxReqSemiAuto
            // 
            this.richTextBoxReqSemiAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxReqSemiAuto.Location = new System.Drawing.Point(3, 33);
            this.richTextBoxReqSemiAuto.Name = "richTextBoxReqSemiAuto";
            this.richTextBoxReqSemiAuto.Size = new System.Drawing.Size(513, 40);
            this.richTextBoxReqSemiAuto.TabIndex = 83;
            this.richTextBoxReqSemiAuto.Text = "";
            this.richTextBoxReqSemiAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBoxReqSemiAuto_MouseUp);
            // 
            // labelRequete
            // 
            this.labelRequete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRequete.AutoSize = true;
            this.labelRequete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelRequete.ForeColor = System.Drawing.Color.Orange;
            this.labelRequete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRequete.Location = new System.Drawing.Point(3, 15);
            this.labelRequete.Name = "labelRequete";
            this.labelRequete.Size = new System.Drawing.Size(86, 15);
            this.labelRequete.TabIndex = 82;
            this.labelRequete.Text = "Requête SQL :";
            // 
            // btnTestCnx
            // 
            this.btnTestCnx.BackColor = System.Drawing.Color.White;
            this.btnTestCnx.BackgroundImage = global::OBSPluginProcessingIndexFromSQL.Properties.Resources.btn_vista_test_Off_130_30;
            this.btnTestCnx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTestCnx.FlatAppearance.BorderSize = 0;
            this.btnTestCnx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestCnx.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnTestCnx.ForeColor = System.Drawing.Color.White;
            this.btnTestCnx.Location = new System.Drawing.Point(522, 33);
            this.btnTestCnx.Name = "btnTestCnx";
            this.btnTestCnx.Size = new System.Drawing.Size(132, 33);
            this.btnTestCnx.TabIndex = 79;
            this.btnTestCnx.Text = "Tester";
            this.btnTestCnx.UseVisualStyleBackColor = false;
            this.btnTestCnx.Click += new System.EventHandler(this.btnTestCnx_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.lblSGBDSemiAuto, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSgbdSemiAuto, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtBoxServerSemiAuto, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblServerSemiAuto, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDatabaseAuto, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtBoxDBSemiAuto, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPasswordAuto, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPortSemiAuto, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUserAuto, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtBoxUserSemiAuto, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtBoxPwdSemiAuto, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtBoxPortSemiAuto, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnfind, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(659, 94);
            this.tableLayoutPanel1.TabIndex = 82;
            // 
            // lblSGBDSemiAuto
            // 
            this.lblSGBDSemiAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSGBDSemiAuto.AutoSize = true;
            this.lblSGBDSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblSGBDSemiAuto.ForeColor = System.Drawing.Color.Orange;
            this.lblSGBDSemiAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSGBDSemiAuto.Location = new System.Drawing.Point(79, 13);
            this.lblSGBDSemiAuto.Name = "lblSGBDSemiAuto";
            this.lblSGBDSemiAuto.Size = new System.Drawing.Size(87, 15);
            this.lblSGBDSemiAuto.TabIndex = 74;
            this.lblSGBDSemiAuto.Text = "Type du SGBD";
            // 
            // comboBoxSgbdSemiAuto
            // 
            this.comboBoxSgbdSemiAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSgbdSemiAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSgbdSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.comboBoxSgbdSemiAuto.FormattingEnabled = true;
            this.comboBoxSgbdSemiAuto.Location = new System.Drawing.Point(172, 3);
            this.comboBoxSgbdSemiAuto.Name = "comboBoxSgbdSemiAuto";
            this.comboBoxSgbdSemiAuto.Size = new System.Drawing.Size(194, 23);
            this.comboBoxSgbdSemiAuto.TabIndex = 1;
            this.comboBoxSgbdSemiAuto.SelectedIndexChanged += new System.EventHandler(this.comboBoxSgbdSemiAuto_SelectedIndexChanged);
            // 
            // txtBoxServerSemiAuto
            // 
            this.txtBoxServerSemiAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxServerSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.txtBoxServerSemiAuto.Location = new System.Drawing.Point(172, 31);
            this.txtBoxServerSemiAuto.Name = "txtBoxServerSemiAuto";
            this.txtBoxServerSemiAuto.Size = new System.Drawing.Size(194, 23);
            this.txtBoxServerSemiAuto.TabIndex = 3;
            // 
            // lblServerSemiAuto
            // 
            this.lblServerSemiAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServerSemiAuto.AutoSize = true;
            this.lblServerSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblServerSemiAuto.ForeColor = System.Drawing.Color.Orange;
            this.lblServerSemiAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblServerSemiAuto.Location = new System.Drawing.Point(114, 41);
            this.lblServerSemiAuto.Name = "lblServerSemiAuto";
            this.lblServerSemiAuto.Size = new System.Drawing.Size(52, 15);
            this.lblServerSemiAuto.TabIndex = 75;
            this.lblServerSemiAuto.Text = "Serveur";
            // 
            // lblDatabaseAuto
            // 
            this.lblDatabaseAuto.AutoSize = true;
            this.lblDatabaseAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDatabaseAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblDatabaseAuto.ForeColor = System.Drawing.Color.Orange;
            this.lblDatabaseAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDatabaseAuto.Location = new System.Drawing.Point(3, 56);
            this.lblDatabaseAuto.Name = "lblDatabaseAuto";
            this.lblDatabaseAuto.Size = new System.Drawing.Size(163, 34);
            this.lblDatabaseAuto.TabIndex = 78;
            this.lblDatabaseAuto.Text = "Base de données";
            this.lblDatabaseAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBoxDBSemiAuto
            // 
            this.txtBoxDBSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.txtBoxDBSemiAuto.Location = new System.Drawing.Point(172, 59);
            this.txtBoxDBSemiAuto.Name = "txtBoxDBSemiAuto";
            this.txtBoxDBSemiAuto.Size = new System.Drawing.Size(194, 23);
            this.txtBoxDBSemiAuto.TabIndex = 4;
            // 
            // lblPasswordAuto
            // 
            this.lblPasswordAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPasswordAuto.AutoSize = true;
            this.lblPasswordAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblPasswordAuto.ForeColor = System.Drawing.Color.Orange;
            this.lblPasswordAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPasswordAuto.Location = new System.Drawing.Point(416, 41);
            this.lblPasswordAuto.Name = "lblPasswordAuto";
            this.lblPasswordAuto.Size = new System.Drawing.Size(80, 15);
            this.lblPasswordAuto.TabIndex = 77;
            this.lblPasswordAuto.Text = "Mot de passe";
            // 
            // lblPortSemiAuto
            // 
            this.lblPortSemiAuto.AutoSize = true;
            this.lblPortSemiAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPortSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblPortSemiAuto.ForeColor = System.Drawing.Color.Orange;
            this.lblPortSemiAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPortSemiAuto.Location = new System.Drawing.Point(372, 56);
            this.lblPortSemiAuto.Name = "lblPortSemiAuto";
            this.lblPortSemiAuto.Size = new System.Drawing.Size(124, 34);
            this.lblPortSemiAuto.TabIndex = 69;
            this.lblPortSemiAuto.Text = "Port";
            this.lblPortSemiAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPortSemiAuto.Visible = false;
            // 
            // lblUserAuto
            // 
            this.lblUserAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserAuto.AutoSize = true;
            this.lblUserAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblUserAuto.ForeColor = System.Drawing.Color.Orange;
            this.lblUserAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUserAuto.Location = new System.Drawing.Point(392, 13);
            this.lblUserAuto.Name = "lblUserAuto";
            this.lblUserAuto.Size = new System.Drawing.Size(104, 15);
            this.lblUserAuto.TabIndex = 76;
            this.lblUserAuto.Text = "Nom d\'utilisateur";
            // 
            // txtBoxUserSemiAuto
            // 
            this.txtBoxUserSemiAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxUserSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.txtBoxUserSemiAuto.Location = new System.Drawing.Point(502, 3);
            this.txtBoxUserSemiAuto.Name = "txtBoxUserSemiAuto";
            this.txtBoxUserSemiAuto.Size = new System.Drawing.Size(194, 23);
            this.txtBoxUserSemiAuto.TabIndex = 5;
            // 
            // txtBoxPwdSemiAuto
            // 
            this.txtBoxPwdSemiAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxPwdSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.txtBoxPwdSemiAuto.Location = new System.Drawing.Point(502, 31);
            this.txtBoxPwdSemiAuto.Name = "txtBoxPwdSemiAuto";
            this.txtBoxPwdSemiAuto.PasswordChar = '*';
            this.txtBoxPwdSemiAuto.Size = new System.Drawing.Size(194, 23);
            this.txtBoxPwdSemiAuto.TabIndex = 6;
            // 
            // txtBoxPortSemiAuto
            // 
            this.txtBoxPortSemiAuto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.txtBoxPortSemiAuto.Location = new System.Drawing.Point(502, 59);
            this.txtBoxPortSemiAuto.Name = "txtBoxPortSemiAuto";
            this.txtBoxPortSemiAuto.Size = new System.Drawing.Size(83, 23);
            this.txtBoxPortSemiAuto.TabIndex = 2;
            this.txtBoxPortSemiAuto.Visible = false;
            // 
            // btnfind
            // 
            this.btnfind.BackColor = System.Drawing.Color.White;
            this.btnfind.BackgroundImage = global::OBSPluginProcessingIndexFromSQL.Properties.Resources.btn_vista_select_Off_130_30;
            this.btnfind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfind.FlatAppearance.BorderSize = 0;
            this.btnfind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfind.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnfind.ForeColor = System.Drawing.Color.White;
            this.btnfind.Location = new System.Drawing.Point(172, 93);
            this.btnfind.Name = "btnfind";
            this.btnfind.Size = new System.Drawing.Size(132, 1);
            this.btnfind.TabIndex = 79;
            this.btnfind.Text = "Parcourir";
            this.btnfind.UseVisualStyleBackColor = false;
            this.btnfind.Click += new System.EventHandler(this.btnfind_Click);
            this.btnfind.MouseLeave += new System.EventHandler(this.btnfind_MouseLeave);
            this.btnfind.MouseHover += new System.EventHandler(this.btnfind_MouseHover);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.46154F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.07693F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.46154F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnValidate, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 269);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(659, 34);
            this.tableLayoutPanel2.TabIndex = 83;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = global::OBSPluginProcessingIndexFromSQL.Properties.Resources.btn_vista_cancel_Off_130_30;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(390, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseHover += new System.EventHandler(this.btnCancel_MouseHover);
            // 
            // btnValidate
            // 
            this.btnValidate.BackColor = System.Drawing.Color.White;
            this.btnValidate.BackgroundImage = global::OBSPluginProcessingIndexFromSQL.Properties.Resources.btn_vista_ok_Off_130_30;
            this.btnValidate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnValidate.FlatAppearance.BorderSize = 0;
            this.btnValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnValidate.ForeColor = System.Drawing.Color.White;
            this.btnValidate.Location = new System.Drawing.Point(245, 3);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(132, 28);
            this.btnValidate.TabIndex = 0;
            this.btnValidate.Text = "Valider";
            this.btnValidate.UseVisualStyleBackColor = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            this.btnValidate.MouseLeave += new System.EventHandler(this.btnValidate_MouseLeave);
            this.btnValidate.MouseHover += new System.EventHandler(this.btnValidate_MouseHover);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Compact SQL (.sdf)|*.sdf";
            // 
            // frmConfigIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(665, 306);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmConfigIndex";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRtSemiAuto)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
