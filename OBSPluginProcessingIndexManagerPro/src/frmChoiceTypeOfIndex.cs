/*
 * A dialog where the user names an index field, marks it mandatory and picks its type: list
 * element, text, number, decimal, date or formatted. Validation reads and writes static state on
 * uctIndex. When indiceControlIndexFormat is -1 the field is new, and only uctIndex.TypeIndex and
 * IsMandatoryFields are set. Otherwise the entry at that position in uctIndex.IndexViewList is
 * replaced by a newly built control. Formatted fields are passed to frmEditIndex through its
 * static members before that editor opens, and list fields take the list options given to the
 * second constructor. After validation the static controlIndex, when set, is asked to refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    public class frmChoiceTypeOfIndex : Form
    {
        #region variable declaration
        
        /// <summary>
        /// Shared by every instance; btnValidate_Click calls UpdateControl on it after validating,
        /// unless it is null or a branch returns early.
        /// </summary>
        public static uctIndex controlIndex;
        /// <summary>
        /// These four list options are only stored by the four-argument constructor and only read
        /// when an existing field is turned into a list field. With the parameterless constructor
        /// they stay false and null.
        /// </summary>
        private bool _includeAllItem;
        private bool _IncludeAllPathIndex;
        private bool _fixedDepth;
        private string _separator;
        private IContainer components;
        private GroupBox choiceTypeIndex;
        private RadioButton textIndex;
        private RadioButton elementOfList;
        private Button btnValidate;
        private Button btnCancel;
        private RadioButton formatedIndex;
        private RadioButton dateIndex;
        private RadioButton numberIndex;
        private NumericUpDown numericUpDownNumber;
        private NumericUpDown numericUpDownText;
        private ComboBox dateFormat;
        private Label label1;
        private TextBox indexName;
        private ToolTip toolTip1;
        private CheckBox checkMandatoryField;
        private RadioButton decimalIndex;

        #endregion

        #region variable property

        /// <summary>
        /// The next five properties read and write the dialog's input controls directly, so a
        /// caller can preload an existing field's values before showing the form.
        /// </summary>
        public bool mandatory
        {
            get { return checkMandatoryField.Checked; }
            set { checkMandatoryField.Checked = value; }
        }

        public string nomIndex
        {
            get { return indexName.Text; }
            set { indexName.Text = value; }
        }

        /// <summary>
        /// The getter truncates the control's decimal value to int. The setter goes through
        /// NumericUpDown.Value, which throws if the value is outside the control's Minimum..Maximum
        /// range.
        /// </summary>
        public int lengthText
        {
            get { return (int)numericUpDownText.Value; }
            set { numericUpDownText.Value = (decimal)value; }
        }

        public int lengthNumber
        {
            get { return (int)numericUpDownNumber.Value; }
            set { numericUpDownNumber.Value = (decimal)value; }
        }

        public string dateForm
        {
            get { return dateFormat.Text; }
            set { dateFormat.Text = value; }
        }

        /// <summary>
        /// These properties expose the type radio buttons. A setter only replaces the field
        /// reference, so validation then reads the assigned button while the original control stays
        /// on the form.
        /// </summary>
        public RadioButton list
        {
            get { return elementOfList; }
            set { elementOfList = value; }
        }

        public RadioButton textInd
        {
            get { return textIndex; }
            set { textIndex = value; }
        }

        public RadioButton dateInd
        {
            get { return dateIndex; }
            set { dateIndex = value; }
        }

        public RadioButton nombre
        {
            get { return numberIndex; }
            set { numberIndex = value; }
        }

        public RadioButton decimalNumber
        {
            get { return decimalIndex; }
            set { decimalIndex = value; }
        }

        public RadioButton formatedInd
        {
            get { return formatedIndex; }
            set { formatedIndex = value; }
        }
        #endregion

        //variable absolute value
        private int pasHorizontal = 103;
        /// <summary>
        /// Layout offsets used when existing formatted parts are placed on the editor's panel: x is
        /// always 103, and the nth part's y is 50 * n - 20.
        /// </summary>
        private int pasVertical = 50;

        /// <summary>
        /// Translation and CustomUI run after InitializeComponent because both assign properties of
        /// the controls it creates.
        /// </summary>
        public frmChoiceTypeOfIndex()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Traduction();
            CustomUI();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus the list options later copied onto a
        /// rebuilt list field.
        /// </summary>
        public frmChoiceTypeOfIndex(bool includeAllItem, bool IncludeAllPathIndex, string separator, bool fixedDepth)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Traduction();
            _includeAllItem = includeAllItem;
            _IncludeAllPathIndex = IncludeAllPathIndex;
            _separator = separator;
            _fixedDepth = fixedDepth;
            CustomUI();
        }

        #region customUI

        /// <summary>
        /// Replaces the designer's icon, group-box colour and button images with values loaded from
        /// paths in OBSConst. A missing image file makes Image.FromFile throw here, inside the
        /// constructor.
        /// </summary>
        private void CustomUI()
        {
            Icon = new System.Drawing.Icon(OBSConst.ProductIco);

            choiceTypeIndex.ForeColor = OBSConst.gbxForeColor;

            btnValidate.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnOKBackgroundImage);
            btnCancel.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnCancelBackgroundImage);
        }

        #endregion

        #region traduction

        /// <summary>
        /// Localises the captions through OPI.I18n. Any exception is only logged, and the captions
        /// after the failing line keep their designer text.
        /// </summary>
        private void Traduction()
        {
            try
            {
                this.Text = OPI.I18n._("frmChoiceTypeOfIndex.Text");
                label1.Text = OPI.I18n._("lblIndexName.Text");
                checkMandatoryField.Text = OPI.I18n._("checkMandatoryField.Text");
                choiceTypeIndex.Text = OPI.I18n._("choiceTypeIndex.Text");
                elementOfList.Text = OPI.I18n._("elementOfList.Text");
                textIndex.Text = OPI.I18n._("textIndex.Text");
                numberIndex.Text = OPI.I18n._("numberIndex.Text");
                dateIndex.Text = OPI.I18n._("dateIndex");
                formatedIndex.Text = OPI.I18n._("formatedIndex.Text");
                btnValidate.Text = OPI.I18n._("btnValider.Text");
                btnCancel.Text = OPI.I18n._("btnCancel.Text");
                decimalIndex.Text = OPI.I18n._("decimal.Text");
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        #endregion

        #region event

        /// <summary>
        /// The checks run in this order: the name must not already be found by
        /// uctIndex.FindedIndex, and it must not be empty. Then the branch depends on
        /// indiceControlIndexFormat. Each type check is a separate if, so if no radio button is
        /// checked nothing is stored and the form stays open. Close does not end this method, so
        /// the code after a Close still runs.
        /// </summary>
        private void btnValidate_Click(object sender, System.EventArgs e)
        {
            uctIndexFormat uctControlIndexFormat = new uctIndexFormat();

            try
            {
                // The current position is passed along with the name, and FindedIndex decides what
                // counts as a clash. A true result shows the duplicate-name message.
                if (!uctIndex.FindedIndex(nomIndex, uctIndex.indiceControlIndexFormat))
                {
                    // Only an exactly empty name is rejected; a name made of spaces passes.
                    if (nomIndex != string.Empty)
                    {
                        // -1 marks a field that does not exist yet. Any other value is a position
                        // in uctIndex.IndexViewList that the edit branches overwrite.
                        if (uctIndex.indiceControlIndexFormat == -1)
                        //It's a new index
                        {
                            // For a new field only the chosen type name is recorded in
                            // uctIndex.TypeIndex; no control is built here. The length and
                            // date-format inputs are not copied by this branch.
                            uctIndex.IsMandatoryFields = checkMandatoryField.Checked;
                            // The type is stored as the enum name, while the list branch below
                            // stores the literal "Liste".
                            if (formatedIndex.Checked) //formated type index
                            {
                                uctIndex.TypeIndex = TheIndexTypes.Formated.ToString();
                                this.Close();
                            }
                            if (elementOfList.Checked) //list type index
                            {
                                // When no list exists, the message is shown and the method returns
                                // at once, so controlIndex.UpdateControl is not called.
                                if (LISTDB.VerifyListsExist())
                                {
                                    uctIndex.TypeIndex = "Liste";
                                    this.Close();
                                }
                                else
                                {
                                    MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.AnyListExist"),
                                    OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            if (textIndex.Checked) //text type index
                            {
                                // A zero length keeps the form open with an error message. For
                                // example, 0 shows the TextLength message, while 12 stores Text
                                // and closes.
                                if (numericUpDownText.Value > 0)
                                {
                                    uctIndex.TypeIndex = TheIndexTypes.Text.ToString();
                                    this.Close();
                                }
                                else
                                    MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.TextLength"),
                                    OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            if (dateIndex.Checked) //date type index
                            {
                                uctIndex.TypeIndex = TheIndexTypes.Date.ToString();
                                this.Close();
                            }
                            if (numberIndex.Checked) //number type index
                            {
                                if (numericUpDownNumber.Value > 0)
                                {
                                    uctIndex.TypeIndex = TheIndexTypes.Number.ToString();
                                    this.Close();
                                }
                                else
                                    MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.NumberLength"),
                                    OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            if (decimalIndex.Checked) //decimal type index
                            {
                                uctIndex.TypeIndex = TheIndexTypes.Decimal.ToString();
                                this.Close();
                            }
                        }
                        //It's an edited index
                        else
                        {
                            // Each edit branch builds a new control and puts it into
                            // uctIndex.IndexViewList at the current position. The control
                            // previously there is dropped, except in the formatted and list cases,
                            // which read from it first.
                            if (textIndex.Checked) //text type index
                            {
                                if (numericUpDownText.Value > 0)
                                {
                                    // A text field becomes a one-part format whose single part
                                    // carries the chosen length and the type name.
                                    uctControlIndexFormat = new uctIndexFormat();
                                    uctControlIndexFormat.TypeIndex = TheIndexTypes.Text;
                                    uctControlIndexFormat.ListOfParts = new ArrayList();
                                    uctPartOfIndex uctControlPartOfIndex = new uctPartOfIndex();
                                    uctControlPartOfIndex.ParLength.Value = numericUpDownText.Value;
                                    uctControlPartOfIndex.partType.Text = TheIndexTypes.Text.ToString();
                                    uctControlIndexFormat.ListOfParts.Add(uctControlPartOfIndex);
                                    // The displayed format is a letter plus the length; for
                                    // example, a length of 20 gives "T(20)".
                                    uctControlIndexFormat.indexFormat.Text = "T(" + numericUpDownText.Value.ToString() + ")";
                                    uctControlIndexFormat.indexName.Text = indexName.Text;
                                    uctControlIndexFormat.Indice = uctIndex.indiceControlIndexFormat;
                                    uctControlIndexFormat.MandatoryField = mandatory;
                                    uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = uctControlIndexFormat;

                                    this.Close();
                                }
                                else
                                {
                                    MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.TextLength"), OPI.I18n._("Information"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            // No length check is made here: the part length is fixed at 1 and the
                            // part type holds the chosen date format text, so the format shows as
                            // "D(" + format + ")".
                            if (dateIndex.Checked) //date type index
                            {
                                uctControlIndexFormat = new uctIndexFormat();
                                uctControlIndexFormat.TypeIndex = TheIndexTypes.Date;
                                uctControlIndexFormat.ListOfParts = new ArrayList();
                                uctPartOfIndex uctControlPartOfIndex = new uctPartOfIndex();
                                uctControlPartOfIndex.ParLength.Value = 1;
                                uctControlPartOfIndex.partType.Text = dateFormat.Text;
                                uctControlIndexFormat.ListOfParts.Add(uctControlPartOfIndex);
                                uctControlIndexFormat.indexFormat.Text = "D(" + dateFormat.Text + ")";
                                uctControlIndexFormat.indexName.Text = indexName.Text;
                                uctControlIndexFormat.Indice = uctIndex.indiceControlIndexFormat;
                                uctControlIndexFormat.MandatoryField = mandatory;
                                uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = uctControlIndexFormat;

                                this.Close();
                            }
                            if (numberIndex.Checked) //number type index
                            {
                                if (numericUpDownNumber.Value > 0)
                                {
                                    uctControlIndexFormat = new uctIndexFormat();
                                    uctControlIndexFormat.TypeIndex = TheIndexTypes.Number;
                                    uctControlIndexFormat.ListOfParts = new ArrayList();
                                    uctPartOfIndex uctControlPartOfIndex = new uctPartOfIndex();
                                    uctControlPartOfIndex.ParLength.Value = numericUpDownNumber.Value;
                                    uctControlPartOfIndex.partType.Text = TheIndexTypes.Number.ToString();
                                    uctControlIndexFormat.ListOfParts.Add(uctControlPartOfIndex);
                                    uctControlIndexFormat.indexFormat.Text = "N(" + numericUpDownNumber.Value.ToString() + ")";
                                    uctControlIndexFormat.indexName.Text = indexName.Text;
                                    uctControlIndexFormat.Indice = uctIndex.indiceControlIndexFormat;
                                    uctControlIndexFormat.MandatoryField = mandatory;
                                    uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = uctControlIndexFormat;

                                    this.Close();
                                }
                                else
                                    MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.NumberLength"),
                                    OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // A decimal field also gets a single part of length 1. Its format text
                            // is left unset and both the format box and its label are hidden
                            // instead.
                            if (decimalNumber.Checked) //decimal type index
                            {
                                uctControlIndexFormat = new uctIndexFormat();
                                uctControlIndexFormat.TypeIndex = TheIndexTypes.Decimal;
                                uctControlIndexFormat.ListOfParts = new ArrayList();
                                uctPartOfIndex uctControlPartOfIndex = new uctPartOfIndex();
                                uctControlPartOfIndex.ParLength.Value = 1;
                                uctControlPartOfIndex.partType.Text = TheIndexTypes.Decimal.ToString();
                                uctControlIndexFormat.ListOfParts.Add(uctControlPartOfIndex);
                                uctControlIndexFormat.indexFormat.Visible = false;
                                uctControlIndexFormat.indexFormatLabel.Visible = false;
                                uctControlIndexFormat.indexName.Text = indexName.Text;
                                uctControlIndexFormat.Indice = uctIndex.indiceControlIndexFormat;
                                uctControlIndexFormat.MandatoryField = mandatory;
                                uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = uctControlIndexFormat;

                                this.Close();
                            }
                            // The formatted editor is prepared through frmEditIndex's static
                            // members, which must be filled before ShowDialog. They are reset when
                            // the current entry is not already a formatted field.
                            if (formatedIndex.Checked) //formated type index
                            {
                                frmEditIndex frmEditIndexValue = new frmEditIndex();
                                frmEditIndexValue.IndexName.Text = indexName.Text;
                                // Clearing first stops part strings from a previous edit from
                                // being added to this field's list.
                                frmEditIndex.indexParts.Clear();
                                frmEditIndexValue.mandatoryField = mandatory;

                                // Existing parts are reused only when the current entry is a
                                // uctIndexFormat whose type is Formated. A list field or a
                                // single-type field opens the editor empty.
                                if (uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] is uctIndexFormat)
                                {
                                    uctControlIndexFormat = new uctIndexFormat();
                                    uctControlIndexFormat = (uctIndexFormat)uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat];

                                    if (uctControlIndexFormat.TypeIndex == TheIndexTypes.Formated)
                                    {
                                        // The counter is incremented inside the Location
                                        // expression, so the first part goes to (103, 30), the
                                        // second to (103, 80) and the third to (103, 130). The
                                        // part controls themselves are moved onto the editor's
                                        // panel, not copies.
                                        for (int i = 0; i < uctControlIndexFormat.ListOfParts.Count; )
                                        {
                                            frmEditIndex.panel1.Controls.Add((UserControl)uctControlIndexFormat.ListOfParts[i]);
                                            ((UserControl)uctControlIndexFormat.ListOfParts[i]).Location =
                                                new System.Drawing.Point(pasHorizontal, (((pasVertical * (++i)) - 20)));
                                        }
                                        // This builds the textual form of each part in the same
                                        // order: index parts become a letter plus length, and
                                        // separators become their own text.
                                        for (int i = 0; i < uctControlIndexFormat.ListOfParts.Count; i++)
                                        {
                                            if (uctControlIndexFormat.ListOfParts[i] is uctPartOfIndex)
                                            {
                                                uctPartOfIndex uct = new uctPartOfIndex();
                                                uct = (uctPartOfIndex)uctControlIndexFormat.ListOfParts[i];
                                                // A part whose type text equals the localised text
                                                // label is written as "A(len)". Any other part uses
                                                // the first character of its type text, so a part
                                                // typed "Number" with length 5 becomes "N(5)".
                                                if (uct.partType.Text == OPI.I18n._("ControlPartOfIndex.msg.text"))
                                                {
                                                    frmEditIndex.indexParts.Add("A(" + uct.ParLength.Value + ")");
                                                }
                                                else
                                                {
                                                    frmEditIndex.indexParts.Add(
                                                    uct.partType.Text[0] + "(" + uct.ParLength.Value + ")");
                                                }
                                            }
                                            else
                                            {
                                                // Every list entry that is not a uctPartOfIndex is
                                                // cast to uctIndexSeparator. An entry of any other
                                                // type would throw and land in the catch below.
                                                uctIndexSeparator uctSep = new uctIndexSeparator();
                                                uctSep = (uctIndexSeparator)uctControlIndexFormat.ListOfParts[i];
                                                frmEditIndex.indexParts.Add(uctSep.separator.Text);
                                            }

                                        }
                                        // The editor receives the current format text and its own
                                        // copy of the parts list, so changes to that list do not
                                        // alter ListOfParts itself.
                                        frmEditIndex.formatIndex.Text = uctControlIndexFormat.indexFormat.Text;
                                        frmEditIndex.controlIndexParts =
                                                    new ArrayList(uctControlIndexFormat.ListOfParts);
                                        uctControlIndexFormat.TypeIndex = TheIndexTypes.Formated;
                                        uctControlIndexFormat.MandatoryField = mandatory;
                                        uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = uctControlIndexFormat;
                                    }
                                    else
                                    {
                                        frmEditIndex.formatIndex.Text = "";
                                        frmEditIndex.controlIndexParts = new ArrayList();
                                    }
                                }
                                else
                                {
                                    frmEditIndex.formatIndex.Text = "";
                                    frmEditIndex.controlIndexParts = new ArrayList();
                                }

                                // This dialog is closed first, then the editor opens modally.
                                // UpdateControl below therefore runs only after the editor is
                                // closed.
                                this.Close();
                                frmEditIndexValue.ShowDialog();
                            }
                            // A list field needs at least one stored list. Its combo box is bound
                            // to all lists from LISTDB, using ID as the value and Name as the
                            // display text.
                            if (elementOfList.Checked) //list type index
                            {
                                if (LISTDB.VerifyListsExist())
                                {
                                    List<DBLIST> listLists = LISTDB.GetLists();

                                    uctListIndex uctControlListIndex = new uctListIndex();
                                    // The sublist controls come from the static
                                    // uctListIndex.ListOfSubcontrols, not from the field being
                                    // replaced.
                                    uctControlListIndex.SublistIndex = uctListIndex.ListOfSubcontrols;
                                    uctControlListIndex.listIndex.DataSource = listLists;
                                    uctControlListIndex.listIndex.ValueMember = "ID";
                                    uctControlListIndex.listIndex.DisplayMember = "Name";
                                    uctControlListIndex.Indice = uctIndex.indiceControlIndexFormat;
                                    uctControlListIndex.indexName.Text = indexName.Text;
                                    uctControlListIndex.MandatoryField = mandatory;
                                    uctControlListIndex.IncludeAllItem = _includeAllItem;
                                    uctControlListIndex.IncludeAllPathIndex = _IncludeAllPathIndex;
                                    uctControlListIndex.Separator = _separator;
                                    uctControlListIndex.FixedDepth = _fixedDepth;
                                    // When the field was already a list field, its selected list
                                    // text is copied over so the choice survives the rebuild.
                                    if (uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] is uctListIndex)
                                    {
                                        uctControlListIndex.listIndex.Text =
                                            ((uctListIndex)uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat])
                                            .listIndex.Text;
                                    }
                                    uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = uctControlListIndex;

                                    this.Close();
                                }
                                else
                                {
                                    MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.AnyListExist"),
                                    OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // This return also skips controlIndex.UpdateControl.
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.IndexName"), OPI.I18n._("Information"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.ExistantIndexName"), OPI.I18n._("Information"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // This is reached after a successful branch and also after the name or length
                // messages, so the refresh can run even when nothing changed.
                if (controlIndex != null)
                    controlIndex.UpdateControl();
            }
            catch (Exception ex)
            {
                // Any exception in the steps above shows a generic validation error and is logged.
                // The dialog is not closed unless Close had already been called.
                MessageBox.Show(OPI.I18n._("frmChoiceTypeOfIndex.msg.ValidationError"), OPI.I18n._("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                OPI.LogFileManager.Error("validateButton_Click", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Rebuilds the field at indiceControlIndexFormat with one part, namely the one created by
        /// CreatePartOfFormatedIndex. The format text is built from the date format for dates, and
        /// from the part type and length otherwise. The ref argument receives the new control.
        /// </summary>
        public void CreateFormatedIndex(TheIndexTypes indexType, ref uctIndexFormat controlIndexFormat)
        {
            try
            {
                uctPartOfIndex controlPartOfIndex = null;
                CreatePartOfFormatedIndex(indexType, ref controlPartOfIndex);
                controlIndexFormat = new uctIndexFormat();
                controlIndexFormat.TypeIndex = indexType;
                controlIndexFormat.ListOfParts = new ArrayList();
                // The entry added is the part created above.
                controlIndexFormat.ListOfParts.Add(controlPartOfIndex);
                // A date part's type text holds the date format, not the type name, so its first
                // letter cannot mark the type. For other types the part type is the enum name with
                // length 1; for example, Number gives "N(1)".
                if (indexType == TheIndexTypes.Date)
                    controlIndexFormat.indexFormat.Text = "D(" + dateFormat.Text + ")";
                else
                    controlIndexFormat.indexFormat.Text =
                        controlPartOfIndex.partType.Text[0] + "(" + controlPartOfIndex.ParLength.Value + ")";
                controlIndexFormat.indexName.Text = indexName.Text;
                controlIndexFormat.Indice = uctIndex.indiceControlIndexFormat;
                controlIndexFormat.MandatoryField = mandatory;
                uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = controlIndexFormat;
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// The ref argument receives a new part with length 1. Its type text is the enum name, or
        /// the current date-format text when the type is Date. If the control throws, the error is
        /// only logged and the argument keeps whatever was assigned before the failure.
        /// </summary>
        public void CreatePartOfFormatedIndex(TheIndexTypes indexType, ref uctPartOfIndex controlPartOfIndex)
        {
            try
            {
                controlPartOfIndex = new uctPartOfIndex();
                controlPartOfIndex.ParLength.Value = 1;
                controlPartOfIndex.partType.Text = indexType.ToString();
                // The name is written first and then overwritten for dates, so only dates carry
                // the date-format text.
                if (indexType == TheIndexTypes.Date)
                    controlPartOfIndex.partType.Text = dateFormat.Text;
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // An empty TypeIndex is left for the caller, as opposed to the type names stored by a
            // successful new-field validation.
            uctIndex.TypeIndex = "";
            this.Close();
        }

        /// <summary>
        /// Each length or format input is shown only while its radio button is checked.
        /// CheckedChanged also fires when a button loses its check, which hides the input again.
        /// </summary>
        private void textIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (textIndex.Checked)
                numericUpDownText.Visible = true;
            else
                numericUpDownText.Visible = false;
        }

        private void numberIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (numberIndex.Checked)
                numericUpDownNumber.Visible = true;
            else
                numericUpDownNumber.Visible = false;
        }

        private void dateIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (dateIndex.Checked)
                dateFormat.Visible = true;
            else
                dateFormat.Visible = false;
        }

        /// <summary>
        /// The four hover handlers swap the button images. Each event loads the image again from
        /// its file path through Image.FromFile.
        /// </summary>
        private void btnCancel_MouseHover(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnCancelBackgroundImageMouseHover);
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnCancelBackgroundImage);
        }

        private void btnValidate_MouseHover(object sender, EventArgs e)
        {
            btnValidate.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnOKBackgroundImageMouseHover);
        }

        private void btnValidate_MouseLeave(object sender, EventArgs e)
        {
            btnValidate.BackgroundImage = System.Drawing.Image.FromFile(OBSConst.btnOKBackgroundImage);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip, before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: it creates the controls, applies localised resources, fills the
        /// date-format list from resource strings and wires the click, hover and CheckedChanged
        /// handlers. Translation and CustomUI then overwrite the captions, the group-box colour and
        /// the button images set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChoiceTypeOfIndex));
            this.choiceTypeIndex = new System.Windows.Forms.GroupBox();
            this.decimalIndex = new System.Windows.Forms.RadioButton();
            this.dateFormat = new System.Windows.Forms.ComboBox();
            this.numericUpDownNumber = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownText = new System.Windows.Forms.NumericUpDown();
            this.formatedIndex = new System.Windows.Forms.RadioButton();
            this.dateIndex = new System.Windows.Forms.RadioButton();
            this.numberIndex = new System.Windows.Forms.RadioButton();
            this.textIndex = new System.Windows.Forms.RadioButton();
            this.elementOfList = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.indexName = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkMandatoryField = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.choiceTypeIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownText)).BeginInit();
            this.SuspendLayout();
            // 
            // choiceTypeIndex
            // 
            this.choiceTypeIndex.Controls.Add(this.decimalIndex);
            this.choiceTypeIndex.Controls.Add(this.dateFormat);
            this.choiceTypeIndex.Controls.Add(this.numericUpDownNumber);
            this.choiceTypeIndex.Controls.Add(this.numericUpDownText);
            this.choiceTypeIndex.Controls.Add(this.formatedIndex);
            this.choiceTypeIndex.Controls.Add(this.dateIndex);
            this.choiceTypeIndex.Controls.Add(this.numberIndex);
            this.choiceTypeIndex.Controls.Add(this.textIndex);
            this.choiceTypeIndex.Controls.Add(this.elementOfList);
            resources.ApplyResources(this.choiceTypeIndex, "choiceTypeIndex");
            this.choiceTypeIndex.ForeColor = System.Drawing.Color.Orange;
            this.choiceTypeIndex.Name = "choiceTypeIndex";
            this.choiceTypeIndex.TabStop = false;
            // 
            // decimalIndex
            // 
            resources.ApplyResources(this.decimalIndex, "decimalIndex");
            this.decimalIndex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.decimalIndex.Name = "decimalIndex";
            this.decimalIndex.TabStop = true;
            this.decimalIndex.UseVisualStyleBackColor = true;
            // 
            // dateFormat
            // 
            resources.ApplyResources(this.dateFormat, "dateFormat");
            this.dateFormat.FormattingEnabled = true;
            this.dateFormat.Items.AddRange(new object[] {
            resources.GetString("dateFormat.Items"),
            resources.GetString("dateFormat.Items1"),
            resources.GetString("dateFormat.Items2"),
            resources.GetString("dateFormat.Items3"),
            resources.GetString("dateFormat.Items4"),
            resources.GetString("dateFormat.Items5"),
            resources.GetString("dateFormat.Items6"),
            resources.GetString("dateFormat.Items7"),
            resources.GetString("dateFormat.Items8")});
            this.dateFormat.Name = "dateFormat";
            // 
            // numericUpDownNumber
            // 
            resources.ApplyResources(this.numericUpDownNumber, "numericUpDownNumber");
            this.numericUpDownNumber.Name = "numericUpDownNumber";
            // 
            // numericUpDownText
            // 
            resources.ApplyResources(this.numericUpDownText, "numericUpDownText");
            this.numericUpDownText.Name = "numericUpDownText";
            // 
            // formatedIndex
            // 
            resources.ApplyResources(this.formatedIndex, "formatedIndex");
            this.formatedIndex.BackColor = System.Drawing.Color.White;
            this.formatedIndex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.formatedIndex.Name = "formatedIndex";
            this.formatedIndex.TabStop = true;
            this.formatedIndex.UseVisualStyleBackColor = false;
            // 
            // dateIndex
            // 
            resources.ApplyResources(this.dateIndex, "dateIndex");
            this.dateIndex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dateIndex.Name = "dateIndex";
            this.dateIndex.TabStop = true;
            this.dateIndex.UseVisualStyleBackColor = true;
            this.dateIndex.CheckedChanged += new System.EventHandler(this.dateIndex_CheckedChanged);
            // 
            // numberIndex
            // 
            resources.ApplyResources(this.numberIndex, "numberIndex");
            this.numberIndex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numberIndex.Name = "numberIndex";
            this.numberIndex.TabStop = true;
            this.numberIndex.UseVisualStyleBackColor = true;
            this.numberIndex.CheckedChanged += new System.EventHandler(this.numberIndex_CheckedChanged);
            // 
            // textIndex
            // 
            resources.ApplyResources(this.textIndex, "textIndex");
            this.textIndex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textIndex.Name = "textIndex";
            this.textIndex.TabStop = true;
            this.textIndex.UseVisualStyleBackColor = true;
            this.textIndex.CheckedChanged += new System.EventHandler(this.textIndex_CheckedChanged);
            // 
            // elementOfList
            // 
            resources.ApplyResources(this.elementOfList, "elementOfList");
            this.elementOfList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.elementOfList.Name = "elementOfList";
            this.elementOfList.TabStop = true;
            this.elementOfList.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // indexName
            // 
            resources.ApplyResources(this.indexName, "indexName");
            this.indexName.Name = "indexName";
            // 
            // checkMandatoryField
            // 
            resources.ApplyResources(this.checkMandatoryField, "checkMandatoryField");
            this.checkMandatoryField.Name = "checkMandatoryField";
            this.checkMandatoryField.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = Resources.btn_vista_cancel_Off_130_30;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseHover += new System.EventHandler(this.btnCancel_MouseHover);
            // 
            // btnValidate
            // 
            this.btnValidate.BackColor = System.Drawing.Color.White;
            this.btnValidate.BackgroundImage = Resources.btn_vista_ok_Off_130_30;
            resources.ApplyResources(this.btnValidate, "btnValidate");
            this.btnValidate.FlatAppearance.BorderSize = 0;
            this.btnValidate.ForeColor = System.Drawing.Color.White;
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.UseVisualStyleBackColor = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            this.btnValidate.MouseLeave += new System.EventHandler(this.btnValidate_MouseLeave);
            this.btnValidate.MouseHover += new System.EventHandler(this.btnValidate_MouseHover);
            // 
            // frmChoiceTypeOfIndex
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkMandatoryField);
            this.Controls.Add(this.indexName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.choiceTypeIndex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChoiceTypeOfIndex";
            this.ShowInTaskbar = false;
            this.choiceTypeIndex.ResumeLayout(false);
            this.choiceTypeIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
