/*
 * Shows one configured index as a row of read-only name and format boxes, with buttons to edit,
 * delete, or move the row up or down. Clicking delete, up or down first runs this row's own
 * handler, which copies the row's position into the static uctIndex.indiceControlIndexFormat, and
 * then runs the matching static handler on uctIndex. Clicking edit opens frmChoiceTypeOfIndex,
 * filled in from the index type and its first part. Button images are loaded from files named in
 * OBSConst and reloaded on every hover and leave.
 */
using System.Windows.Forms;
using DRADEZA;
using System.Drawing;
using System;
using OPI;
using System.Collections;

namespace OBSPluginProcessingIndexManagerPro
{
    public partial class uctIndexFormat : UserControl
    {
        private bool _mandatoryField = false;
        /// <summary>
        /// Position of this row among the index rows; the click handlers copy it into the shared
        /// uctIndex field.
        /// </summary>
        public int Indice = 0;
        /// <summary>
        /// Parts that make up the index; the edit handler casts the first item to uctPartOfIndex
        /// for the Text, Number and Date types.
        /// </summary>
        public ArrayList ListOfParts;
        public TheIndexTypes TypeIndex;

        public bool MandatoryField
        {
            get { return _mandatoryField; }
            set { _mandatoryField = value; }
        }

        public uctIndexFormat()
        {
            InitializeComponent();
            // InitializeComponent has already subscribed btnDelete1_Click, btnUp_Click and
            // btnDown_Click. Handlers run in subscription order, so the row index is stored before
            // these uctIndex handlers run.
            btnDelete.Click += new EventHandler(uctIndex.RemoveControl);
            btnUp.Click += new System.EventHandler(uctIndex.IndexUp);
            btnDown.Click += new System.EventHandler(uctIndex.IndexDown);
            traduction();
            CustomUI();
        }

        private void CustomUI()
        {
            // These replace the images set by the designer; Image.FromFile throws if a file is
            // missing, which would make the constructor fail.
            editIndexButton.BackgroundImage = Image.FromFile(OBSConst.labelSelectBackgroundImage);
            btnDelete.BackgroundImage = Image.FromFile(OBSConst.labelDeleteWFBackgroundImage);
            btnUp.BackgroundImage = Image.FromFile(OBSConst.btnUpBackgroundImageMouseLeave);
            btnDown.BackgroundImage = Image.FromFile(OBSConst.btnDownBackgroundImageMouseLeave);
        }

        private void traduction()
        {
            // Any lookup failure is ignored, and the labels keep the text from the designer
            // resources.
            try
            {
                indexNameLabel.Text = I18n._("lblIndexName.Text");
                indexFormatLabel.Text = I18n._("lblIndexFormat.Text");
            }
            catch { }
        }

        public System.Windows.Forms.Button ButtonUp
        {
            get { return btnUp; }
            set { btnUp = value; }
        }

        public System.Windows.Forms.Button ButtonDown
        {
            get { return btnDown; }
            set { btnDown = value; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmChoiceTypeOfIndex frm = new frmChoiceTypeOfIndex();
            frm.nomIndex = indexName.Text;
            frm.mandatory = MandatoryField;

            // Set before the modal dialog opens.
            uctIndex.indiceControlIndexFormat = Indice;

            // Only Text, Number and Date read ListOfParts[0], so for those types it must hold at
            // least one uctPartOfIndex. Decimal and Formated only check their radio button, and
            // any other type leaves the dialog's choices unset.
            switch (TypeIndex)
            {
                case TheIndexTypes.Text:
                    //get the length
                    frm.lengthText = (int)((uctPartOfIndex)ListOfParts[0]).ParLength.Value;
                    frm.textInd.Checked = true;
                    break;

                case TheIndexTypes.Number:
                    //get the length
                    frm.lengthNumber = (int)((uctPartOfIndex)ListOfParts[0]).ParLength.Value;
                    frm.nombre.Checked = true;
                    break;

                case TheIndexTypes.Decimal:
                    frm.decimalNumber.Checked = true;
                    break;

                case TheIndexTypes.Date:
                    //get the date type
                    frm.dateForm = ((uctPartOfIndex)ListOfParts[0]).partType.Text;
                    frm.dateInd.Checked = true;
                    break;
                case TheIndexTypes.Formated:
                    frm.formatedInd.Checked = true;
                    break;
            }
            // Modal: this call blocks until the dialog is closed.
            frm.ShowDialog();
        }

        private void btnDelete1_Click(object sender, EventArgs e)
        {
            uctIndex.indiceControlIndexFormat = Indice;
        }

        private void editIndexButton_MouseHover(object sender, EventArgs e)
        {
            editIndexButton.BackgroundImage = Image.FromFile(OBSConst.labelSelectBackgroundImageMouseHover);
        }

        private void editIndexButton_MouseLeave(object sender, EventArgs e)
        {
            editIndexButton.BackgroundImage = Image.FromFile(OBSConst.labelSelectBackgroundImage);
        }

        private void btnDelete_MouseHover(object sender, EventArgs e)
        {
            btnDelete.BackgroundImage = Image.FromFile(OBSConst.labelDeleteWFBackgroundImageMouseHover);
        }

        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            // The default image is restored only when the image list is not empty.
            if (imgList.Images.Count > 0)
            {
                btnDelete.BackgroundImage = Image.FromFile(OBSConst.labelDeleteWFBackgroundImage);
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            uctIndex.indiceControlIndexFormat = Indice;
        }

        private void btnDown_MouseHover(object sender, EventArgs e)
        {
            btnDown.BackgroundImage = Image.FromFile(OBSConst.btnDownBackgroundImageMouseHover);
        }

        private void btnDown_MouseLeave(object sender, EventArgs e)
        {
            btnDown.BackgroundImage = Image.FromFile(OBSConst.btnDownBackgroundImageMouseLeave);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            uctIndex.indiceControlIndexFormat = Indice;
        }

        private void btnUp_MouseHover(object sender, EventArgs e)
        {
            btnUp.BackgroundImage = Image.FromFile(OBSConst.btnUpBackgroundImageMouseHover);
        }

        private void btnUp_MouseLeave(object sender, EventArgs e)
        {
            btnUp.BackgroundImage = Image.FromFile(OBSConst.btnUpBackgroundImageMouseLeave);
        }
    }
}
