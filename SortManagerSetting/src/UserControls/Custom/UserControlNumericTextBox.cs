/*
 * Keeps a text box to digit-only whole numbers within optional limits by working out the text each
 * key would produce and rejecting the key before it takes effect. OnKeyPress builds that text for
 * a typed digit or Backspace, and OnKeyDown does the same for Delete. Both parse the result as a
 * long and compare it with the limits. Once either limit is set, the first checked key stores a
 * default into the unset one, so the two fields are state shared by the handlers and the
 * properties. IntValue and DecimalValue read the accepted text back.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace SortManagerSetting.UserControls.Custom
{
    /// <summary>
    /// Text box that accepts only digits, Backspace and Delete, and checks each edit against
    /// MinValue..MaxValue (a typed value with fewer digits than MinValue against MaxValue only).
    /// When neither limit is set, any digit string is accepted.
    /// </summary>
    public class UserControlNumericTextBox : TextBox
    {
        /// <summary>
        /// Upper limit. It stays null until a key is checked while MinValue is set; from then on it
        /// holds long.MaxValue.
        /// </summary>
        private long? maxValue;
        /// <summary>
        /// Lower limit. It is filled with 0 in the same way once only MaxValue is set.
        /// </summary>
        private long? minValue;

        public UserControlNumericTextBox()
        {

            ImeMode = ImeMode.Disable;

            this.TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// The setter only stores the value. Text already in the box is not rechecked, and the new
        /// limit applies from the next key.
        /// </summary>
        public long? MaxValue
        {
            set
            {
                maxValue = value;
            }
            get
            {
                return maxValue;
            }
        }

        public long? MinValue
        {
            set
            {
                minValue = value;
            }
            get
            {
                return minValue;
            }
        }
        #region event

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Delete produces no character for OnKeyPress, so its effect on the text is worked out
            // here instead.
            if (e.KeyCode == Keys.Delete)
            {
                // With neither limit set, Delete is never checked.
                if (maxValue != null || minValue != null)
                {
                    if (maxValue == null)
                    {
                        maxValue = long.MaxValue;
                    }
                    if (minValue == null)
                    {
                        minValue = 0;
                    }
                    // Caret position within the current line; for a single-line box this equals
                    // SelectionStart.
                    var iCaretPos = this.SelectionStart - this.GetFirstCharIndexOfCurrentLine();
                    string txtValue;
                    // With no selection, Delete removes the character to the right of the caret:
                    // "123" with the caret at 1 gives "13". At the end of the text, or with a
                    // selection, the else branch removes the selected span; an empty selection
                    // there leaves the text unchanged.
                    if (SelectionLength == 0 && iCaretPos < Text.Length)
                    {
                        txtValue = Text.Substring(0, iCaretPos) + Text.Substring(iCaretPos + 1, Text.Length - iCaretPos - 1);
                    }
                    else
                    {
                        txtValue = Text.Substring(0, iCaretPos) + Text.Substring(iCaretPos + SelectionLength, Text.Length - iCaretPos - SelectionLength);
                    }


                    // Deleting everything is accepted, so the box can end up empty even when
                    // MinValue is above 0.
                    if (txtValue != "")
                    {
                        long typedValue;
                        if (!long.TryParse(txtValue, out typedValue) || typedValue > maxValue || typedValue < minValue)
                        {
                            // Marks the key as handled when the remaining text is out of range;
                            // for example, with MinValue 10, deleting the "1" from "12" leaves 2.
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// KeyUp event
        /// </summary>
        /// <param name="e">event</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }
        /// <summary>
        /// Key press event
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = format.NumberDecimalSeparator;
            string groupSeparator = format.NumberGroupSeparator;
            string negativeSign = format.NegativeSign;

            string keyInput = e.KeyChar.ToString();
            // Digits are checked against the limits and Backspace is handled below. Every other
            // character falls to the final else and is rejected, including the culture's
            // separators and negative sign.
            if (char.IsDigit(e.KeyChar))
            {
                if (maxValue != null || minValue != null)
                {
                    if (maxValue == null)
                    {
                        maxValue = long.MaxValue;
                    }
                    if (minValue == null)
                    {
                        minValue = 0;
                    }
                    var iCaretPos = this.SelectionStart - this.GetFirstCharIndexOfCurrentLine();
                    string txtValue;
                    // The digit is inserted at the caret or replaces the selection: "15" with "1"
                    // selected and "3" typed becomes "35".
                    if (SelectionLength == 0)
                    {
                        txtValue = Text.Substring(0, iCaretPos) + e.KeyChar.ToString() + Text.Substring(iCaretPos, Text.Length - iCaretPos);
                    }
                    else
                    {
                        txtValue = Text.Substring(0, iCaretPos) + e.KeyChar.ToString() + Text.Substring(iCaretPos + SelectionLength, Text.Length - iCaretPos - SelectionLength);
                    }
                    long typedValue;
                    // A value with fewer digits than MinValue can still reach it as more digits are
                    // typed, so it is checked against MaxValue only: with MinValue 10, "1" is kept.
                    if (!long.TryParse(txtValue, out typedValue) || typedValue > maxValue || (typedValue < minValue && txtValue.Length >= minValue.Value.ToString().Length))
                    {
                        // Handled keeps the character out of the box. With MinValue 10 and
                        // MaxValue 99, typing "0" before "5" gives "05": it parses as 5, has two
                        // digits and is below 10, so it is rejected.
                        e.Handled = true;
                        return;
                    }
                }
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
                if (maxValue != null || minValue != null)
                {
                    if (maxValue == null)
                    {
                        maxValue = long.MaxValue;
                    }
                    if (minValue == null)
                    {
                        minValue = 0;
                    }
                    var iCaretPos = this.SelectionStart - this.GetFirstCharIndexOfCurrentLine();
                    string txtValue;
                    // Backspace removes the character left of the caret. At position 0 with no
                    // selection, the else branch keeps the text as it is; with a selection, it
                    // removes the selected span.
                    if (SelectionLength == 0 && iCaretPos > 0)
                    {
                        txtValue = Text.Substring(0, iCaretPos - 1) + Text.Substring(iCaretPos, Text.Length - iCaretPos);
                    }
                    else
                    {
                        txtValue = Text.Substring(0, iCaretPos) + Text.Substring(iCaretPos + SelectionLength, Text.Length - iCaretPos - SelectionLength);
                    }
                    // As with Delete, erasing all of the text is accepted.
                    if (txtValue != "")
                    {
                        long typedValue;
                        if (!long.TryParse(txtValue, out typedValue) || typedValue > maxValue || typedValue < minValue)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Integer type value is acquired.
        /// </summary>
        public int IntValue
        {
            get
            {
                // int.Parse throws on empty text, and on values beyond the int range, which the
                // long limits allow.
                return int.Parse(Text);
            }
        }

        /// <summary>
        /// Decimal type value is acquired.
        /// </summary>
        public decimal DecimalValue
        {
            get
            {
                // Parsed with the current culture; throws on empty text.
                return decimal.Parse(Text);
            }
        }

        #endregion
    }
}
