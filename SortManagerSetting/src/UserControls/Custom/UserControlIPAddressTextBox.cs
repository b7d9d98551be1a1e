/*
 * A composite IPv4 entry control made of four numeric boxes, each limited to three characters and
 * 0 to 255, separated by labels. The IPAddress property joins the four boxes with dots and splits
 * dotted text back into them. CheckError validates the boxes, reports the first problem and
 * highlights all four. TextChanged handlers move focus forward after three digits and back when a
 * box is emptied. The key-press handler turns '.', '。' or space into a Tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;

namespace SortManagerSetting.UserControls.Custom
{
	public class UserControlIPAddressTextBox : UserControl
	{
		/// <summary>
		/// Split separator used by the IPAddress setter.
		/// </summary>
		private char[] delimiter = { '.' };

		private const char delimiterChar = '.';

		/// <summary>
		/// Resource strings for the separator labels, loaded once per type from the shared
		/// singleton. InitString reads them.
		/// </summary>
		private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

		private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

		private IContainer components;

		private UserControlNumericTextBox txtAddress4;

		private UserControlNumericTextBox txtAddress3;

		private UserControlNumericTextBox txtAddress2;

		private UserControlNumericTextBox txtAddress1;

		private Label lblAddress3;

		private Label lblAddress2;

		private Label lblAddress1;

		public string IPAddress
		{
			get
			{
				if (this.IsNum(this.txtAddress1.Text.ToString()))
				{
					this.txtAddress1.Text = int.Parse(this.txtAddress1.Text.ToString()).ToString();
				}
				if (this.IsNum(this.txtAddress2.Text.ToString()))
				{
					this.txtAddress2.Text = int.Parse(this.txtAddress2.Text.ToString()).ToString();
				}
				if (this.IsNum(this.txtAddress3.Text.ToString()))
				{
					this.txtAddress3.Text = int.Parse(this.txtAddress3.Text.ToString()).ToString();
				}
				if (this.IsNum(this.txtAddress4.Text.ToString()))
				{
					this.txtAddress4.Text = int.Parse(this.txtAddress4.Text.ToString()).ToString();
				}
				return this.txtAddress1.Text + '.'.ToString() + this.txtAddress2.Text + '.'.ToString() + this.txtAddress3.Text + '.'.ToString() + this.txtAddress4.Text;
			}
			set
			{
				this.txtAddress1.Text = "";
				this.txtAddress2.Text = "";
				this.txtAddress3.Text = "";
				this.txtAddress4.Text = "";
				// Parts are copied in order. "10.0.5" fills three boxes and leaves the fourth
				// empty, and any parts after the fourth are ignored. All boxes are cleared first
				// so nothing from an earlier value stays.
				string[] array = value.Split(this.delimiter);
				if (array.Length != 0)
				{
					this.txtAddress1.Text = array[0];
				}
				if (array.Length > 1)
				{
					this.txtAddress2.Text = array[1];
				}
				if (array.Length > 2)
				{
					this.txtAddress3.Text = array[2];
				}
				if (array.Length > 3)
				{
					this.txtAddress4.Text = array[3];
				}
			}
		}

		public Color TextBackColor
		{
			get
			{
				return this.txtAddress1.BackColor;
			}
			set
			{
				this.txtAddress1.BackColor = value;
				this.txtAddress2.BackColor = value;
				this.txtAddress3.BackColor = value;
				this.txtAddress4.BackColor = value;
			}
		}

		public bool ReadOnly
		{
			get
			{
				return this.txtAddress1.ReadOnly;
			}
			set
			{
				this.txtAddress1.ReadOnly = value;
				this.txtAddress2.ReadOnly = value;
				this.txtAddress3.ReadOnly = value;
				this.txtAddress4.ReadOnly = value;
				// Detaching the handlers while read-only stops the automatic focus jumps when text
				// is set from code.
				if (value)
				{
					this.txtAddress1.TextChanged -= this.txtAddress1_TextChanged;
					this.txtAddress2.TextChanged -= this.txtAddress2_TextChanged;
					this.txtAddress3.TextChanged -= this.txtAddress3_TextChanged;
					this.txtAddress4.TextChanged -= this.txtAddress4_TextChanged;
				}
				else
				{
					this.txtAddress1.TextChanged += this.txtAddress1_TextChanged;
					this.txtAddress2.TextChanged += this.txtAddress2_TextChanged;
					this.txtAddress3.TextChanged += this.txtAddress3_TextChanged;
					this.txtAddress4.TextChanged += this.txtAddress4_TextChanged;
				}
			}
		}

		public UserControlIPAddressTextBox()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The labels show "_" from InitializeComponent until this runs.
		/// </summary>
		public void InitString()
		{
			this.lblAddress1.Text = rm.GetString("STR117_LBL_1");
			this.lblAddress2.Text = rm.GetString("STR117_LBL_2");
			this.lblAddress3.Text = rm.GetString("STR117_LBL_3");
		}

		/// <summary>
		/// Colors are reset first so earlier highlighting is cleared. Checks run in a fixed order
		/// (blank, numeric, range), and only the first failure is appended to apMessage and
		/// reported. The method returns true only when all three checks pass.
		/// </summary>
		public bool CheckError(APMessage apMessage)
		{
			bool result = true;
			this.txtAddress1.BackColor = Color.Empty;
			this.txtAddress2.BackColor = Color.Empty;
			this.txtAddress3.BackColor = Color.Empty;
			this.txtAddress4.BackColor = Color.Empty;
			List<string> ipAdress = new List<string>(4)
			{
				txtAddress1.Text.ToString(),
				txtAddress2.Text.ToString(),
				txtAddress3.Text.ToString(),
				txtAddress4.Text.ToString()
			};
			// IsEmpty returns false when any box is blank, so this branch handles missing input.
			if (!IsEmpty(ipAdress))
			{
				apMessage.Message += "\r\nIPアドレスは必須です。";
				inputError(apMessage);
				return false;
			}
			if (!IsNum(ipAdress))
			{
				apMessage.Message += "\r\nIPアドレスは数値以外は登録できません。";
				inputError(apMessage);
				return false;
			}
			// Parsing here cannot throw, because IsNum has already confirmed that every part
			// parses. A value such as "-1" passes TryParse but is rejected by the range check.
			if (!IsWithinRange(ipAdress))
			{
				apMessage.Message += "\r\nIPアドレスは0から255までの範囲で入力してください。";
				inputError(apMessage);
				return false;
			}
			return result;
		}

		/// <summary>
		/// Returns true only when every part has non-whitespace text.
		/// </summary>
		private bool IsEmpty(List<string> ipAdress)
		{
			foreach (string item in ipAdress)
			{
				if (item.Trim().Length == 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// int.TryParse allows a leading sign and surrounding whitespace, so " 12" counts as
		/// numeric.
		/// </summary>
		private bool IsNum(List<string> ipAdress)
		{
			int result;
			foreach (string item in ipAdress)
			{
				if (!int.TryParse(item, out result))
				{
					return false;
				}
			}
			return true;
		}

		private bool IsNum(string ipAdress)
		{
			int result;
			if (!int.TryParse(ipAdress, out result))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Bounds are inclusive, so 0 and 255 pass and 256 fails.
		/// </summary>
		private bool IsWithinRange(List<string> ipAdress)
		{
			foreach (string item in ipAdress)
			{
				if (int.Parse(item) < 0 || 255 < int.Parse(item))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Shows the accumulated message, marks all four boxes with the error color and puts focus
		/// on the first box for correction.
		/// </summary>
		private void inputError(APMessage apMessage)
		{
			MessageControl.OutPutMessage(apMessage);
			this.txtAddress1.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
			this.txtAddress2.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
			this.txtAddress3.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
			this.txtAddress4.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
			this.txtAddress1.Focus();
		}

		public void TextFocus()
		{
			this.txtAddress1.Focus();
		}

		private void txtAddress1_TextChanged(object sender, EventArgs e)
		{
			// A length of three is the MaxLength, so the octet is complete. Selecting all of the
			// next box lets typing replace its old value.
			if (this.txtAddress1.Text.Length == 3)
			{
				this.txtAddress2.SelectionStart = 0;
				this.txtAddress2.SelectionLength = this.txtAddress2.Text.Length;
				this.txtAddress2.Focus();
			}
		}

		private void txtAddress2_TextChanged(object sender, EventArgs e)
		{
			if (this.txtAddress2.Text.Length == 3)
			{
				this.txtAddress3.SelectionStart = 0;
				this.txtAddress3.SelectionLength = this.txtAddress3.Text.Length;
				this.txtAddress3.Focus();
			}
			// An emptied box, such as after backspace, sends focus back with the caret at the end
			// of the previous box, so editing continues leftward.
			if (this.txtAddress2.Text.Length == 0)
			{
				this.txtAddress1.SelectionStart = this.txtAddress1.Text.Length;
				this.txtAddress1.Focus();
			}
		}

		private void txtAddress3_TextChanged(object sender, EventArgs e)
		{
			if (this.txtAddress3.Text.Length == 3)
			{
				this.txtAddress4.SelectionStart = 0;
				this.txtAddress4.SelectionLength = this.txtAddress4.Text.Length;
				this.txtAddress4.Focus();
			}
			if (this.txtAddress3.Text.Length == 0)
			{
				this.txtAddress2.SelectionStart = this.txtAddress2.Text.Length;
				this.txtAddress2.Focus();
			}
		}

		/// <summary>
		/// The last box only moves backward, since it has no next box.
		/// </summary>
		private void txtAddress4_TextChanged(object sender, EventArgs e)
		{
			if (this.txtAddress4.Text.Length == 0)
			{
				this.txtAddress3.SelectionStart = this.txtAddress3.Text.Length;
				this.txtAddress3.Focus();
			}
		}

		private void txtAddress_keyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				e.KeyChar.ToString();
				// '.', the ideographic full stop U+3002 and space all act as the octet separator,
				// and the character itself is never inserted.
				if (e.KeyChar.ToString() == "." || e.KeyChar.ToString() == "\u3002" || e.KeyChar.ToString() == " ")
				{
					// A Tab is sent only when the box has text and nothing is selected. Pressing
					// '.' in an empty box therefore keeps focus, and with a selection the key is
					// just swallowed.
					if (((UserControlNumericTextBox)sender).SelectedText.ToString() == "" && ((UserControlNumericTextBox)sender).Text.ToString() != "")
					{
						SendKeys.Send("{Tab}");
					}
					e.Handled = true;
				}
			}
			catch
			{
				// Any exception is handled by swallowing the key.
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so this check keeps Dispose
			// from touching a null container.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the four boxes with MaxLength 3 and MinValue/MaxValue 0 to 255, placed left to
		/// right with tab order 1 to 4. Only boxes 1 to 3 get the separator key handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAddress3 = new System.Windows.Forms.Label();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.txtAddress4 = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
			this.txtAddress3 = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
			this.txtAddress2 = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
			this.txtAddress1 = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
			this.SuspendLayout();
			this.lblAddress3.AutoSize = true;
			this.lblAddress3.Location = new System.Drawing.Point(147, 6);
			this.lblAddress3.Name = "lblAddress3";
			this.lblAddress3.Size = new System.Drawing.Size(9, 12);
			this.lblAddress3.TabIndex = 8;
			this.lblAddress3.Text = "_";
			this.lblAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblAddress2.AutoSize = true;
			this.lblAddress2.Location = new System.Drawing.Point(94, 6);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(9, 12);
			this.lblAddress2.TabIndex = 9;
			this.lblAddress2.Text = "_";
			this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblAddress1.AutoSize = true;
			this.lblAddress1.Location = new System.Drawing.Point(40, 6);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(9, 12);
			this.lblAddress1.TabIndex = 10;
			this.lblAddress1.Text = "_";
			this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.txtAddress4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddress4.Location = new System.Drawing.Point(159, 0);
			this.txtAddress4.MaxLength = 3;
			this.txtAddress4.MaxValue = new System.Nullable<long>(255L);
			this.txtAddress4.MinValue = new System.Nullable<long>(0L);
			this.txtAddress4.Name = "txtAddress4";
			this.txtAddress4.Size = new System.Drawing.Size(37, 19);
			this.txtAddress4.TabIndex = 4;
			this.txtAddress4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddress4.TextChanged += new System.EventHandler(this.txtAddress4_TextChanged);
			this.txtAddress3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddress3.Location = new System.Drawing.Point(106, 0);
			this.txtAddress3.MaxLength = 3;
			this.txtAddress3.MaxValue = new System.Nullable<long>(255L);
			this.txtAddress3.MinValue = new System.Nullable<long>(0L);
			this.txtAddress3.Name = "txtAddress3";
			this.txtAddress3.Size = new System.Drawing.Size(37, 19);
			this.txtAddress3.TabIndex = 3;
			this.txtAddress3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddress3.TextChanged += new System.EventHandler(this.txtAddress3_TextChanged);
			this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_keyPress);
			this.txtAddress2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddress2.Location = new System.Drawing.Point(53, 0);
			this.txtAddress2.MaxLength = 3;
			this.txtAddress2.MaxValue = new System.Nullable<long>(255L);
			this.txtAddress2.MinValue = new System.Nullable<long>(0L);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(37, 19);
			this.txtAddress2.TabIndex = 2;
			this.txtAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddress2.TextChanged += new System.EventHandler(this.txtAddress2_TextChanged);
			this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_keyPress);
			this.txtAddress1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddress1.Location = new System.Drawing.Point(0, 0);
			this.txtAddress1.MaxLength = 3;
			this.txtAddress1.MaxValue = new System.Nullable<long>(255L);
			this.txtAddress1.MinValue = new System.Nullable<long>(0L);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(37, 19);
			this.txtAddress1.TabIndex = 1;
			this.txtAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddress1.TextChanged += new System.EventHandler(this.txtAddress1_TextChanged);
			this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_keyPress);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtAddress4);
			this.Controls.Add(this.txtAddress3);
			this.Controls.Add(this.txtAddress2);
			this.Controls.Add(this.txtAddress1);
			this.Controls.Add(this.lblAddress3);
			this.Controls.Add(this.lblAddress2);
			this.Controls.Add(this.lblAddress1);
			base.Name = "UserControlIPAddressTextBox";
			this.Size = new System.Drawing.Size(199, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
