/*
 * Displays read-only details of one MFP and one sort destination: the MFP name with its IP address
 * and registration state, and the sort name with its path. The host calls InitStrings for the
 * captions, then SetMFPData and SetSortData independently. Passing null to either one clears its
 * fields. Nothing is stored, so the control reflects only the last values passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;

namespace SortManagerSetting.UserControls.List
{
    /// <summary>
    /// コントロール(複合機by仕分先情報)
    /// </summary>
    public partial class UserControlSortByMFP : UserControl
    {
        /// <summary>
        /// リソース情報
        /// </summary>
        private static System.Resources.ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;

        public UserControlSortByMFP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文字列初期化
        /// </summary>
        public void InitStrings()
        {
            // Both group boxes and all four labels take their captions from the resource manager
            // shared through the static field.
            lblMFP.Text = rm.GetString("STR106_LBL_1");
            lblMFPRgstStates.Text = rm.GetString("STR106_LBL_2");
            lblSortName.Text = rm.GetString("STR106_LBL_3");
            lblSortPath.Text = rm.GetString("STR106_LBL_4");
            grbMFP.Text = rm.GetString("STR106_GRB_1");
            grbSort.Text = rm.GetString("STR106_GRB_2");
        }

        /// <summary>
        /// 複合機情報表示
        /// <param name="mfpInfo">複合機情報</param>
        /// </summary>
        public void SetMFPData(MFPInfo mfpInfo)
        {
            if (mfpInfo != null)
            {
                rtbMFP.Text = mfpInfo.MFPName + "（" + mfpInfo.IPAddress + "）";

                // Each of the four registration states maps to its own resource string; any other
                // value leaves the previous label text.
                switch (mfpInfo.RegistrationState)
                {
                    case MFPInfo.RegistrationStateType.NoRegistration:
                        lblDispMFPRgstStates.Text = rm.GetString("STR106_RET_1");
                        break;
                    case MFPInfo.RegistrationStateType.ApplicationRegistration:
                        lblDispMFPRgstStates.Text = rm.GetString("STR106_RET_2");
                        break;
                    case MFPInfo.RegistrationStateType.ApplicationSortRegistration:
                        lblDispMFPRgstStates.Text = rm.GetString("STR106_RET_3");
                        break;
                    case MFPInfo.RegistrationStateType.ApplicationSortScanRegitration:
                        lblDispMFPRgstStates.Text = rm.GetString("STR106_RET_4");
                        break;
                }
            }
            else
            {
                // Clearing both fields on null keeps the earlier MFP from staying visible after
                // the selection is removed.
                rtbMFP.Text = "";
                lblDispMFPRgstStates.Text = "";
            }
        }

        /// <summary>
        /// 仕分け情報を設定情報を表示
        /// </summary>
        /// <param name="sortInfo">仕分けの設定情報</param>
        public void SetSortData(SortInfo sortInfo)
        {
            if (sortInfo != null)
            {
                txtSortName.Text = sortInfo.SortName;

                // The path is built per protocol with the same helpers UserControlNoticeByFolder
                // uses for its root, so both controls show the same string for one sort. An
                // unknown ProtocolType updates the name but leaves the old path.
                switch (sortInfo.ProtocolType)
                {
                    case 0:     // 0=ローカル
                        txtSortPath.Text = sortInfo.LocalPath;
                        break;
                    case 1:     // 1=SMBサーバ
                        txtSortPath.Text = Utility.StringUtil.GetFolderPath(sortInfo.SMBInfo.HostName, sortInfo.SMBInfo.FilePath);
                        break;
                    case 2:     // 2=FTPサーバ
                        txtSortPath.Text = Utility.StringUtil.GetUri(sortInfo.FTPInfo.HostName, sortInfo.FTPInfo.PortNo.ToString(), sortInfo.FTPInfo.FilePath);
                        break;
                }
            }
            else
            {
                txtSortName.Text = "";
                txtSortPath.Text = "";
            }
        }

        private void UserControlSortByMFP_Load(object sender, EventArgs e)
        {
            // Fits the group box to the parent with a 12-pixel margin on each dimension, so the
            // control needs a parent when it loads.
            grbMFP.Width = this.Parent.Size.Width - 12;
            grbMFP.Height = this.Parent.Size.Height - 12;
        }
    }
}
