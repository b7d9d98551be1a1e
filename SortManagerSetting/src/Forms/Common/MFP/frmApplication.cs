/*
 * Dialog that edits one application name: OK closes with DialogResult.OK only when the text is not
 * blank after trimming, and GetApplicationName then gives the trimmed text.
 */
using System;
using System.Windows.Forms;
using SortManagerSetting.Control;

namespace SortManagerSetting.Forms.Common.MFP
{
    /// <summary>The application name shown on the MFP panel: one text field, OK and Cancel.</summary>
    public class frmApplication : Form
    {
        public TextBox txtApplicationName = new TextBox();
        public Button btnOK = new Button(), btnCancel = new Button();

        public frmApplication(string applicationName)
        {
            Icon = Properties.Resources.start;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 80);
            txtApplicationName.SetBounds(10, 10, 300, 20);
            txtApplicationName.Text = applicationName;
            txtApplicationName.Name = "txtApplicationName";
            btnOK.SetBounds(140, 45, 80, 23);
            btnCancel.SetBounds(230, 45, 80, 23);
            btnOK.Name = "btnOK"; btnCancel.Name = "btnCancel";
            btnOK.Text = "OK"; btnCancel.Text = "Cancel";
            Controls.AddRange(new System.Windows.Forms.Control[] { txtApplicationName, btnOK, btnCancel });
            btnOK.Click += delegate
            {
                // A blank or whitespace-only name leaves the dialog open with no message, so OK
                // never returns an empty name.
                if (txtApplicationName.Text.Trim() == "") return;
                DialogResult = DialogResult.OK;
                Close();
            };
            btnCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
        }

        /// <summary>
        /// Surrounding spaces are dropped, e.g. "  Scan " gives "Scan". The value is read straight
        /// from the text box, so it also answers after Cancel.
        /// </summary>
        public string GetApplicationName() { return txtApplicationName.Text.Trim(); }
    }
}
