using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DeleteTool.Control
{
    /// <summary>
    /// A modeless "please wait" window over the owner while the owner's thread works (searches, talks to the
    /// device). It runs on its own thread, so it is drawn and its Cancel button answers while the owner is busy;
    /// the worker asks Canceled.
    /// </summary>
    public class ProgressDialog
    {
        private Form m_Form;
        private Label m_Label;
        private Button m_Button;
        private volatile bool m_Canceled;

        public void Show(IWin32Window owner)
        {
            Form ownerForm = owner as Form;
            Rectangle bounds = ownerForm != null ? ownerForm.Bounds : Screen.PrimaryScreen.WorkingArea;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                m_Form = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false, TopMost = true,
                    StartPosition = FormStartPosition.Manual, ClientSize = new Size(360, 110) };
                m_Form.Location = new Point(bounds.X + (bounds.Width - m_Form.Width) / 2, bounds.Y + (bounds.Height - m_Form.Height) / 2);
                m_Label = new Label { Location = new Point(12, 12), Size = new Size(336, 50) };
                m_Button = new Button { Text = "キャンセル", Location = new Point(268, 72), Size = new Size(80, 26), Visible = false };
                m_Button.Click += (s, e) => { m_Canceled = true; m_Button.Enabled = false; };
                m_Form.Controls.Add(m_Label);
                m_Form.Controls.Add(m_Button);
                m_Form.Shown += (s, e) => shown.Set();
                Application.Run(m_Form);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne(10000);
        }

        public string Title
        {
            set { Do(() => m_Form.Text = value); }
        }

        public string Message
        {
            set { Do(() => m_Label.Text = value); }
        }

        /// <summary>Whether the Cancel button is shown.</summary>
        public bool Cancel
        {
            set { Do(() => m_Button.Visible = value); }
        }

        public bool Canceled
        {
            get { return m_Canceled; }
        }

        public void Close()
        {
            Do(() => m_Form.Close());
        }

        private void Do(Action action)
        {
            if (m_Form != null && m_Form.IsHandleCreated && !m_Form.IsDisposed)
            {
                m_Form.Invoke(action);
            }
        }
    }
}
