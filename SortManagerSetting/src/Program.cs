/*
 * Starts the settings application: it sets up rendering and a UI-thread exception handler, loads
 * the settings, asks for a license when none is registered, then runs the main window.
 */
using System;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Control;
using SortManagerSetting.Control;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Version;

namespace SortManagerSetting
{
    static class Program
    {
        /// <summary>
        /// 仕分け名人設定アプリケーションのエントリポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Hooked before any form is created, so exceptions on every window's UI thread reach
            // the handler.
            Application.ThreadException += new CustomExceptionHandler().OnThreadException;

            // 設定ファイルの読込 (quits when the settings or messages cannot be read)
            if (!InternalDataControlSingleton.GetInstance().Initialize())
            {
                return;
            }

            // ライセンス未登録の場合はライセンス認証画面 (the first-run step)
            if (!new LisenceControl().IsRegisterd())
            {
                using (frmLicense frm = new frmLicense(true))
                {
                    frm.ShowDialog();
                }
            }

            // Reached whatever the license dialog returned, since its result is not checked.
            Application.Run(new frmMain());
        }
    }
}
