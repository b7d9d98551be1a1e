/*
 * Builds a vertical form of labelled index-entry controls on a parent control and wires their
 * editing behaviour. AddTextBox creates a label plus MaskedTextBox, and AddComboBox creates a
 * label plus CustomComboBox, or a chain of dependent combos when fixedDepth is set. Each call
 * places its controls at locationLabelY/locationTextY and then advances those cursors and
 * indexcontrol, so calls must be made on one instance in display order. Text box handlers add or
 * remove a leading '-' or '+' in numeric masks and position the caret. Combo handlers refill the
 * next combo of a chain from LISTDB and update tooltips, while the static cmb field records the
 * combo last clicked or typed into, which FillComboBoxValue then overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DRADEZA;
using OPI;
using CustomComboBox;
using OBSPluginOutputOBPortal;
using System.Threading;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.ComponentModel;


namespace OBSPluginProcessingIndexManagerPro
{
    public class IndexView
    {
        /// <summary>
        /// X position shared by every label; locationLabelY is the vertical cursor for the next
        /// label, advanced by 30 per row plus extra pixels when a caption wraps.
        /// </summary>
        public int locationLabelX = 5;
        public int locationLabelY = 50;
        public string namecontrol = "";
        public string typecontrol = "";
        /// <summary>
        /// Tab order given to the next created input control; it is incremented after each one, so
        /// tab order follows creation order.
        /// </summary>
        public int indexcontrol;
        /// <summary>
        /// Left edge of the input column, 120 pixels in, so inputs sit to the right of the labels
        /// at X 5.
        /// </summary>
        public int locationTextX = 120;

        /// <summary>
        /// Vertical cursor for the next input control, kept in step with locationLabelY by every
        /// add method and by CreateMultilineText.
        /// </summary>
        public int locationTextY = 50;

        /// <summary>
        /// Assigned 240x30 in the constructor and applied to every MaskedTextBox.
        /// </summary>
        public Size size;
        /// <summary>
        /// Reassigned by each AddTextBox call, so it refers only to the most recent box; the event
        /// handlers work on sender instead.
        /// </summary>
        public MaskedTextBox textBox = new MaskedTextBox();
        /// <summary>
        /// Captions longer than 13 characters are wrapped by CreateMultilineText, and
        /// returnLineParts cuts over-long words into 12-character pieces plus a hyphen.
        /// </summary>
        private int maxLineLength = 13;
        /// <summary>
        /// Line count of the caption just laid out; reset to 1 at the start of each add and raised
        /// by CreateMultilineText and returnLineParts, it decides how far the following controls
        /// are pushed down.
        /// </summary>
        private int labelLineNumber = 1;
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Set by defineCultureSeparators from the date mask; stays a space when the mask matches
        /// none of its cases.
        /// </summary>
        public char separatorDate = ' ';
        /// <summary>
        /// Replaced by the culture's NumberDecimalSeparator when defineCultureSeparators handles a
        /// Decimal index.
        /// </summary>
        private string decimalSeparator = ".";
        /// <summary>
        /// Characters that textBox_Click treats as trailing literals when it places the caret after
        /// the last typed character.
        /// </summary>
        private List<char> separators = new List<char>(new char[] { '/', '-', '.', ',', '_', '%' });
        /// <summary>
        /// Most recently created combo; handlers act on sender or on the static cmb rather than on
        /// this field.
        /// </summary>
        public CustomComboBox.CustomComboBox comboBox;
        /// <summary>
        /// Most recently created label; AddMandatoryLabel and the error message in returnLineParts
        /// act on it, so they must run after the label for the current row exists.
        /// </summary>
        public Label label;
        /// <summary>
        /// Defaults to true and is overwritten from preferences in the constructor; when true,
        /// AddTextBox fills date boxes with today's date.
        /// </summary>
        public bool prefillDate = true;
        /// <summary>
        /// Single tooltip shared by every combo; each combo handler resets its delays before
        /// setting the text for a combo.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Names of combos added with includeAllItem; ComboBoxClick opens frmFillIndexList only for
        /// these.
        /// </summary>
        private List<string> ListIncludeItem;
        /// <summary>
        /// Names of combos added with IncludeAllPath; ComboBoxClick passes membership as a flag to
        /// frmFillIndexList.
        /// </summary>
        private List<string> ListIncludeAllPath;
        /// <summary>
        /// Holds combo name joined to its separator; ComboBoxClick looks for name + "-" to choose
        /// "-" and otherwise uses "_".
        /// </summary>
        private List<string> ListSeparator;
        /// <summary>
        /// Static, so it is shared across every IndexView instance: it holds the combo last clicked
        /// or typed into, and is null until that first happens.
        /// </summary>
        private static CustomComboBox.CustomComboBox cmb;
        /// <summary>
        /// Full index definition list stored by AddComboBox only in fixedDepth mode; the chain
        /// handlers search it for SubListIndex entries whose PARENT_LIST_NAME property names a
        /// combo.
        /// </summary>
        private List<DRADEZA.Index> _listOfIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="IndexView" /> class.
        /// </summary>
        public IndexView()
        {
            // Size is set before any add method can run, because every MaskedTextBox copies it.
            size = new Size(240, 30);
            ListIncludeItem = new List<string>();
            ListIncludeAllPath = new List<string>();
            ListSeparator = new List<string>();
            // Read once per instance, so a preference change takes effect only for views created
            // afterwards.
            LoadPreFillIndexDateOption();
        }

        /// <summary>
        /// Loads the pre fill index date option.
        /// </summary>
        private void LoadPreFillIndexDateOption()
        {
            try
            {

                // Boolean.Parse throws when the preference is missing or not "True"/"False"; the
                // catch logs it and prefillDate keeps its default of true.
                prefillDate = Boolean.Parse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_OBS_PREFILL_DATE_INDEX));
            }
            catch (Exception ex)
            {
                LogFileManager.Error(OBSConst.PREF_OBS_PREFILL_DATE_INDEX + " key not exists in PreferenceFile", GetType(), ex);
            }
        }

        /// <summary>
        /// Indications the format.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void IndicationFormat(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds the text box.
        /// </summary>
        /// <param name="textcaption">The textcaption.</param>
        /// <param name="parent">The parent.</param>
        public void AddTextBox(string textcaption, Control parent, ContextMenuStrip c, string mask, string tooltips, TheIndexTypes typeIndex, Boolean mandatory)
        {
            // Reset so a wrap count left from the previous caption does not shift this row.
            labelLineNumber = 1;
            /*label*/
            label = new Label();
            // AutoSize lets multi-line captions from CreateMultilineText grow the label downward.
            label.AutoSize = true;
            label.Location = new Point(locationLabelX, locationLabelY);
            label.Parent = parent;
            label.Name = textcaption;
            // With UseMnemonic off, an '&' in the caption is drawn as an ordinary character
            // instead of underlining the next letter.
            label.UseMnemonic = false;

            // The label cursor moves to the next row at once; wrapping adds further pixels below.
            locationLabelY += 30;

            // textbox
            textBox = new MaskedTextBox();

            textBox.Height = 30;
            textBox.Width = 240;
            textBox.Name = textcaption;
            textBox.AsciiOnly = false;
            textBox.AllowDrop = true;
            textBox.TabIndex = indexcontrol;
            textBox.ContextMenuStrip = new ContextMenuStrip();
            // The box ends up using the caller's menu c, so every text box built with the same c
            // shares one menu instance.
            textBox.ContextMenuStrip = c;
            // The mask is set before any prefilled text so that the text is fitted into the mask
            // positions.
            textBox.Mask = mask;
            if (typeIndex == TheIndexTypes.Date)
            {
                // Stays empty when prefillDate is false or the tooltip matches none of the cases
                // below.
                string DateIndexValue = "";
                if (prefillDate)
                {
                    // The date format is chosen from the tooltip string, not the mask; for example
                    // "Date(YYYY-MM-DD)" gives a four-digit year, two-digit month and two-digit
                    // day joined by '-', while "Date(dd.mm.(yy)yy)" writes only a two-digit year.
                    switch (tooltips)
                    {
                        case "Date(jj/mm/aaaa)":
                            DateIndexValue = DateTime.Today.ToString("dd/MM/yyyy");
                            break;
                        case "Date(jj/mm/aa)":
                            DateIndexValue = DateTime.Today.ToString("dd/MM/yy");
                            break;
                        case "Date(DD/MM/YYYY)":
                            DateIndexValue = DateTime.Today.ToString("dd/MM/yyyy");
                            break;
                        case "Date(YYYY-MM-DD)":
                            DateIndexValue = DateTime.Today.ToString("yyyy-MM-dd");
                            break;
                        case "Date(dd.mm.(yy)yy)":
                            DateIndexValue = DateTime.Today.ToString("dd.MM.yy");
                            break;
                        case "Date(dd.mm.yyyy)":
                            DateIndexValue = DateTime.Today.ToString("dd.MM.yyyy");
                            break;
                    }

                    // Assigned even when no case matched, in which case the box starts empty.
                    this.textBox.Text = DateIndexValue;
                }
            }
            // A space prompt makes unfilled positions look blank; VerifDate depends on this by
            // treating a value starting with two spaces as not entered.
            textBox.PromptChar = ' ';
            // SelectionStart 0 puts the caret at the first mask position when the box is first
            // focused.
            textBox.SelectionStart = 0;
            // Click, KeyPress, KeyDown and KeyUp handlers together manage caret placement and the
            // optional leading sign in numeric masks.
            textBox.Click += new EventHandler(textBox_Click);
            textBox.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            textBox.KeyDown += textBox_KeyDown;
            textBox.KeyUp += textBox_KeyUp;
            textBox.SuspendLayout();
            // With SkipLiterals on, typing at a literal position such as a '/' moves past it
            // instead of being rejected.
            textBox.SkipLiterals = true;
            textBox.Size = size;

            textBox.Parent = parent;
            textBox.TextAlign = HorizontalAlignment.Left;
            textBox.AllowDrop = true;
            textBox.DragDrop += textBox_DragDrop;

            // Placed at the current cursor, before CreateMultilineText may move the cursors for a
            // wrapped caption.
            textBox.Location = new System.Drawing.Point(locationTextX, locationTextY);
            // For captions over 13 characters, CreateMultilineText returns the wrapped text and
            // also updates labelLineNumber and both Y cursors by labelLineNumber * 7.
            if (textcaption.Length > maxLineLength)
            {
                label.Text = CreateMultilineText(textcaption);
            }
            else
            {
                label.Text = textcaption;
            }

            // Run after the caption is set, because AddMandatoryLabel prefixes the existing label
            // text.
            if (mandatory)
                AddMandatoryLabel(parent);

            // Integer arithmetic: a 2-line caption adds (2-1)*7/2 = 3 pixels, a 3-line caption
            // adds 2*7/2 = 7 pixels, to this box and to both cursors.
            if (labelLineNumber > 1)
            {
                textBox.Location = new System.Drawing.Point(textBox.Location.X, textBox.Location.Y + (labelLineNumber - 1) * 7 / 2);
                locationTextY += (labelLineNumber - 1) * 7 / 2;
                locationLabelY += (labelLineNumber - 1) * 7 / 2;
            }

            // The next row starts 30 pixels lower, on top of any wrapping offsets added above.
            locationTextY += 30;

            // Incremented last so the next control gets the following tab position.
            indexcontrol++;
        }

        /// <summary>
        /// Handles the KeyUp event of the maskedtextbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                // The mask is captured before any change so both key branches test the original
                // mask.
                string oldmask = (sender as MaskedTextBox).Mask;
                // Ends as 0 when the mask starts with '-' or '+', which textBox_KeyPress inserts
                // as a literal, and -1 otherwise; a sign anywhere else is not detected.
                int minusindex = -1;
                if ((sender as MaskedTextBox).Mask.IndexOf("-") == 0)
                {
                    minusindex = (sender as MaskedTextBox).Mask.IndexOf("-");
                }
                else if ((sender as MaskedTextBox).Mask.IndexOf("+") == 0)
                {
                    minusindex = (sender as MaskedTextBox).Mask.IndexOf("+");
                }

                // Caret position captured before the mask is rewritten, since changing Mask can
                // move the caret.
                int oldselectionStart = (sender as MaskedTextBox).SelectionStart;
                string oldselectionValue = (sender as MaskedTextBox).Text;


                // Sign handling applies only to purely numeric masks: at least one '#', no 'a' and
                // no '/'.
                if (e.KeyCode == Keys.Back && oldmask.IndexOf("#") >= 0 && oldmask.IndexOf("a") < 0 && oldmask.IndexOf("/") < 0)
                {
                    if (minusindex >= 0 && oldselectionStart > 0)
                    {
                        if (oldselectionStart == minusindex)
                        {
                            (sender as MaskedTextBox).Mask = (sender as MaskedTextBox).Mask.Remove(minusindex, 1);
                            (sender as MaskedTextBox).SelectionStart = oldselectionStart;

                            e.Handled = true;
                        }
                        if (oldselectionStart < minusindex)
                        {
                            (sender as MaskedTextBox).Mask = (sender as MaskedTextBox).Mask.Remove(oldselectionStart, 1);
                            (sender as MaskedTextBox).Mask = (sender as MaskedTextBox).Mask + "#";
                            (sender as MaskedTextBox).SelectionStart = oldselectionStart;
                        }
                    }
                }
                // With a sign at position 0 and the caret at 0 or 1, Delete edits the mask itself;
                // for example mask "-####" with the caret at 1 becomes "####" with the caret at 0.
                if (e.KeyCode == Keys.Delete && oldmask.IndexOf("#") >= 0 && oldmask.IndexOf("a") < 0 && oldmask.IndexOf("/") < 0)
                {
                    if (minusindex <= 0 && oldselectionStart <= minusindex + 1)
                    {
                        // When the caret sits just after the sign, the sign character is removed
                        // from the mask; otherwise the mask character at the caret is removed and
                        // a '#' appended, keeping the mask length.
                        if (oldselectionStart == minusindex + 1)
                        {
                            (sender as MaskedTextBox).Mask = (sender as MaskedTextBox).Mask.Remove(minusindex, 1);
                            (sender as MaskedTextBox).SelectionStart = minusindex;
                        }
                        else
                        {
                            (sender as MaskedTextBox).Mask = (sender as MaskedTextBox).Mask.Remove(oldselectionStart, 1);
                            (sender as MaskedTextBox).Mask = (sender as MaskedTextBox).Mask + "#";
                            (sender as MaskedTextBox).SelectionStart = oldselectionStart;
                        }
                        // Marked handled after the mask has been rewritten by this handler.
                        e.Handled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, such as sender not being a MaskedTextBox, is only logged and the
                // key event continues unchanged.
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the maskedTextbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same sign detection as textBox_KeyUp: minusindex is 0 when the mask starts with
                // '-' or '+', otherwise -1.
                string oldmask = (sender as MaskedTextBox).Mask;
                int minusindex = -1;
                if ((sender as MaskedTextBox).Mask.IndexOf("-") == 0)
                {
                    minusindex = (sender as MaskedTextBox).Mask.IndexOf("-");
                }
                else if ((sender as MaskedTextBox).Mask.IndexOf("+") == 0)
                {
                    minusindex = (sender as MaskedTextBox).Mask.IndexOf("+");
                }
                int oldselectionStart = (sender as MaskedTextBox).SelectionStart;
                string oldselectionValue = (sender as MaskedTextBox).Text;

                // Backspace is marked handled when the caret is at or before minusindex + 1:
                // positions 0 and 1 with a sign, position 0 without one.
                if (e.KeyCode == Keys.Back && oldmask.IndexOf("#") >= 0 && oldmask.IndexOf("a") < 0 && oldmask.IndexOf("/") < 0)
                {
                    if (minusindex <= 0 && oldselectionStart <= minusindex + 1)
                    {
                        e.Handled = true;
                    }
                }

                // Delete is marked handled only when the caret is at or before minusindex, which
                // in practice means position 0 with a sign present.
                if (e.KeyCode == Keys.Delete && oldmask.IndexOf("#") >= 0 && oldmask.IndexOf("a") < 0 && oldmask.IndexOf("/") < 0)
                {
                    if (minusindex <= 0 && oldselectionStart <= minusindex)
                    {
                        e.Handled = true;
                    }
                }

                // End jumps to Text.Length, the end of the entered content, rather than to the end
                // of the mask.
                if (e.KeyCode == Keys.End)
                {
                    (sender as MaskedTextBox).SelectionStart = (sender as MaskedTextBox).Text.Length;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Handles the DragDrop event of the textBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
        private void textBox_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped text replaces the whole content; the mask still filters what is
            // accepted.
            string sss = e.Data.GetData(DataFormats.Text).ToString();
            ((MaskedTextBox)sender).Text = sss;
        }

        /// <summary>
        /// Handles the KeyPress event of the textBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs" /> instance containing the event data.</param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                MaskedTextBox t = (MaskedTextBox)sender;
                // Mask and text are read before the sign is inserted, because inserting changes
                // the mask.
                string mask = t.Mask;
                string value = t.Text;
                int minusindex = -1;
                if ((sender as MaskedTextBox).Mask.IndexOf("-") == 0)
                {
                    minusindex = (sender as MaskedTextBox).Mask.IndexOf("-");
                }
                else if ((sender as MaskedTextBox).Mask.IndexOf("+") == 0)
                {
                    minusindex = (sender as MaskedTextBox).Mask.IndexOf("+");
                }
                int valueLength = t.Text.Length;

                // Sign insertion is considered only once the box already holds text.
                if (value.Length > 0)
                {
                    // Requires the caret inside the mask and a purely numeric mask (has '#', no
                    // 'a', no '/').
                    if (((sender as MaskedTextBox).SelectionStart < mask.Length) && (mask.IndexOf("#") >= 0 && mask.IndexOf("a") < 0 && mask.IndexOf("/") < 0 && minusindex <= 0))
                    {
                        if (e.KeyChar == '-'
                            || e.KeyChar == '+')
                        {
                            char typedChar = e.KeyChar;

                            // Only a sign typed at position 0 is inserted into the mask; for
                            // example mask "####" becomes "-####" and the caret moves to one past
                            // the '-' in Text, which is position 1.
                            if ((sender as MaskedTextBox).SelectionStart == 0)
                            {
                                (sender as MaskedTextBox).Mask = (sender as MaskedTextBox).Mask.Insert((sender as MaskedTextBox).SelectionStart, typedChar.ToString());

                                (sender as MaskedTextBox).SelectionStart = (((sender as MaskedTextBox).Text.IndexOf(typedChar)) + 1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log message names the box through its Name, which AddTextBox set to the
                // caption.
                LogFileManager.Error("Erreur est survenue lors de keyPress dans le MaskedTextBox : " + (sender as MaskedTextBox).Name, GetType(), ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the textBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void textBox_Click(object sender, System.EventArgs e)
        {

            (sender as MaskedTextBox).SelectionStart = 0;

            try
            {
                // An empty box keeps the caret at 0 set just above.
                if ((sender as MaskedTextBox).Text.Length == 0)
                    return;

                // If the last character is not a separator the caret goes to the end of the text;
                // otherwise the loop walks back over trailing separators and spaces, leaving the
                // caret on the first of them, so "12/" puts it at 2, right after "12".
                if (!separators.Contains((sender as MaskedTextBox).Text[(sender as MaskedTextBox).Text.Length - 1]))
                    (sender as MaskedTextBox).SelectionStart = (sender as MaskedTextBox).Text.Length;
                else
                {
                    for (int i = (sender as MaskedTextBox).Text.Length - 1; i >= 0 && (separators.Contains((sender as MaskedTextBox).Text[i]) || (sender as MaskedTextBox).Text[i] == ' '); i--)
                        (sender as MaskedTextBox).SelectionStart = i;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }

        }

        /// <summary>
        /// Verifications the date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public bool VerifDate(String date)
        {
            // A default DateTime is replaced by the parse below or the method returns first.
            DateTime dateDT = new DateTime();
            // Two leading spaces mean the prompt characters are still showing, so an empty date
            // counts as valid; the check runs outside the try.
            if (date.Substring(0, 2) == "  ")
                return true;
            else
            {
                try
                {
                    // For the it-IT culture with '.' as third character, the text must match that
                    // culture's short date pattern "d" exactly; every other case uses
                    // DateTime.Parse with the current culture, which defineCultureSeparators may
                    // have altered.
                    if (date[2] == '.' && CultureInfo.CurrentCulture.Name == "it-IT")
                        dateDT = DateTime.ParseExact(date, "d", CultureInfo.CurrentCulture);
                    else
                        dateDT = DateTime.Parse(date);

                    // Month and day limits are then checked on the parsed value: 31 days for
                    // months 1, 3, 5, 7, 8, 10, 12 and 30 for 4, 6, 9, 11.
                    if (dateDT.Month > 12 || dateDT.Month < 1)
                        return false;
                    else if (dateDT.Month == 1 || dateDT.Month == 3 || dateDT.Month == 5 || dateDT.Month == 7 || dateDT.Month == 8 || dateDT.Month == 10 || dateDT.Month == 12)
                    {
                        if (dateDT.Day > 31)
                            return false;
                    }
                    else if (dateDT.Month == 4 || dateDT.Month == 6 || dateDT.Month == 9 || dateDT.Month == 11)
                    {
                        if (dateDT.Day > 30)
                            return false;
                    }
                    else
                    {
                        // February allows 28 days unless the year is a leap year.
                        int reste = 0;
                        int jour = 28;
                        // Leap years are divisible by 4 and not by 100, or divisible by 400: 2000
                        // gives remainder 0 at 400 and allows 29, while 1900 stops at 28.
                        Math.DivRem(dateDT.Year, 4, out reste);
                        if (reste == 0)
                        {
                            Math.DivRem(dateDT.Year, 100, out reste);
                            if (reste != 0)
                                jour = 29;
                            else
                            {
                                Math.DivRem(dateDT.Year, 400, out reste);
                                if (reste == 0)
                                    jour = 29;
                            }
                        }
                        if (dateDT.Day > jour)
                            return false;
                    }
                    // Reached only when every range check passed.
                    return true;

                }
                catch (Exception ex)
                { LogFileManager.Error("", this.GetType(), ex); return false; }
            }

        }


        /// <summary>
        /// Combos the box_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The tooltip targets the static cmb, the combo last clicked or typed into, which
                // ComboBoxClick also uses when it calls this handler directly.
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 0;
                toolTip1.ReshowDelay = 0;
                toolTip1.ShowAlways = false;
                // SelectedText is the highlighted part of the editable text, so the tooltip can be
                // empty when nothing is highlighted.
                toolTip1.SetToolTip(cmb, cmb.SelectedText);
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        // mettre un ToolTip sur son control
        private void comboBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 0;
                toolTip1.ReshowDelay = 0;
                toolTip1.ShowAlways = false;

                // cmb is null until some combo has been clicked or typed into, so the tooltip is
                // skipped then.
                if (cmb != null)
                {
                    toolTip1.SetToolTip(cmb, cmb.Text);
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Comboboxes the selected value changed_fixed_depth.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void comboBox_SelectedValueChanged_fixed_depth(object sender, System.EventArgs e)
        {
            try
            {
                // Wired to TextChanged of fixed-depth combos; it works on the static cmb, so
                // nothing happens until a combo has been clicked or typed into.
                if (cmb == null)
                {
                    return;
                }

                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 0;
                toolTip1.ReshowDelay = 0;
                toolTip1.ShowAlways = false;
                toolTip1.SetToolTip(cmb, cmb.Text);
                // A chain root has a Tag holding only its list id, while later levels hold
                // "subListId-rootName"; splitting on '-' tells the two apart.
                if (cmb.Tag != null && !String.IsNullOrEmpty(cmb.Tag.ToString()))
                {
                    List<DRADEZA.Index> listOfIndex = new List<DRADEZA.Index>();
                    string[] temp = cmb.Tag.ToString().Split(new char[] { '-' });
                    // For the root, its children are the SubListIndex definitions whose
                    // PARENT_LIST_NAME equals the root's name, and the next combo is the first of
                    // them.
                    if (temp.Length == 1)
                    {
                        listOfIndex = _listOfIndex.FindAll(idx => idx.Type == "SubListIndex" && idx.Properties["PARENT_LIST_NAME"].Equals(cmb.Name));
                        List<DBITEM> data = null;
                        // Copies the combo's current items into a new list so the next combo can
                        // be bound to it; data stays null when the combo has no items.
                        foreach (DBITEM itm in cmb.Items)
                        {
                            if (data == null) data = new List<DBITEM>();
                            data.Add(itm);
                        }
                        // Placeholder target; it is replaced by the sibling combo found below, and
                        // the handlers attached to it only matter if it is never replaced.
                        CustomComboBox.CustomComboBox NextComboBox = new CustomComboBox.CustomComboBox();
                        NextComboBox.FormattingEnabled = true;

                        NextComboBox.DropDown += new EventHandler(comboBox_DropDown);
                        NextComboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                        NextComboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
                        bool score = false;
                        bool ok = false;
                        // Siblings are scanned in the parent's Controls order, so the clearing
                        // below affects the next combo and those chain combos that come after it
                        // in that order.
                        foreach (Control c in cmb.Parent.Controls)
                        {
                            if (c.Name == listOfIndex[0].Name && c is CustomComboBox.CustomComboBox)
                            {
                                // Only when the current selection is a typed entry (ID -1) with no
                                // highlighted text is the first item dropped from the copy and the
                                // next combo chosen for rebinding.
                                if (cmb.SelectedItem != null &&
                                    (cmb.SelectedItem as DBITEM).ID == -1 && cmb.SelectedText == string.Empty)
                                {
                                    data.RemoveAt(0);
                                    ok = true;
                                    NextComboBox = c as CustomComboBox.CustomComboBox;
                                }
                                else
                                    ok = false;
                                // From the next combo onward, every sibling combo belonging to
                                // this chain has its DataSource cleared.
                                score = true;
                            }
                            if (score && c is CustomComboBox.CustomComboBox && listOfIndex.Exists(idx => idx.Name == c.Name))
                            {
                                (c as CustomComboBox.CustomComboBox).DataSource = null;
                            }
                        }
                        // The next combo is rebound to the copied items without the first one and
                        // left with no selection.
                        if (ok)
                        {
                            NextComboBox.DataSource = data;
                            NextComboBox.ValueMember = "ID";
                            NextComboBox.DisplayMember = "NAME";
                            NextComboBox.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        // For a lower level, temp[1] is the root name, so the chain's children are
                        // listed by that name and the next combo is the one after this combo's own
                        // entry.
                        listOfIndex = _listOfIndex.FindAll(idx => idx.Type == "SubListIndex" && idx.Properties["PARENT_LIST_NAME"].Equals(temp[1]));
                        string nextcontrol = null;
                        for (int i = 0; i < listOfIndex.Count; i++)
                        {
                            // nextcontrol stays null when this combo is the last level, so no
                            // sibling matches and nothing is rebound.
                            if (listOfIndex[i].Name.Equals(cmb.Name))
                            {
                                if (i + 1 < listOfIndex.Count)
                                    nextcontrol = listOfIndex[i + 1].Name;
                            }
                        }
                        List<DBITEM> data = null;
                        foreach (DBITEM itm in cmb.Items)
                        {
                            if (data == null) data = new List<DBITEM>();
                            data.Add(itm);
                        }
                        CustomComboBox.CustomComboBox NextComboBox = new CustomComboBox.CustomComboBox();
                        NextComboBox.FormattingEnabled = true;

                        NextComboBox.DropDown += new EventHandler(comboBox_DropDown);
                        NextComboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                        NextComboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
                        bool score = false;
                        bool ok = false;
                        foreach (Control c in cmb.Parent.Controls)
                        {

                            if (c.Name == nextcontrol && c is CustomComboBox.CustomComboBox)
                            {
                                // Same rule as the root branch: only a typed entry (ID -1) with no
                                // highlighted text triggers rebinding.
                                if (cmb.SelectedItem != null &&
                                    (cmb.SelectedItem as DBITEM).ID == -1 && cmb.SelectedText == string.Empty)
                                {
                                    data.RemoveAt(0);
                                    ok = true;
                                    NextComboBox = c as CustomComboBox.CustomComboBox;
                                }
                                else
                                    ok = false;
                                score = true;
                            }
                            if (score && c is CustomComboBox.CustomComboBox && listOfIndex.Exists(idx => idx.Name == c.Name))
                            {
                                (c as CustomComboBox.CustomComboBox).DataSource = null;
                            }
                        }
                        // Binding happens only when a matching typed entry was found above.
                        if (ok)
                        {
                            NextComboBox.DataSource = data;
                            NextComboBox.ValueMember = "ID";
                            NextComboBox.DisplayMember = "NAME";
                            NextComboBox.SelectedIndex = -1;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Comboboxes the selected index changed_fixed_depth.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void comboBox_SelectedIndexChanged_fixed_depth(object sender, System.EventArgs e)
        {
            try
            {
                // This local uses the combo that raised the event and hides the static cmb for the
                // rest of the handler.
                CustomComboBox.CustomComboBox cmb = sender as CustomComboBox.CustomComboBox;

                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 0;
                toolTip1.ReshowDelay = 0;
                toolTip1.ShowAlways = false;
                // The tooltip shows the highlighted part of the combo's text.
                toolTip1.SetToolTip(cmb, cmb.SelectedText);

                // Uses the combo that raised the event, whose Tag is expected to be non-null here.
                if (!String.IsNullOrEmpty(cmb.Tag.ToString()))
                {
                    List<DRADEZA.Index> listOfIndex = new List<DRADEZA.Index>();
                    string[] temp = cmb.Tag.ToString().Split(new char[] { '-' });
                    if (temp.Length == 1)
                    {
                        // For the root level, children are looked up by the root's own name and
                        // the next combo is the first child.
                        listOfIndex = _listOfIndex.FindAll(idx => idx.Type == "SubListIndex" && idx.Properties["PARENT_LIST_NAME"].Equals(cmb.Name));
                        // The selected item's ID is mapped to a sub-list id and that list's items
                        // are loaded; when the selection is cleared, SelectedItem is null, this
                        // throws and the outer catch logs it, leaving the chain unchanged.
                        var data = LISTDB.GetItemsOfList(LISTDB.GetIdSubList((cmb.SelectedItem as DBITEM).ID));
                        // Built only when the next combo already shows text, to keep that text as
                        // an entry.
                        List<DBITEM> data2 = null;
                        CustomComboBox.CustomComboBox NextComboBox = new CustomComboBox.CustomComboBox();
                        NextComboBox.FormattingEnabled = true;

                        NextComboBox.DropDown += new EventHandler(comboBox_DropDown);
                        NextComboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                        NextComboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
                        bool score = false;
                        // Siblings are scanned in the parent's Controls order; the next combo is
                        // found by name.
                        foreach (Control c in cmb.Parent.Controls)
                        {
                            if (c.Name == listOfIndex[0].Name && c is CustomComboBox.CustomComboBox)
                            {
                                score = true;
                                NextComboBox = c as CustomComboBox.CustomComboBox;
                                // If the next combo's current text is not a name in the new list,
                                // a DBITEM with ID -1 and that text is inserted first so the
                                // user's entry is kept.
                                if (!String.IsNullOrEmpty(c.Text))
                                {
                                    if (data2 == null) data2 = new List<DBITEM>(data);
                                    if (new List<DBITEM>(data).Find(t => t.NAME == c.Text) == null)
                                    {
                                        data2.Insert(0, new DBITEM(-1, c.Text));
                                    }
                                }
                            }
                            // The next combo and later chain combos are unbound, and disabled when
                            // the "IsNotListEditable" preference parses as false; a missing
                            // preference makes bool.Parse throw into the outer catch.
                            if (score && c is CustomComboBox.CustomComboBox && listOfIndex.Exists(idx => idx.Name == c.Name))
                            {
                                (c as CustomComboBox.CustomComboBox).DataSource = null;
                                if (!bool.Parse(PreferencesManager.GetValueOfAttribute("IsNotListEditable")))
                                    c.Enabled = false;
                            }
                        }
                        // The new list is bound first; if data2 has the extra typed entry, it is
                        // bound instead and that entry selected, otherwise the combo starts with
                        // no selection.
                        NextComboBox.DataSource = data;
                        NextComboBox.ValueMember = "ID";
                        NextComboBox.DisplayMember = "NAME";
                        if (data2 != null && data.Count < data2.Count)
                        {
                            NextComboBox.DataSource = data2;
                            NextComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            NextComboBox.SelectedIndex = -1;
                        }

                        data2 = null;
                        // The next combo's Tag becomes "subListId-rootName", which marks it as a
                        // child level for later handlers; for example sub-list 42 under a root
                        // named Region gives "42-Region".
                        NextComboBox.Tag = LISTDB.GetIdSubList((cmb.SelectedItem as DBITEM).ID) + "-" + cmb.Name;
                        // Re-enables the next combo, which the loop above may just have disabled
                        // because it lies in the cleared range.
                        if (!NextComboBox.Enabled)
                        {
                            NextComboBox.Enabled = true;
                        }
                    }
                    else
                    {
                        // For lower levels the chain is found through the root name stored after
                        // the '-' in this combo's Tag.
                        listOfIndex = _listOfIndex.FindAll(idx => idx.Type == "SubListIndex" && idx.Properties["PARENT_LIST_NAME"].Equals(temp[1]));
                        string nextcontrol = null;
                        for (int i = 0; i < listOfIndex.Count; i++)
                        {
                            // nextcontrol stays null when this combo is the last level, in which
                            // case the placeholder combo receives the list and nothing on the form
                            // changes.
                            if (listOfIndex[i].Name.Equals(cmb.Name))
                            {
                                if (i + 1 < listOfIndex.Count)
                                    nextcontrol = listOfIndex[i + 1].Name;
                            }
                        }
                        var data = LISTDB.GetItemsOfList(LISTDB.GetIdSubList((cmb.SelectedItem as DBITEM).ID));
                        List<DBITEM> data2 = null;
                        CustomComboBox.CustomComboBox NextComboBox = new CustomComboBox.CustomComboBox();
                        NextComboBox.FormattingEnabled = true;

                        NextComboBox.DropDown += new EventHandler(comboBox_DropDown);
                        NextComboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                        NextComboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
                        bool score = false;
                        foreach (Control c in cmb.Parent.Controls)
                        {

                            if (c.Name == nextcontrol && c is CustomComboBox.CustomComboBox)
                            {
                                NextComboBox = c as CustomComboBox.CustomComboBox;
                                score = true;
                                // Same preservation of the next combo's typed text as in the root
                                // branch.
                                if (!String.IsNullOrEmpty(c.Text))
                                {
                                    if (data2 == null) data2 = new List<DBITEM>(data);
                                    if (new List<DBITEM>(data).Find(t => t.NAME == c.Text) == null)
                                    {
                                        data2.Insert(0, new DBITEM(-1, c.Text));
                                    }
                                }
                            }
                            // Lower levels clear following chain combos but do not disable them.
                            if (score && c is CustomComboBox.CustomComboBox && listOfIndex.Exists(idx => idx.Name == c.Name))
                            {
                                (c as CustomComboBox.CustomComboBox).DataSource = null;
                            }
                        }
                        NextComboBox.DataSource = data;
                        NextComboBox.ValueMember = "ID";
                        NextComboBox.DisplayMember = "NAME";
                        if (data2 != null && data.Count < data2.Count)
                        {
                            NextComboBox.DataSource = data2;
                            NextComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            NextComboBox.SelectedIndex = -1;
                        }

                        data2 = null;
                        // temp[1] is passed on unchanged, so every level of one chain carries the
                        // same root name in its Tag.
                        NextComboBox.Tag = LISTDB.GetIdSubList((cmb.SelectedItem as DBITEM).ID) + "-" + temp[1];
                        if (!NextComboBox.Enabled)
                        {
                            NextComboBox.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Handles the MouseEnter event of the comboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void comboBox_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 0;
                toolTip1.ReshowDelay = 0;
                toolTip1.ShowAlways = false;

                // The tooltip shows the full current text of the combo under the mouse.
                CustomComboBox.CustomComboBox cmbMouse = (CustomComboBox.CustomComboBox)sender;
                toolTip1.SetToolTip(cmbMouse, cmbMouse.Text);
                // Autocomplete from the list is restored on hover, because comboBox_DropDown turns
                // AutoCompleteMode off.
                if (cmbMouse.AutoCompleteSource != AutoCompleteSource.ListItems)
                {
                    cmbMouse.AutoCompleteSource = AutoCompleteSource.ListItems;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Adds the combo box.
        /// </summary>
        /// <param name="indexes">The indexes.</param>
        /// <param name="textcaption">The textcaption.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="idList">The id list.</param>
        /// <param name="mandatory">if set to <c>true</c> [mandatory].</param>
        /// <param name="includeAllItem">if set to <c>true</c> [include all item].</param>
        /// <param name="IncludeAllPath">if set to <c>true</c> [include all path].</param>
        /// <param name="separator">The separator.</param>
        /// <param name="fixedDepth">Si true, génére les comboList dépendantes, en fonction de l'index</param>
        public void AddComboBox(List<DRADEZA.Index> indexes, string textcaption, Control parent, int idList, bool mandatory, bool includeAllItem, bool IncludeAllPath, string separator, bool fixedDepth, int depth, int maxDropDownItems)
        {
            try
            {
                // With fixedDepth, depth combos are stacked: the first is bound to idList, and
                // each later one is named after a SubListIndex child of the caption and filled
                // only when its parent's selection changes.
                if (fixedDepth)
                {
                    // Stored for the chain handlers, which need the full definitions to find each
                    // combo's children.
                    _listOfIndex = indexes;
                    // Children are returned in the order of indexes, which decides which child
                    // becomes level 1, 2 and so on; it must hold at least depth - 1 entries or
                    // listOfIndex[i - 1] throws into the outer catch after the earlier levels are
                    // built.
                    List<DRADEZA.Index> listOfIndex = indexes.FindAll(idx => idx.Type == "SubListIndex" && idx.Properties["PARENT_LIST_NAME"].Equals(textcaption));

                    for (int i = 0; i < depth; i++)
                    {

                        /*label*/

                        labelLineNumber = 1;
                        label = new Label();
                        label.AutoSize = true;
                        label.Location = new Point(locationLabelX, locationLabelY);
                        label.Parent = parent;
                        label.UseMnemonic = false;
                        locationLabelY += 30;

                        comboBox = new CustomComboBox.CustomComboBox();
                        comboBox.FormattingEnabled = true;
                        // MaxDropDownItems limits how many rows the open list shows before
                        // scrolling.
                        comboBox.MaxDropDownItems = maxDropDownItems;
                        comboBox.TabIndex = indexcontrol;
                        comboBox.Location = new Point(locationTextX, locationTextY);


                        comboBox.DropDown += new EventHandler(comboBox_DropDown);
                        comboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                        comboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);

                        // ComboBoxClick records the clicked combo in the static cmb, which the
                        // TextChanged handler below works on.
                        comboBox.Click += new EventHandler(ComboBoxClick);

                        comboBox.Parent = parent;

                        // Selection changes reload the next level from LISTDB; text changes go
                        // through comboBox_SelectedValueChanged_fixed_depth.
                        comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged_fixed_depth);
                        comboBox.TextChanged += new EventHandler(comboBox_SelectedValueChanged_fixed_depth);
                        comboBox.MouseEnter += new EventHandler(comboBox_MouseEnter);

                        // This runs before the caption is assigned below, so labelLineNumber is
                        // still 1 here and any wrapping only moves the cursors for the following
                        // row.
                        if (labelLineNumber > 1)
                        {
                            comboBox.Location = new Point(comboBox.Location.X, comboBox.Location.Y + (labelLineNumber - 1) * 7 / 2);
                            locationTextY += (labelLineNumber - 1) * 7 / 2;
                            locationLabelY += (labelLineNumber - 1) * 7 / 2;
                        }

                        locationTextY += 30;

                        indexcontrol++;
                        // Level 0 is the chain root: its Tag holds only the list id, with no '-'.
                        if (i == 0)
                        {
                            label.Name = textcaption;
                            comboBox.Name = textcaption;
                            comboBox.Tag = idList.ToString();
                            textcaption = textcaption.Replace("&", "&&");
                            label.Text = textcaption.Length > maxLineLength ? CreateMultilineText(textcaption) : textcaption;
                            // The list id is read back from the Tag and its items loaded; binding
                            // can raise SelectedIndexChanged before SelectedIndex is cleared.
                            var data = LISTDB.GetItemsOfList(int.Parse(comboBox.Tag.ToString()));
                            comboBox.DataSource = data;
                            comboBox.ValueMember = "ID";
                            comboBox.DisplayMember = "NAME";
                            try
                            {
                                // Clearing the selection has its own try so a failure is logged
                                // without abandoning the rest of the row.
                                comboBox.SelectedIndex = -1;
                            }
                            catch (Exception ex)
                            {
                                LogFileManager.Error("AddComboBox", GetType(), ex);
                            }
                        }
                        else
                        {
                            // Child levels start disabled when the "IsNotListEditable" preference
                            // parses as false; the selection handler enables each one once its
                            // parent has a selection.
                            if (!bool.Parse(PreferencesManager.GetValueOfAttribute("IsNotListEditable")))
                                comboBox.Enabled = false;

                            // Child levels take their name from the child definition, so the chain
                            // handlers can find them among the parent's controls by name.
                            label.Name = listOfIndex[i - 1].Name; ;
                            comboBox.Name = listOfIndex[i - 1].Name;
                            textcaption = listOfIndex[i - 1].Name;
                            textcaption = textcaption.Replace("&", "&&");
                            label.Text = textcaption.Length > maxLineLength ? CreateMultilineText(textcaption) : textcaption;
                        }

                        // Gestion de l'éventuelle astérisque
                        if (mandatory) AddMandatoryLabel(parent);
                    }
                }
                else
                {
                    /*label*/

                    labelLineNumber = 1;
                    label = new Label();
                    label.AutoSize = true;
                    label.Location = new Point(locationLabelX, locationLabelY);
                    label.Parent = parent;
                    label.Name = textcaption;
                    label.UseMnemonic = false;
                    locationLabelY += 30;


                    comboBox = new CustomComboBox.CustomComboBox();
                    comboBox.FormattingEnabled = true;
                    comboBox.MaxDropDownItems = maxDropDownItems;
                    comboBox.Name = textcaption;
                    // The list id kept in Tag is passed to frmFillIndexList by ComboBoxClick and
                    // used below to load the items.
                    comboBox.Tag = idList.ToString();
                    comboBox.TabIndex = indexcontrol;
                    comboBox.Location = new Point(locationTextX, locationTextY);

                    comboBox.DropDown += new EventHandler(comboBox_DropDown);
                    comboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                    comboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);

                    comboBox.Click += new EventHandler(ComboBoxClick);

                    comboBox.Parent = parent;

                    // Non-chained combos only refresh tooltips on selection changes.
                    comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
                    comboBox.SelectedValueChanged += new EventHandler(comboBox_SelectedValueChanged);
                    comboBox.MouseEnter += new EventHandler(comboBox_MouseEnter);

                    // Registering the name makes ComboBoxClick open frmFillIndexList for this
                    // combo.
                    if (includeAllItem)
                        ListIncludeItem.Add(comboBox.Name);

                    if (IncludeAllPath)
                    {
                        ListIncludeAllPath.Add(comboBox.Name);
                        // The combo name and separator are stored joined together; ComboBoxClick
                        // only distinguishes "-" from everything else.
                        ListSeparator.Add(comboBox.Name + separator);
                    }

                    // Gestion du wrapping
                    textcaption = textcaption.Replace("&", "&&");
                    label.Text = textcaption.Length > maxLineLength ? CreateMultilineText(textcaption) : textcaption;

                    // Gestion de l'éventuelle astérisque
                    if (mandatory) AddMandatoryLabel(parent);
                    // Unlike the chain branch, the caption is set above, so a wrapped caption
                    // shifts this combo and both cursors.
                    if (labelLineNumber > 1)
                    {
                        comboBox.Location = new Point(comboBox.Location.X, comboBox.Location.Y + (labelLineNumber - 1) * 7 / 2);
                        locationTextY += (labelLineNumber - 1) * 7 / 2;
                        locationLabelY += (labelLineNumber - 1) * 7 / 2;
                    }

                    locationTextY += 30;



                    indexcontrol++;

                    // Combos registered with includeAllItem are left unbound here; their value
                    // comes through the frmFillIndexList dialog instead.
                    if (!includeAllItem)
                    {
                        var data = LISTDB.GetItemsOfList(int.Parse(comboBox.Tag.ToString()));
                        comboBox.DataSource = data;
                        comboBox.ValueMember = "ID";
                        comboBox.DisplayMember = "NAME";
                    }
                    try
                    {
                        // Clears any default selection so the field starts empty; a failure is
                        // logged separately.
                        comboBox.SelectedIndex = -1;
                    }
                    catch (Exception ex)
                    {
                        LogFileManager.Error("AddComboBox", GetType(), ex);
                    }

                }
            }
            catch (Exception ex)
            { LogFileManager.Error("", typeof(IndexView), ex); }
        }

        /// <summary>
        /// Handles the Keydown event of the comboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void comboBox_Keydown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter closes an open drop-down list.
                if (e.KeyCode == Keys.Return)
                    (sender as CustomComboBox.CustomComboBox).DroppedDown = false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(IndexView), ex);
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the comboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs" /> instance containing the event data.</param>
        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into a combo records it in the static cmb used by the tooltip and chain
            // handlers and by FillComboBoxValue.
            cmb = (sender as CustomComboBox.CustomComboBox);
            if (cmb != null)
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    cmb.DroppedDown = false;
                }
                else
                {
                    // Any other key opens the list so matching items are visible while typing.
                    cmb.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Combobox click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxClick(object sender, EventArgs e)
        {
            try
            {
                // The clicked combo is recorded in the static cmb before anything else uses it.
                cmb = sender as CustomComboBox.CustomComboBox;
                if (cmb != null)
                {
                    // "-" only when the combo was registered with separator "-", otherwise "_",
                    // including combos never registered.
                    string currentSeparator = ListSeparator.Contains(cmb.Name + "-") ? "-" : "_";
                    if (ListIncludeItem.Contains(cmb.Name))
                    {
                        frmFillIndexList frmFill = new frmFillIndexList(cmb.Tag.ToString(), cmb.Name, ListIncludeItem.Contains(cmb.Name), ListIncludeAllPath.Contains(cmb.Name), currentSeparator);
                        frmFill.StartPosition = FormStartPosition.Manual;
                        // The dialog is placed 850 pixels right of and 50 below the combo's
                        // location in its parent.
                        int x = cmb.Location.X + 850;
                        int y = cmb.Location.Y + 50;
                        frmFill.Location = new Point(x, y);
                        // When the dialog would extend past the parent's height, it is moved up to
                        // end there: parent height 600, y 500 and dialog height 200 give y = 500 +
                        // (600 - 500 - 200) = 400.
                        if (y + frmFill.Height > cmb.Parent.Height)
                        {
                            frmFill.Location = new Point(x, y + (cmb.Parent.Height - y - frmFill.Height));
                        }

                        // Modal, so the code below runs only after the dialog closes.
                        frmFill.ShowDialog();
                    }

                }

                // Refreshes the tooltip of the recorded combo after any dialog has closed.
                comboBox_SelectedIndexChanged(cmb, e);

            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Fills the combo box value.
        /// </summary>
        /// <param name="listIndexValue">The list index value.</param>
        public static void FillComboBoxValue(string listIndexValue)
        {
            // Requires that some combo was clicked or typed into first, since cmb is null before
            // that; Items can be changed directly only when the combo has no DataSource, which
            // holds for combos added with includeAllItem.
            cmb.Items.Clear();
            cmb.Items.Add(listIndexValue);
            // The single added value becomes the selection, which raises the combo's selection
            // events.
            cmb.SelectedIndex = 0;
        }

        /// <summary>
        /// Combobox dropdowns the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void comboBox_DropDown(object sender, EventArgs e)
        {
            (sender as CustomComboBox.CustomComboBox).AutoCompleteMode = AutoCompleteMode.None;
            // The list width is recalculated before the try, so it happens for every combo whether
            // or not the chain logic applies.
            UpdateDropDownWidth((CustomComboBox.CustomComboBox)sender);
            try
            {
                // Acts only when the first item is a typed entry (ID -1) whose text no longer
                // matches the combo's text and the combo belongs to a chain; an empty list or null
                // Tag throws into the catch.
                if (((sender as CustomComboBox.CustomComboBox).Items[0] as DBITEM).ID == -1 && (sender as CustomComboBox.CustomComboBox).Text != ((sender as CustomComboBox.CustomComboBox).Items[0] as DBITEM).NAME
                    && !String.IsNullOrEmpty((sender as CustomComboBox.CustomComboBox).Tag.ToString()))

                {

                    List<DRADEZA.Index> listOfIndex = new List<DRADEZA.Index>();
                    // Same Tag convention as the selection handlers: a single part marks the chain
                    // root, two parts give "subListId-rootName".
                    string[] temp = (sender as CustomComboBox.CustomComboBox).Tag.ToString().Split(new char[] { '-' });
                    if (temp.Length == 1)
                    {
                        listOfIndex = _listOfIndex.FindAll(idx => idx.Type == "SubListIndex" && idx.Properties["PARENT_LIST_NAME"].Equals((sender as CustomComboBox.CustomComboBox).Name));
                        List<DBITEM> data = null;
                        // Copies the current items so the placeholder entry can be replaced
                        // without touching this combo.
                        foreach (DBITEM itm in (sender as CustomComboBox.CustomComboBox).Items)
                        {
                            if (data == null) data = new List<DBITEM>();
                            data.Add(itm);
                        }
                        CustomComboBox.CustomComboBox NextComboBox = new CustomComboBox.CustomComboBox();
                        NextComboBox.FormattingEnabled = true;

                        NextComboBox.DropDown += new EventHandler(comboBox_DropDown);
                        NextComboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                        NextComboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
                        bool score = false;
                        bool ok = false;
                        foreach (Control c in cmb.Parent.Controls)
                        {
                            if (c.Name == listOfIndex[0].Name && c is CustomComboBox.CustomComboBox)
                            {
                                // The old typed entry is removed from the copy and, if the combo
                                // has text, a new ID -1 entry with that text is put first.
                                if (((sender as CustomComboBox.CustomComboBox).Items[0] as DBITEM).ID == -1
                                    && ((sender as CustomComboBox.CustomComboBox).Text != ((sender as CustomComboBox.CustomComboBox).Items[0] as DBITEM).NAME))
                                {
                                    data.RemoveAt(0);
                                    if ((sender as CustomComboBox.CustomComboBox).Text != string.Empty)
                                    {
                                        data.Insert(0, new DBITEM(-1, (sender as CustomComboBox.CustomComboBox).Text));
                                        ok = true;
                                    }
                                    score = true;
                                    NextComboBox = c as CustomComboBox.CustomComboBox;
                                }
                                else
                                    score = false;
                            }
                        }
                        // The next combo is rebound to the copy, selecting the typed entry when
                        // one was added and otherwise leaving no selection.
                        if (score)
                        {
                            NextComboBox.DataSource = data;
                            NextComboBox.ValueMember = "ID";
                            NextComboBox.DisplayMember = "NAME";
                            if (ok)
                            {
                                NextComboBox.SelectedIndex = 0;
                            }
                            else
                                NextComboBox.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        // For lower levels the chain is found through the root name in the Tag and
                        // the next combo follows this combo's own entry.
                        listOfIndex = _listOfIndex.FindAll(idx => idx.Type == "SubListIndex" && idx.Properties["PARENT_LIST_NAME"].Equals(temp[1]));
                        string nextcontrol = null;
                        for (int i = 0; i < listOfIndex.Count; i++)
                        {
                            if (listOfIndex[i].Name.Equals((sender as CustomComboBox.CustomComboBox).Name))
                            {
                                if (i + 1 < listOfIndex.Count)
                                    nextcontrol = listOfIndex[i + 1].Name;
                            }
                        }
                        List<DBITEM> data = null;
                        foreach (DBITEM itm in (sender as CustomComboBox.CustomComboBox).Items)
                        {
                            if (data == null) data = new List<DBITEM>();
                            data.Add(itm);
                        }
                        CustomComboBox.CustomComboBox NextComboBox = new CustomComboBox.CustomComboBox();
                        NextComboBox.FormattingEnabled = true;

                        NextComboBox.DropDown += new EventHandler(comboBox_DropDown);
                        NextComboBox.KeyDown += new KeyEventHandler(comboBox_Keydown);
                        NextComboBox.KeyPress += new KeyPressEventHandler(comboBox_KeyPress);
                        bool score = false;
                        bool ok = false;
                        // Unlike the root branch, siblings are taken from the sender's parent.
                        foreach (Control c in (sender as CustomComboBox.CustomComboBox).Parent.Controls)
                        {

                            if (c.Name == nextcontrol && c is CustomComboBox.CustomComboBox)
                            {
                                if (((sender as CustomComboBox.CustomComboBox).Items[0] as DBITEM).ID == -1
                                    && ((sender as CustomComboBox.CustomComboBox).Text != ((sender as CustomComboBox.CustomComboBox).Items[0] as DBITEM).NAME))
                                {
                                    data.RemoveAt(0);
                                    if ((sender as CustomComboBox.CustomComboBox).Text != string.Empty)
                                    {
                                        data.Insert(0, new DBITEM(-1, (sender as CustomComboBox.CustomComboBox).Text));
                                        ok = true;
                                    }
                                    score = true;
                                    NextComboBox = c as CustomComboBox.CustomComboBox;
                                }
                                else
                                    score = false;
                            }
                        }
                        // Nothing is rebound when no next combo matched or the first item was not
                        // a typed entry.
                        if (score)
                        {
                            NextComboBox.DataSource = data;
                            NextComboBox.ValueMember = "ID";
                            NextComboBox.DisplayMember = "NAME";
                            if (ok)
                            {
                                NextComboBox.SelectedIndex = 0;
                            }
                            else
                                NextComboBox.SelectedIndex = -1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including an empty item list or a combo with no Tag, are only logged.
                LogFileManager.Error("", this.GetType(), ex);
            }

        }

        /// <summary>
        /// Createes the multiline text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        private string CreateMultilineText(string text)
        {
            try
            {
                double result = ((double)text.Length / maxLineLength);
                labelLineNumber = (int)result;
                if (result >= labelLineNumber) labelLineNumber++;
                // Words are split on spaces with empties removed, so repeated spaces collapse into
                // one.
                String[] textAsWords = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                String line = "";
                String newText = "";
                // The count is restarted at 1 and rebuilt by the loop below.
                labelLineNumber = 1;
                for (int i = 0; i < textAsWords.Length; i++)
                {
                    // A word joins the current line if the line plus the word plus one space still
                    // fits in 13 characters; "Numero de dossier" gives "Numero de " (10
                    // characters), then "dossier" would need 18, so a new line starts.
                    if (line.Length + textAsWords[i].Length + 1 <= maxLineLength)
                    {
                        line += textAsWords[i] + " ";
                        newText += textAsWords[i] + " ";
                    }
                    else
                    {
                        // A word that does not fit on an empty line is itself longer than the
                        // limit and is cut into pieces by returnLineParts.
                        if (line == "")
                        {
                            line = returnLineParts(textAsWords[i], 0);
                            newText += line;
                        }
                        else
                        {
                            // The line is closed and i-- makes the same word be tried again on the
                            // fresh line.
                            newText += "\n";
                            line = "";
                            i--;
                        }
                        // Each break adds a line, so "Numero de dossier" ends with labelLineNumber
                        // 2, giving "Numero de \ndossier ".
                        labelLineNumber++;
                    }
                }
                // Both cursors move down 7 pixels per line; with 2 lines that is 14, before the
                // add method adds its own (2-1)*7/2 = 3.
                locationLabelY += labelLineNumber * 7;
                locationTextY += labelLineNumber * 7;
                return newText;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
                // On failure the caption is returned unwrapped, keeping whatever cursor changes
                // were already made.
                return text;
            }
        }

        /// <summary>
        /// Returns the line parts.
        /// </summary>
        /// <param name="textToDevide">The text to devide.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        private string returnLineParts(String textToDevide, int offset)
        {
            try
            {
                // Called only for words of at least 13 characters with offset 0, so every
                // Substring below stays in range.
                int current = 0;
                // The first piece keeps 12 characters and ends with a hyphen and line break.
                String text1 = textToDevide.Substring((int)0, (int)(maxLineLength - offset - 1)) + "-\n";
                labelLineNumber++;
                current = maxLineLength - offset - 1;
                String reststring = textToDevide.Substring(current, textToDevide.Length - maxLineLength + offset + 1);
                // Further full 12-character pieces are cut while more than 12 characters remain; a
                // 30-character word gives pieces at 0, 12 and a last 6-character piece at 24,
                // adding two lines.
                while (current < (textToDevide.Length - (maxLineLength - 1)))
                {
                    text1 += textToDevide.Substring(current, maxLineLength - 1) + "-\n";
                    labelLineNumber++;
                    current = current + (maxLineLength - 1);
                }
                // The remainder ends with a space so the next word starts separated from it.
                text1 += textToDevide.Substring(current, textToDevide.Length - current) + " ";
                return text1;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Erreur est survenue lors de la création du Label multiligne du Label : " + label.Name, GetType(), ex);
                // The whole word is returned unsplit if cutting fails.
                return textToDevide;

            }
        }

        /// <summary>
        /// Defines the culture separators.
        /// </summary>
        /// <param name="mask">The mask.</param>
        /// <param name="indexType">Type of the index.</param>
        public void defineCultureSeparators(string mask, TheIndexTypes indexType)
        {
            try
            {
                // A clone is modified because the culture object in use may be read-only;
                // assigning it back changes formatting and parsing for all later code on this
                // thread, including VerifDate.
                CultureInfo newCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();

                if (indexType == TheIndexTypes.Date)
                {
                    // Only the listed date masks set a separator; any other mask leaves
                    // separatorDate and the culture's separator unchanged.
                    switch (mask)
                    {
                        case "00/00/0000":
                            separatorDate = '/';
                            newCulture.DateTimeFormat.DateSeparator = "/";
                            break;

                        case "00/00/00":
                            separatorDate = '/';
                            newCulture.DateTimeFormat.DateSeparator = "/";
                            break;

                        case "0000-00-00":
                            separatorDate = '-';
                            newCulture.DateTimeFormat.DateSeparator = "-";
                            break;

                        case "00.00.9900":
                            separatorDate = '.';
                            newCulture.DateTimeFormat.DateSeparator = ".";
                            break;

                        case "00.00.0000":
                            separatorDate = '.';
                            newCulture.DateTimeFormat.DateSeparator = ".";
                            break;
                    }
                }

                if (indexType == TheIndexTypes.Decimal)
                {
                    // For decimals the separator is read from the culture, not changed.
                    decimalSeparator = newCulture.NumberFormat.NumberDecimalSeparator;
                }

                // The clone is assigned for every index type, so this call always replaces the
                // thread's culture object.
                Thread.CurrentThread.CurrentCulture = newCulture;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Adds the mandatory label.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public void AddMandatoryLabel(Control parent)
        {
            try
            {
                // Works on the most recently created label, so it must be called right after that
                // label's caption is set.
                label.Text = "* " + label.Text;
                // The label moves 2 pixels left to make room for the "* " prefix.
                label.Location = new Point(label.Location.X - 2, label.Location.Y);
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Same layout as the public AddTextBox, but wrapped in a try, able to make the box
        /// read-only, without date prefill, and with date masks rewritten to use '/'.
        /// </summary>
        internal void AddTextBox(string textcaption, Control parent, ContextMenuStrip c, string mask, string tooltips, TheIndexTypes typeIndex, bool mandatory, bool readOnlyExternalIndexes)
        {
            try
            {
                labelLineNumber = 1;
                /*label*/
                label = new Label();
                label.AutoSize = true;
                label.Location = new Point(locationLabelX, locationLabelY);
                label.Parent = parent;
                label.Name = textcaption;
                label.UseMnemonic = false;

                locationLabelY += 30;

                textBox = new MaskedTextBox();

                textBox.Name = textcaption;
                textBox.AsciiOnly = false;
                textBox.AllowDrop = true;
                textBox.TabIndex = indexcontrol;
                textBox.ReadOnly = readOnlyExternalIndexes;
                textBox.ContextMenuStrip = new ContextMenuStrip();
                textBox.ContextMenuStrip = c;
                textBox.Mask = mask;
                if (typeIndex == TheIndexTypes.Date)
                {
                    // In a MaskedTextBox mask '/' is the date-separator placeholder, displayed
                    // with the separator of the control's culture; for example "00.00.0000"
                    // becomes "00/00/0000".
                    textBox.Mask = mask.Replace('.', '/').Replace('-', '/');
                }
                textBox.PromptChar = ' ';
                textBox.SelectionStart = 0;
                textBox.Click += new EventHandler(textBox_Click);
                textBox.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
                textBox.KeyDown += textBox_KeyDown;
                textBox.KeyUp += textBox_KeyUp;
                textBox.SuspendLayout();
                textBox.SkipLiterals = true;
                // No explicit height or width is set; the shared size supplies both.
                textBox.Size = size;

                textBox.Parent = parent;
                textBox.TextAlign = HorizontalAlignment.Left;
                textBox.AllowDrop = true;
                textBox.DragDrop += textBox_DragDrop;

                textBox.Location = new System.Drawing.Point(locationTextX, locationTextY);
                if (textcaption.Length > maxLineLength)
                {
                    label.Text = CreateMultilineText(textcaption);
                }
                else
                {
                    label.Text = textcaption;
                }

                if (mandatory)
                    AddMandatoryLabel(parent);

                // Same wrap offset as the public overload: (labelLineNumber - 1) * 7 / 2 pixels.
                if (labelLineNumber > 1)
                {
                    textBox.Location = new System.Drawing.Point(textBox.Location.X, textBox.Location.Y + (labelLineNumber - 1) * 7 / 2);
                    locationTextY += (labelLineNumber - 1) * 7 / 2;
                    locationLabelY += (labelLineNumber - 1) * 7 / 2;
                }

                locationTextY += 30;
                indexcontrol++;
            }
            catch (Exception ex)
            {
                // Any failure is logged and the row may be left partly built, with cursors
                // advanced only as far as the code got.
                LogFileManager.Error("", this.GetType(), ex);
            }
        }

        private void UpdateDropDownWidth(CustomComboBox.CustomComboBox combo)
        {

            // Reset to 121 on each opening so a list that once held long items does not stay wide.
            combo.DropDownWidth = 121;
            int width = combo.DropDownWidth;
            float maxWidth = 0.0F;
            // A Graphics object from the combo measures text with the combo's own font.
            using (Graphics g = combo.CreateGraphics())
            {
                foreach (var obj in combo.Items)
                {
                    // Each item is measured by the text the combo displays for it.
                    maxWidth = Math.Max(maxWidth, g.MeasureString(combo.GetItemText(obj), combo.Font).Width);
                }
            }

            // 30 pixels of margin are added to the widest measured text.
            maxWidth += 30;
            // Rounds largest width to whole number
            int whole = (int)Decimal.Round((decimal)maxWidth, 0);

            // The width is capped at the working area of the screen showing the combo.
            if (whole > Screen.GetWorkingArea(combo).Width)
            {
                whole = Screen.GetWorkingArea(combo).Width;
            }
            // The list is only ever widened beyond 121; for example a widest item of 150.4 pixels
            // gives 180.4, rounded to 180, which replaces 121.
            if (whole > width)
            {
                combo.DropDownWidth = whole;
            }

        }
    }
}
