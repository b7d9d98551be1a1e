/*
 * Runs a connection check over the boxes of one MFP, from the box index given to the constructor
 * through the last box, and lists one result line per box. Nothing starts until the form is shown.
 * The Shown handler then runs CheckBoxes on a background thread. Every control change goes back
 * through Invoke, so the list, the progress bar and the OK button fill in as each box answers. OK
 * stays disabled until the loop ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DRADEVIO.Box.BoxConnector;
using DRADEVIO.SortDataModels.Panel;
using SortManagerSetting.Control;

namespace SortManagerSetting.Forms.Common.Box
{
    /// <summary>
    /// The box check: reaches each box of the MFP from the given index on through BoxConnector,
    /// taking no file (every file is skipped), and lists what each box answered.
    /// </summary>
    public class frmBoxProgress : Form
    {
        private MFPInfo m_MFPInfo;
        private int m_StartIndex;
        public ListBox lstResult = new ListBox();
        public ProgressBar prgBox = new ProgressBar();
        public Button btnClose = new Button();

        public frmBoxProgress(MFPInfo mfpInfo, int boxIndex)
        {
            m_MFPInfo = mfpInfo;
            m_StartIndex = boxIndex;
            Icon = Properties.Resources.start;
            Text = mfpInfo.MFPName;
            ClientSize = new System.Drawing.Size(420, 240);
            prgBox.SetBounds(10, 10, 400, 20);
            lstResult.SetBounds(10, 40, 400, 160);
            lstResult.Name = "lstResult";
            btnClose.SetBounds(330, 208, 80, 23);
            btnClose.Name = "btnClose";
            btnClose.Text = "OK";
            btnClose.Enabled = false;
            btnClose.Click += delegate { Close(); };
            Controls.AddRange(new System.Windows.Forms.Control[] { prgBox, lstResult, btnClose });
            // Starting on Shown rather than in the constructor means the window handle exists
            // before the thread's first Invoke, which needs one.
            Shown += delegate { new Thread(CheckBoxes) { IsBackground = true }.Start(); };
        }

        private void CheckBoxes()
        {
            InternalDataControl data = InternalDataControlSingleton.GetInstance();
            int count = m_MFPInfo.BOXList.Count;
            // The bar counts only the boxes checked: with 5 boxes and start index 2 it runs to 3.
            // With a start index at or past the end, the maximum is kept at 1 and the loop does
            // not run.
            Invoke((MethodInvoker)delegate { prgBox.Maximum = Math.Max(1, count - m_StartIndex); });
            for (int i = m_StartIndex; i < count; i++)
            {
                List<string> errors = new List<string>();
                bool ok;
                try
                {
                    BoxConnector conn = new BoxConnector(m_MFPInfo);
                    conn.LogFilePath = conn.ProtocolLogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data.ApplicationSetting.SetupCommonSetting.ApLogFilePath);
                    conn.Error += (file, message) => errors.Add(message);
                    conn.GetFileSize += delegate(long size, ref bool next, string name, long max) { next = true; return false; };
                    // A box is OK only when GetBoxFiles returns true and no Error message arrived.
                    // Otherwise the line joins the messages with spaces: box 3 with errors "a" and
                    // "b" gives "3: a b".
                    ok = conn.GetBoxFiles(i) && errors.Count == 0;
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                    ok = false;
                }
                string line = m_MFPInfo.BOXList[i].BOXNo + ": " + (ok ? "OK" : string.Join(" ", errors.ToArray()));
                Invoke((MethodInvoker)delegate { lstResult.Items.Add(line); prgBox.Value++; });
            }
            Invoke((MethodInvoker)delegate { btnClose.Enabled = true; });
        }
    }
}
