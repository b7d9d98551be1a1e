/*
 * Starts the main form only when launched with "-p" and a password whose SHA-1 hex digest matches
 * a value stored in the local machine registry, ignoring case. Main then looks for another process
 * with the same name and, if one exists, brings its window forward and exits instead of opening a
 * second form. CreateSHA1String supplies the digest that Main compares.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;

namespace DeleteTool
{
    /// <summary>
    /// Main程序
    /// </summary>
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 前回プロセスの表示
        /// </summary>
        /// <returns>前回プロセスを表示させたらtrue</returns>
        private static bool ShowPrevProcess()
        {
            // Processes are matched by name only, so any process sharing this executable name
            // counts as a previous instance.
            Process cur_process = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(cur_process.ProcessName);

            int cur_id = cur_process.Id;
            foreach (Process process in processes)
            {
                // The first process whose Id differs from ours is shown and focused.
                if (process.Id != cur_id)
                {
                    ShowWindow(process.MainWindowHandle, 1);
                    SetForegroundWindow(process.MainWindowHandle);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// アプリケーションのメインエントリポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Exactly two arguments are required, the first being "-p"; anything else exits
            // silently.
            if (args.Length != 2 || args[0] != "-p")
            {
                return;
            }

            // 起動済みチェック
            DRADEVIO.CommonControl.Access.RegCommon _regCommon = new DRADEVIO.CommonControl.Access.RegCommon();
            string regSubDir = "SOFTWARE\\SYVOZA JALNEVO\\ApplicationDeleteTool";
            string regValue = "StartCheck";
            string data = (string)_regCommon.GetRegistryData(Microsoft.Win32.Registry.LocalMachine, regSubDir, regValue);
            // The password is encoded as ASCII, so any non-ASCII character becomes '?' before
            // hashing.
            string str2 = DeleteTool.Program.CreateSHA1String(args[1], Encoding.ASCII);

            // SHA1で暗号化した文字列と予め持っている文字列の比較(大小関係なく)で一致しているか
            if (!str2.Equals(data, StringComparison.OrdinalIgnoreCase))
            {
                // A null registry value never matches, because Equals returns false for null.
                return;
            }
            // 前回プロセスが起動済みなら表示して終了
            if (ShowPrevProcess())
            {
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }

        /// <summary>
        /// SHA1暗号化
        /// </summary>
        /// <param name="input">暗号化する文字列</param>
        /// <param name="enc">暗号化する文字列のエンコーディング</param>
        /// <returns>暗号化した文字列</returns>
        private static string CreateSHA1String(string input, Encoding enc)
        {
            SHA1 sha1 = new SHA1CryptoServiceProvider();
            byte[] indata = enc.GetBytes(input);
            byte[] outdata = sha1.ComputeHash(indata);

            var result = new StringBuilder();
            for (int i = 0; i < outdata.Length; ++i)
            {
                // Each byte becomes two uppercase hex digits, e.g. 0x0A gives "0A", so the 20-byte
                // SHA-1 hash yields 40 characters.
                result.AppendFormat("{0:X2}", outdata[i]);
            }
            return result.ToString();
        }
    }
}
