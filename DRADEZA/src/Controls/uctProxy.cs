/*
 * A Windows Forms user control where the user picks one of three proxy modes: no proxy, a default
 * proxy, or a manual IP, port, login and password. The choice is mirrored into PreferencesManager.
 * The constructor builds the controls, replaces their captions with I18n text, then reads the
 * stored preferences back into the radio buttons and text boxes. After that, every radio change
 * and every text edit calls SaveStatus, so settings are written as the user works rather than on a
 * confirm step. Because LoadStatus sets Checked and Text, those same handlers can fire and save
 * while the control is still being constructed.
 */
namespace DRADEZA.Controls
{
    using OPI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class uctProxy : UserControl
    {
        private IContainer components;
        public GroupBox gbxProxy;
        private Label labelinfo;
        private Label labelIP;
        private Label labelLogin;
        private Label labelPort;
        private Label labelPwd;
        /// <summary>
        /// Holds the IP, port, login and password rows; it starts disabled and only the shared
        /// radio handler switches it on or off.
        /// </summary>
        private Panel panelPersonalisedProxy;
        private RadioButton radioButtonDefaultProxy;
        private RadioButton radioButtonNoProxy;
        private RadioButton radioButtonPersonalisedProxy;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox textBoxLogin;
        private TextBox textBoxPort;
        private TextBox textBoxPwd;
        private TextBox ipAddress;

        public uctProxy()
        {
            // InitializeComponent must run first, because traduction and LoadStatus write to
            // controls that are null until it does; LoadStatus runs last so stored values override
            // designer defaults such as the checked no-proxy button and port 80.
            this.InitializeComponent();
            this.traduction();
            this.LoadStatus();
        }

        /// <summary>
        /// Replaces each designer caption with I18n._ looked up by a key of the form
        /// uctProxy.&lt;field name&gt;.
        /// </summary>
        private void traduction()
        {
            this.radioButtonNoProxy.Text = I18n._("uctProxy.radioButtonNoProxy");
            this.radioButtonDefaultProxy.Text = I18n._("uctProxy.radioButtonDefaultProxy");
            this.radioButtonPersonalisedProxy.Text = I18n._("uctProxy.radioButtonPersonalisedProxy");
            this.labelIP.Text = I18n._("uctProxy.labelIP");
            this.labelPort.Text = I18n._("uctProxy.labelPort");
            this.labelLogin.Text = I18n._("uctProxy.labelLogin");
            this.labelPwd.Text = I18n._("uctProxy.labelPwd");
            this.labelinfo.Text = I18n._("uctProxy.labelinfo");
            this.gbxProxy.Text = I18n._("uctProxy.gbxProxy");
        }

        /// <summary>
        /// Each flag is read with bool.Parse, which accepts the True/False text SaveStatus writes
        /// and throws on null or any other text; the throw is logged and the designer default
        /// stays. A flag is applied only when it parses as true, so a stored False never unchecks a
        /// button.
        /// </summary>
        private void LoadStatus()
        {
            try
            {
                if (bool.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_NO_PROXY)))
                {
                    this.radioButtonNoProxy.Checked = bool.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_NO_PROXY));
                }
            }
            catch (Exception exception)
            {
                LogFileManager.Info("Valeur non initialisé", typeof(uctProxy), exception);
            }
            try
            {
                if (bool.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DefaultProxy)))
                {
                    this.radioButtonDefaultProxy.Checked = bool.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DefaultProxy));
                }
            }
            catch (Exception exception2)
            {
                LogFileManager.Error("Valeur non initialisé", typeof(uctProxy), exception2);
            }
            // The four text fields are loaded inside this outer try, so a missing or unparsable
            // manual-proxy flag skips all of them and they keep their designer values (empty, or
            // 80 for the port).
            try
            {
                if (bool.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY)))
                {
                    this.radioButtonPersonalisedProxy.Checked = bool.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY));
                }
                try
                {
                    this.ipAddress.Text = PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_IP);
                }
                catch (Exception exception3)
                {
                    LogFileManager.Error("Valeur non initialisé", typeof(uctProxy), exception3);
                }
                try
                {
                    this.textBoxPort.Text = PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_PORT);
                }
                catch (Exception exception4)
                {
                    LogFileManager.Error("Valeur non initialisé", typeof(uctProxy), exception4);
                }
                try
                {
                    this.textBoxLogin.Text = PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_LOGIN);
                }
                catch (Exception exception5)
                {
                    LogFileManager.Error("Valeur non initialisé", typeof(uctProxy), exception5);
                }
                try
                {
                    this.textBoxPwd.Text = PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_DEFINED_PROXY_PWD);
                }
                catch (Exception exception6)
                {
                    LogFileManager.Error("Valeur non initialisé", typeof(uctProxy), exception6);
                }
            }
            catch (Exception exception7)
            {
                LogFileManager.Error("Valeur non initialisé", typeof(uctProxy), exception7);
            }
        }

        /// <summary>
        /// Writes the three mode flags via bool.ToString; with manual selected that is False,
        /// False, True. A text field is written only while it has focus, so each call saves just
        /// the box being typed in, and text set from code while unfocused is not stored. The first
        /// failing write stops the remaining ones and is logged.
        /// </summary>
        public void SaveStatus()
        {
            try
            {
                PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_NO_PROXY, this.radioButtonNoProxy.Checked.ToString(), true);
                PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_DefaultProxy, this.radioButtonDefaultProxy.Checked.ToString(), true);
                PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_DEFINED_PROXY, this.radioButtonPersonalisedProxy.Checked.ToString(), true);
                if (this.ipAddress.Focused)
                {
                    PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_DEFINED_PROXY_IP, this.ipAddress.Text, true);
                }
                if (this.textBoxPort.Focused)
                {
                    PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_DEFINED_PROXY_PORT, this.textBoxPort.Text, true);
                }
                if (this.textBoxLogin.Focused)
                {
                    PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_DEFINED_PROXY_LOGIN, this.textBoxLogin.Text, true);
                }
                if (this.textBoxPwd.Focused)
                {
                    PreferencesManager.SetAttributeValue(OBSConst.PREF_OBS_DEFINED_PROXY_PWD, this.textBoxPwd.Text, true);
                }
            }
            catch (Exception exception)
            {
                LogFileManager.Error("PB Sauvegarde", typeof(uctProxy), exception);
            }
        }

        /// <summary>
        /// Shared by all three radio buttons and decided by sender alone: the no-proxy and default
        /// buttons disable the manual panel, any other sender enables it, then the state is saved.
        /// </summary>
        private void radioButtonNoProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.radioButtonNoProxy)
            {
                this.panelPersonalisedProxy.Enabled = false;
            }
            else if (sender == this.radioButtonDefaultProxy)
            {
                this.panelPersonalisedProxy.Enabled = false;
            }
            else
            {
                this.panelPersonalisedProxy.Enabled = true;
            }
            this.SaveStatus();
        }

        /// <summary>
        /// Shared TextChanged handler for all four text boxes, so each keystroke triggers a save.
        /// </summary>
        private void ipAddress_TextChanged(object sender, EventArgs e)
        {
            this.SaveStatus();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases components only on an explicit dispose, then lets the base class dispose
            // the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a group box filled by a four-row table: three radio buttons in rows of 12.41998%
        /// each, and the manual panel taking the remaining 62.74008% (3 × 12.41998 + 62.74008 =
        /// 100). Every CheckedChanged and TextChanged event is wired to the two shared handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxProxy = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.radioButtonNoProxy = new RadioButton();
            this.radioButtonDefaultProxy = new RadioButton();
            this.radioButtonPersonalisedProxy = new RadioButton();
            this.panelPersonalisedProxy = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.labelIP = new Label();
            this.labelPort = new Label();
            this.textBoxPort = new TextBox();
            this.ipAddress = new TextBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.labelLogin = new Label();
            this.textBoxLogin = new TextBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.labelPwd = new Label();
            this.textBoxPwd = new TextBox();
            this.labelinfo = new Label();
            this.gbxProxy.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelPersonalisedProxy.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            base.SuspendLayout();

            this.gbxProxy.AutoSize = true;
            this.gbxProxy.Controls.Add(this.tableLayoutPanel1);
            this.gbxProxy.Dock = DockStyle.Fill;
            this.gbxProxy.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.gbxProxy.ForeColor = Color.Orange;
            this.gbxProxy.Location = new Point(0, 0);
            this.gbxProxy.Name = "gbxProxy";
            this.gbxProxy.Size = new Size(505, 276);
            this.gbxProxy.TabIndex = 3;
            this.gbxProxy.TabStop = false;
            this.gbxProxy.Text = "Paramètres proxy";

            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonNoProxy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonDefaultProxy, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonPersonalisedProxy, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelPersonalisedProxy, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 12.41998f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 12.41998f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 12.41998f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 62.74008f));
            this.tableLayoutPanel1.Size = new Size(499, 254);
            this.tableLayoutPanel1.TabIndex = 0;

            this.radioButtonNoProxy.AutoSize = true;
            this.radioButtonNoProxy.Checked = true;
            this.radioButtonNoProxy.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.radioButtonNoProxy.ForeColor = Color.Black;
            this.radioButtonNoProxy.Location = new Point(3, 3);
            this.radioButtonNoProxy.Name = "radioButtonNoProxy";
            this.radioButtonNoProxy.Size = new Size(84, 17);
            this.radioButtonNoProxy.TabIndex = 0;
            this.radioButtonNoProxy.TabStop = true;
            this.radioButtonNoProxy.Text = "Aucun proxy";
            this.radioButtonNoProxy.UseVisualStyleBackColor = true;
            this.radioButtonNoProxy.CheckedChanged += new EventHandler(this.radioButtonNoProxy_CheckedChanged);

            this.radioButtonDefaultProxy.AutoSize = true;
            this.radioButtonDefaultProxy.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.radioButtonDefaultProxy.ForeColor = Color.Black;
            this.radioButtonDefaultProxy.Location = new Point(3, 34);
            this.radioButtonDefaultProxy.Name = "radioButtonDefaultProxy";
            this.radioButtonDefaultProxy.Size = new Size(339, 17);
            this.radioButtonDefaultProxy.TabIndex = 1;
            this.radioButtonDefaultProxy.Text = "Utiliser les paramètres par défaut du navigateur web (recommandé)";
            this.radioButtonDefaultProxy.UseVisualStyleBackColor = true;
            this.radioButtonDefaultProxy.CheckedChanged += new EventHandler(this.radioButtonNoProxy_CheckedChanged);

            this.radioButtonPersonalisedProxy.AutoSize = true;
            this.radioButtonPersonalisedProxy.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.radioButtonPersonalisedProxy.ForeColor = Color.Black;
            this.radioButtonPersonalisedProxy.Location = new Point(3, 65);
            this.radioButtonPersonalisedProxy.Name = "radioButtonPersonalisedProxy";
            this.radioButtonPersonalisedProxy.Size = new Size(141, 17);
            this.radioButtonPersonalisedProxy.TabIndex = 2;
            this.radioButtonPersonalisedProxy.Text = "Configurer manuellement";
            this.radioButtonPersonalisedProxy.UseVisualStyleBackColor = true;
            this.radioButtonPersonalisedProxy.CheckedChanged += new EventHandler(this.radioButtonNoProxy_CheckedChanged);

            this.panelPersonalisedProxy.Controls.Add(this.tableLayoutPanel2);
            this.panelPersonalisedProxy.Dock = DockStyle.Fill;
            this.panelPersonalisedProxy.Enabled = false;
            this.panelPersonalisedProxy.Location = new Point(3, 96);
            this.panelPersonalisedProxy.Name = "panelPersonalisedProxy";
            this.panelPersonalisedProxy.Size = new Size(493, 155);
            this.panelPersonalisedProxy.TabIndex = 3;

            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelinfo, 0, 3);
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel2.Size = new Size(493, 151);
            this.tableLayoutPanel2.TabIndex = 0;

            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 137f));
            this.tableLayoutPanel3.Controls.Add(this.labelIP, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelPort, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBoxPort, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.ipAddress, 1, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel3.Size = new Size(487, 31);
            this.tableLayoutPanel3.TabIndex = 0;

            this.labelIP.AutoSize = true;
            this.labelIP.Dock = DockStyle.Fill;
            this.labelIP.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.labelIP.ForeColor = Color.Black;
            this.labelIP.Location = new Point(3, 0);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new Size(94, 31);
            this.labelIP.TabIndex = 0;
            this.labelIP.Text = "IP";
            this.labelIP.TextAlign = ContentAlignment.MiddleCenter;

            this.labelPort.AutoSize = true;
            this.labelPort.Dock = DockStyle.Fill;
            this.labelPort.Font = new Font("Segoe UI Light", 9f);
            this.labelPort.ForeColor = Color.Black;
            this.labelPort.Location = new Point(303, 0);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new Size(44, 31);
            this.labelPort.TabIndex = 1;
            this.labelPort.Text = "Port";
            this.labelPort.TextAlign = ContentAlignment.MiddleCenter;

            this.textBoxPort.Dock = DockStyle.Fill;
            this.textBoxPort.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxPort.Location = new Point(353, 3);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new Size(131, 23);
            this.textBoxPort.TabIndex = 1;
            this.textBoxPort.Text = "80";
            this.textBoxPort.TextChanged += new EventHandler(this.ipAddress_TextChanged);

            this.ipAddress.Dock = DockStyle.Fill;
            this.ipAddress.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ipAddress.Location = new Point(103, 3);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Size = new Size(194, 23);
            this.ipAddress.TabIndex = 0;
            this.ipAddress.TextChanged += new EventHandler(this.ipAddress_TextChanged);

            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55f));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            this.tableLayoutPanel4.Controls.Add(this.labelLogin, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBoxLogin, 1, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 40);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel4.Size = new Size(487, 31);
            this.tableLayoutPanel4.TabIndex = 1;

            this.labelLogin.AutoSize = true;
            this.labelLogin.Dock = DockStyle.Fill;
            this.labelLogin.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.labelLogin.ForeColor = Color.Black;
            this.labelLogin.Location = new Point(3, 0);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.Size = new Size(140, 31);
            this.labelLogin.TabIndex = 0;
            this.labelLogin.Text = "Nom d'utilisateur";
            this.labelLogin.TextAlign = ContentAlignment.MiddleCenter;

            this.textBoxLogin.Dock = DockStyle.Fill;
            this.textBoxLogin.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxLogin.Location = new Point(149, 3);
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Size = new Size(261, 23);
            this.textBoxLogin.TabIndex = 0;
            this.textBoxLogin.TextChanged += new EventHandler(this.ipAddress_TextChanged);

            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55f));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            this.tableLayoutPanel5.Controls.Add(this.labelPwd, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBoxPwd, 1, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 77);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel5.Size = new Size(487, 31);
            this.tableLayoutPanel5.TabIndex = 2;

            this.labelPwd.AutoSize = true;
            this.labelPwd.Dock = DockStyle.Fill;
            this.labelPwd.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.labelPwd.ForeColor = Color.Black;
            this.labelPwd.Location = new Point(3, 0);
            this.labelPwd.Name = "labelPwd";
            this.labelPwd.Size = new Size(140, 31);
            this.labelPwd.TabIndex = 1;
            this.labelPwd.Text = "Mot de passe";
            this.labelPwd.TextAlign = ContentAlignment.MiddleCenter;

            this.textBoxPwd.Dock = DockStyle.Fill;
            this.textBoxPwd.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxPwd.Location = new Point(149, 3);
            this.textBoxPwd.Name = "textBoxPwd";
            this.textBoxPwd.Size = new Size(261, 23);
            this.textBoxPwd.TabIndex = 0;
            this.textBoxPwd.UseSystemPasswordChar = true;
            this.textBoxPwd.TextChanged += new EventHandler(this.ipAddress_TextChanged);

            this.labelinfo.AutoSize = true;
            this.labelinfo.Dock = DockStyle.Fill;
            this.labelinfo.Font = new Font("Segoe UI Light", 8.25f);
            this.labelinfo.ForeColor = Color.Black;
            this.labelinfo.Location = new Point(3, 111);
            this.labelinfo.Name = "labelinfo";
            this.labelinfo.Size = new Size(487, 40);
            this.labelinfo.TabIndex = 3;
            this.labelinfo.Text = "Laissez vides le nom d'utilisateur et le mot de passe si l'authentification n'est pas nécessaire";

            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.gbxProxy);
            base.Name = "uctProxy";
            base.Size = new Size(505, 276);
            this.gbxProxy.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelPersonalisedProxy.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
