using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonControls;
using DRADEZA;
using DRADEZA.Controls;
using OPI;

namespace OBSPluginOutputFtp
{
    /// <summary>
    /// The plugin's admin screen: the FTP server and folder (uctFtpServerSettings), the output
    /// format (uctOutputConfig), the naming rules, the XML index file and the PDF keywords, per
    /// document model when there are models. The plugin handles its buttons and saving.
    /// </summary>
    public class frmFtpOutPutSetting : Form
    {
        private readonly uctFtpServerSettings uctFtpServerSettings = new uctFtpServerSettings { Left = 10, Top = 40 };
        private readonly Label lblModels = new Label { Left = 10, Top = 12, Width = 120 };
        private readonly CheckBox checkBoxXmlFtp = new CheckBox { Left = 10, Top = 450, Width = 300 };

        public ComboBox ComboBoxCheckedModels = new ComboBox { Left = 140, Top = 8, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        public uctOutputConfig UctOutputConfig = new uctOutputConfig { Left = 10, Top = 245 };
        public uctDocFolderNaming UctDocFolderNaming = new uctDocFolderNaming { Left = 10, Top = 350 };
        public CheckBox CheckBoxPdfKeyWord = new CheckBox { Left = 10, Top = 475, Width = 300 };
        public LinkLabel LinkLabelPdfKeyWord = new LinkLabel { Left = 320, Top = 478, AutoSize = true };
        public Button BtnValider = new Button { Left = 440, Top = 510, Width = 110 };

        /// <summary>
        /// The plugin the screen configures.
        /// </summary>
        public OBSPluginOutputFtp ObsPluginOutputFTP { get; set; }

        /// <summary>
        /// The indexes that the LAD models read.
        /// </summary>
        public List<IndexLAD> ListIndexesLad { get; set; }

        /// <summary>
        /// The output format of the output shown.
        /// </summary>
        public string Output { get; set; }

        public frmFtpOutPutSetting()
        {
            ListIndexesLad = new List<IndexLAD>();
            Text = I18n._("ftp.frmFtpOutPutSetting.text");
            ClientSize = new Size(560, 545);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            lblModels.Text = I18n._("Model");
            checkBoxXmlFtp.Text = I18n._("frmFtpOutPutSetting.checkBoxXmlFtp");
            CheckBoxPdfKeyWord.Text = I18n._("frmFtpOutPutSetting.CheckBoxPdfKeyWord");
            LinkLabelPdfKeyWord.Text = I18n._("frmFtpOutPutSetting.LinkLabelPdfKeyWord");
            BtnValider.Text = I18n._("frmFtpOutPutSetting.BtnValider");
            Controls.AddRange(new Control[] { lblModels, ComboBoxCheckedModels, uctFtpServerSettings, UctOutputConfig, UctDocFolderNaming, checkBoxXmlFtp, CheckBoxPdfKeyWord, LinkLabelPdfKeyWord, BtnValider });
        }

        public string FtpServer
        {
            get { return uctFtpServerSettings.FtpServer; }
            set { uctFtpServerSettings.FtpServer = value; }
        }

        public string FtpUser
        {
            get { return uctFtpServerSettings.FtpUser; }
            set { uctFtpServerSettings.FtpUser = value; }
        }

        public string FtpUserPwd
        {
            get { return uctFtpServerSettings.FtpUserPwd; }
            set { uctFtpServerSettings.FtpUserPwd = value; }
        }

        public string FtpPort
        {
            get { return uctFtpServerSettings.FtpPort; }
            set { uctFtpServerSettings.FtpPort = value; }
        }

        public bool EnableSSl
        {
            get { return uctFtpServerSettings.FtpEnableSSl; }
            set { uctFtpServerSettings.FtpEnableSSl = value; }
        }

        public string FtpSelectedPath
        {
            get { return uctFtpServerSettings.CurrentPath; }
            set { uctFtpServerSettings.CurrentPath = value; }
        }

        public Encoding EncodingFtp
        {
            get { return uctFtpServerSettings.EncodingFtp; }
            set { uctFtpServerSettings.EncodingFtp = value; }
        }

        /// <summary>
        /// Whether an encoding other than the system's is chosen; false goes back to the system's.
        /// </summary>
        public bool FTPEncoding
        {
            get { return !EncodingFtp.Equals(Encoding.Default); }
            set
            {
                if (!value)
                {
                    EncodingFtp = Encoding.Default;
                }
            }
        }

        /// <summary>
        /// The XML index file is sent beside each document.
        /// </summary>
        public bool XMLFtp
        {
            get { return checkBoxXmlFtp.Checked; }
            set { checkBoxXmlFtp.Checked = value; }
        }

        public Model SelectedModel
        {
            get { return ComboBoxCheckedModels.SelectedItem as Model; }
        }

        /// <summary>
        /// Lists the LAD models, whose documents get an output each, and returns them. The LAD
        /// plugin that defines the models is not part of this code base, so none is listed and the
        /// screen configures the one output.
        /// </summary>
        public List<Model> ShowLadModels()
        {
            ComboBoxCheckedModels.Items.Clear();
            lblModels.Visible = ComboBoxCheckedModels.Visible = false;
            return new List<Model>();
        }
    }
}
