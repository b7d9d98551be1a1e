/*
 * A user control that shows the input type and lets the user pick an output type, a document type
 * and a quality from three drop-down lists. The host fills the output list with
 * FillCbxOutputItems, the quality list with FillCbxQuality and the doc type list with
 * FillCbxDocType. InputType should be set before OutputType or FillCbxDocType, because both read
 * it to choose defaults and items. Changing the doc type runs cbxDocType_SelectedIndexChanged,
 * which shows or hides the quality list. Errors in the helpers are logged through
 * OPI.LogFileManager rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace DRADEZA.Controls
{
    using OPI;

    /// <summary>
	/// Class wich implement all methods to Fill DocTypeComboboxes in other
	/// Control
	/// </summary>
	public partial class uctOutputConfig : UserControl
	{
        /// <summary>
        /// Starts empty rather than null so the string comparisons on InputType in OutputType and
        /// FillCbxDocType work before any value is assigned.
        /// </summary>
        private string _inputType = String.Empty;

        /// <summary>
        /// Read only in the PDF branch of FillCbxDocType, where it limits a PDF input to the single
        /// "Default" doc type.
        /// </summary>
        public Boolean IsScan4U;

        public string InputType
        {
            get
            {
                return this._inputType;
            }

            set
            {
                this._inputType = value;
                // Keeps the bold label in step with the stored value.
                this.lblInputType.Text = value;
            }
        }

        public string OutputType
        {
            get { return this.cbxOutputType.Text; }
            set
            {
                // FindStringExact returns -1 when no item matches, which clears the selection
                // before the fallbacks below run.
                this.cbxOutputType.SelectedIndex = this.cbxOutputType.FindStringExact(value);
                // The fallbacks apply only when the list has items; on an empty list the selection
                // stays at -1.
                if (this.cbxOutputType.SelectedIndex == -1 && this.cbxOutputType.Items.Count > 0)
                {
                    if (this.InputType == "PDF" && value == OBSConst.FormatTif)
                    {
                        // With input "PDF" and a requested TIF output that is not in the list,
                        // nothing is selected and the doc type and quality rows are hidden.
                        this.cbxOutputType.SelectedIndex = -1;
                        this.DisplayQualityAndDocType(false);
                    }

                    else if (!this.InputType.Equals("") && this.cbxOutputType.Items.Contains(this.InputType))
                    {
                        // Otherwise the output defaults to the same format as the input when the
                        // list offers it, for example "TIF" in and "TIF" out.
                        this.cbxOutputType.SelectedIndex = this.cbxOutputType.Items.IndexOf(this.InputType);
                    }
                    else
                    {
                        // Last resort is the first item in the list.
                        this.cbxOutputType.SelectedIndex = 0;
                    }
                }
            }
        }

        public string DocQuality
        {
            // A hidden list reads as an empty string, so after DisplayQualityAndDocType(false) or
            // a doc type with no quality the caller gets "".
            get { return this.cbxDocQuality.Visible ? this.cbxDocQuality.Text : string.Empty; }
            set
            {
                this.cbxDocQuality.SelectedIndex = this.cbxDocQuality.FindStringExact(value);
                if (this.cbxDocQuality.SelectedIndex == -1 && this.cbxDocQuality.Items.Count > 0)
                {
                    // Index 1 is "Standard" once FillCbxQuality has filled the list, matching that
                    // method's own default.
                    this.cbxDocQuality.SelectedIndex = 1;
                }
            }
        }

        public string DocType
        {
            get { return this.cbxDocType.Visible ? this.cbxDocType.Text : string.Empty; }
            set
            {
                this.cbxDocType.SelectedIndex = this.cbxDocType.FindStringExact(value);
                if (this.cbxDocType.SelectedIndex == -1 && this.cbxDocType.Items.Count > 0)
                {
                    // Falls back to the first doc type, which FillCbxDocType has also selected by
                    // default.
                    this.cbxDocType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
		/// Constructor.
		/// </summary>
		public uctOutputConfig()
		{
			// InitializeComponent must run first because CustomUi and Traduction set properties on
			// the labels it creates.
			this.InitializeComponent();
			this.CustomUi();
            // Replaces the designer's French label texts with translated ones.
            this.Traduction();
		}

		/// <summary>
		/// This method permit to customize the look of the User Control.
		/// </summary>
		private void CustomUi()
		{
			try
			{
				this.lblInputType.ForeColor = System.Drawing.Color.Black;
				this.lblDocumentType.ForeColor = System.Drawing.Color.Black;
				this.lblDocumentQuality.ForeColor = System.Drawing.Color.Black;
                this.lblConversiontype.ForeColor = System.Drawing.Color.Black;
                this.lblTypeSortie.ForeColor = System.Drawing.Color.Black;
			}
			catch (Exception ex)
			{
				OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
			}
		}

        /// <summary>
        /// This method permit to set the texts of labels.
        /// </summary>
        private void Traduction()
        {
            try
            {
                // If one lookup throws, the labels after it keep their designer text and the error
                // is only logged.
                this.lblConversiontype.Text = OPI.I18n._("lblConversiontype.Text");
                this.lblTypeSortie.Text = OPI.I18n._("frmSharePointWorkflowSettings.lblOutputTypeText");
                this.lblDocumentQuality.Text = OPI.I18n._("uctOutputConfig_lblDocumentQuality.Text");
                this.lblDocumentType.Text = OPI.I18n._("uctOutputConfig_lblDocumentType.Text");
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
            }
        }

		/// <summary>
		/// This method permit to add items in the output combobox.
		/// </summary>
		/// <param name="outputTypes">The items to add.</param>
		public void FillCbxOutputItems(List<string> outputTypes)
		{
			try
			{
				// Clearing first makes each call replace the list; a null list leaves it empty and
				// clears the selection, so OutputType should be set afterwards.
				this.cbxOutputType.Items.Clear();
				if (outputTypes != null)
				{
					foreach (var item in outputTypes)
					{
                        // Null or empty entries are skipped so the list holds no blank choice.
                        if (!string.IsNullOrEmpty(item))
                        {
                            this.cbxOutputType.Items.Add(item);
                        }
					}
				}
			}
			catch (Exception ex)
			{
				OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
			}
		}

		/// <summary>
		/// This mathod permit to display the combo box quality and quality label.
		/// </summary>
		/// <param name="isVisible">The condition of the display.</param>
		public void DisplayQualityAndDocType(bool isVisible)
		{
			try
			{
				// Both rows are switched together; cbxDocType_SelectedIndexChanged may later show
				// the quality row again when the doc type changes.
				this.cbxDocQuality.Visible = isVisible;
				this.lblDocumentQuality.Visible = isVisible;
				this.cbxDocType.Visible = isVisible;
				this.lblDocumentType.Visible = isVisible;
			}
			catch (Exception ex)
			{
				OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
			}
		}

		/// <summary>
		/// This method permit to display the combo box quality and quality label.
		/// </summary>
		/// <param name="outputType">The output type.</param>
		public void DisplayCbxQuality(string outputType)
		{
			try
			{
				// The comparison is case-sensitive and only hides; any other value leaves
				// visibility as it was.
				if (outputType.Equals("Excel"))
				{
					this.cbxDocQuality.Visible = false;
					this.lblDocumentQuality.Visible = false;
				}
			}
			catch (Exception ex)
			{
				OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
			}
		}

		/// <summary>
		/// This method permit to add items to the cbxDocType.
		/// </summary>
		/// <param name="outputType">The selected outputType.</param>
		public void FillCbxDocType(string outputType)
		{
			try
			{
				// Case names are exact uppercase strings; any other value leaves the current items
				// untouched.
				switch (outputType)
				{
					case "WORD":
						this.cbxDocType.Items.Clear();
                        this.cbxDocType.Items.AddRange(new object[] { "WORD 2007" });
                        // Selecting index 0 raises SelectedIndexChanged, so the quality row is
                        // updated at once.
                        this.cbxDocType.SelectedIndex = 0;
						break;
					case "EXCEL":
						this.cbxDocType.Items.Clear();
                        this.cbxDocType.Items.AddRange(new object[] { "Excel 97-2003", "Excel 2007" });
                        // "Excel 97-2003" becomes selected, so the handler hides the quality row.
                        this.cbxDocType.SelectedIndex = 0;
                        break;
                    case "PDFA":
                        this.cbxDocType.Items.Clear();
                        this.cbxDocType.Items.AddRange(new object[] { "Text/Image" });
                        this.cbxDocType.SelectedIndex = 0;
                        break;
                    case "PDF":
                        this.cbxDocType.Items.Clear();
                        // For PDF output the choices depend on the input: TIF gives Image and
                        // Text/Image; PDF adds "Default" or has only "Default" when IsScan4U is
                        // set; any other input falls to the TIF choices.
                        if (this.InputType.ToUpper() == "TIF")
                        {
                            this.cbxDocType.Items.AddRange(new object[] { "Image", "Text/Image" });
                        }
                        else if (this.InputType.ToUpper() == "PDF")
                        {
                            if (this.IsScan4U)
                            {
                                this.cbxDocType.Items.AddRange(new object[] { "Default" });
                            }
                            else
                            {
                                this.cbxDocType.Items.AddRange(new object[] { "Default", "Image", "Text/Image" });
                            }
                        }
                        else
                        {
                            this.cbxDocType.Items.AddRange(new object[] { "Image", "Text/Image" });
                        }
                        // For a PDF input this selects "Default", which hides the quality row.
                        this.cbxDocType.SelectedIndex = 0;
                        break;
                    case "JPG":
                        this.cbxDocType.Items.Clear();
                        this.cbxDocType.Items.AddRange(new object[] { "Image" });
                        this.cbxDocType.SelectedIndex = 0;
                        break;
                    case "TIF":
                        this.cbxDocType.Items.Clear();
                        // TIF output has no doc type, so the list is left empty with nothing
                        // selected.
                        this.cbxDocType.SelectedIndex = -1;
                        break;
                }
			}
			catch (Exception ex)
			{
				OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
			}
		}

		/// <summary>
		/// This method permit to add items to the cbxQuality.
		/// </summary>
		public void FillCbxQuality()
		{
			try
			{
                this.cbxDocQuality.Items.Clear();
                // Index 1 selects "Standard" as the default quality.
                this.cbxDocQuality.Items.AddRange(new object[] { "Low", "Standard", "High" });
                this.cbxDocQuality.SelectedIndex = 1;
			}
			catch (Exception ex)
			{
				OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
			}
		}

		/// <summary>
		/// This event handler permit to display the quality combobox depending on the selected doc type
		/// </summary>
		/// <param name="sender">The combobox</param>
		/// <param name="e">The event's arguments.</param>
		private void cbxDocType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
                // "Default" and both Excel types have no quality setting, so the quality row is
                // hidden for them; any other text, including an empty one, shows it.
                if (this.cbxDocType.Text.Trim() == "Default".Trim() ||
                    this.cbxDocType.Text.Trim().Equals("Excel 97-2003".Trim()) ||
                    this.cbxDocType.Text.Trim().Equals("Excel 2007".Trim()))
				{
					this.cbxDocQuality.Visible = this.lblDocumentQuality.Visible = false;
				}
				else
				{
					this.cbxDocQuality.Visible = this.lblDocumentQuality.Visible = true;
				}
			}
			catch (Exception ex)
			{
				OPI.LogFileManager.Error(string.Empty, this.GetType(), ex);
			}
		}
	}
}
