/*
 * Lets the user list the applications registered on one device, reached by the IP and MAC address
 * passed in, and delete one of them. The list and delete buttons each run a blocking call inside a
 * progress dialog, show a result message, and enable delete only while the grid has rows.
 * GetAPList and DeleteAPInfo follow the same steps: build a SetupMFPInfo, read the device
 * description, copy the port, password and SSL choice into the shared OpenAPISetting, set up
 * communication from it, then send the request. Those settings remain in the singleton after the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;

namespace DeleteTool
{
    public partial class frmAPSetting : Form
    {
        /// <summary>IPアドレス</summary>
        private string m_IPAddress;
        /// <summary>Macアドレス</summary>
        private string m_MacAddress;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmAPSetting(string ipAddress ,string macAddress)
        {
            // Both addresses are stored before the controls exist; the Load handler and both
            // request methods read them later.
            m_IPAddress = ipAddress;
            m_MacAddress = macAddress;
            InitializeComponent();
        }

        private void frmAPSetting_Load(object sender, EventArgs e)
        {
            Boolean retValue = true;    // 戻り値
            // A false result is only kept locally; the form still opens with whatever fields were
            // filled before the exception.
            retValue = InitDataSetting();

            if (!retValue) 
            {
               // 初期表示に失敗しました。
            }
        }

        /// <summary>
        /// 初期表示
        /// </summary>
        /// <returns>TRUE:正常終了、FALSE:異常終了</returns>
        private Boolean InitDataSetting()
        {
            Boolean retValue = true;    // 戻り値

            try
            {
                // These boxes are the only source of port, password and SSL values for later
                // requests; GetAPList and DeleteAPInfo read them back on every call.
                txtIPAddress.Text = m_IPAddress;
                txtOpenAPIPort.Text = "50001";
                txtAdminPassword.Text = "12345678";
                // Delete stays disabled until a list fetch has put at least one row in the grid.
                btnDelete.Enabled = false;
            }
            catch
            {
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// 登録情報削除
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Boolean retValue = true;    // 戻り度
            String APName = "";
            Int32 APNo = 0;
     
            try
            {
                // The selected row supplies both values; with no current row or an empty cell the
                // exception is swallowed by the empty catch and nothing happens.
                APName = lstAPList.Rows[lstAPList.CurrentRow.Index].Cells["APName"].Value.ToString();
                // Convert.ToInt32 turns the stored cell value into the number sent to
                // DeleteAPInfo, e.g. a cell holding 3 gives APNo 3.
                APNo = Convert.ToInt32(lstAPList.Rows[lstAPList.CurrentRow.Index].Cells["APNo"].Value);

                // 情報取得中ダイアログ～処理前に実行
                DeleteTool.Control.ProgressDialog dlg = new DeleteTool.Control.ProgressDialog();
                // The dialog is owned by this form and shown before the blocking call, so it stays
                // up for the whole request.
                dlg.Show(this);
                dlg.Title = "AP情報削除";
                dlg.Message = APName + "を削除しています。しばらくお待ちください。";
                dlg.Cancel = false;

                retValue = DeleteAPInfo(APNo);

                dlg.Close();
                // Activate returns focus to this form once the dialog has closed.
                this.Activate();

                if (!retValue)
                {
                    MessageBox.Show(APName + "の削除に失敗しました。");
                }
                else
                {
                    MessageBox.Show(APName + "を削除しました。");
                    // The row is removed only after a successful delete; on failure the grid keeps
                    // it so the user can retry.
                    lstAPList.Rows.Remove(lstAPList.CurrentRow);
                }
                //ボタン有効・無効判定
                if (lstAPList.Rows.Count > 0)
                {
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnDelete.Enabled = false;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnGetList_Click(object sender, EventArgs e)
        {
            Boolean retValue = true;    // 戻り度

            try
            {
                // 情報取得中ダイアログ～処理前に実行
                DeleteTool.Control.ProgressDialog dlg = new DeleteTool.Control.ProgressDialog();
                dlg.Show(this);
                dlg.Title = "MFP情報取得";
                dlg.Message = "MFPに登録されているアプリケーション情報を取得しています。しばらくお待ちください。";
                dlg.Cancel = false;

                // On failure the grid keeps its previous rows, because GetAPList clears it only
                // after the request succeeds.
                retValue = GetAPList();

                dlg.Close();
                this.Activate();

                if (!retValue)
                {
                    MessageBox.Show("アプリケーション登録情報取得に失敗しました。");
                }
                else
                {
                    MessageBox.Show("アプリケーション登録情報を取得しました。");
                }

                //ボタン有効・無効判定
                if (lstAPList.Rows.Count > 0)
                {
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnDelete.Enabled = false;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// アプリケーション登録情報取得
        /// </summary>
        /// <returns>True：成功、False：失敗</returns>
        private Boolean GetAPList()
        {
            Boolean retValue = true;

            string APVersion = "";
            string APType = "";

            DRADEVIO.ApSetup.Control.SetupMFPInfo mfpInfo; // 設定MFP情報
            DeleteTool.Control.InternalDataControl internalDataControl; // データ管理

            DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS.StatusInfo statusInfo = null;


            try
            {
                // Every request reads and writes the one shared settings object, so the values
                // typed here also replace what other users of the singleton see.
                internalDataControl = DeleteTool.Control.InternalDataControlSingleton.GetInstance();
                // 設定MFP情報
                mfpInfo = new DRADEVIO.ApSetup.Control.SetupMFPInfo(m_IPAddress, m_MacAddress);

                // デバイス情報取得
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription deviceDescInfo = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
                // The device description is read first; if that fails the method returns before
                // any shared setting is changed.
                retValue = mfpInfo.GetDeviceDescription(ref deviceDescInfo);

                // アプリケーション登録情報取得
                DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS.ResGetApplicationList resAPList = null;

                if (retValue == false)
                {
                    return false;
                }
                //OpenAPIポート番号がブランクでない場合は、更新する
                if (txtOpenAPIPort.Text != "")
                {
                    // An empty box keeps the Port already held in the shared settings; a value too
                    // large for Int32, such as 99999999999, throws and the catch returns false.
                    internalDataControl.OpenAPISetting.Port = Convert.ToInt32(txtOpenAPIPort.Text);
                }
                internalDataControl.OpenAPISetting.UserPassword = txtAdminPassword.Text;

                // All three settings must be written before the two init calls below, since both
                // read OpenAPISetting.
                internalDataControl.OpenAPISetting.IsSsl = chkSSLFunction.Checked;
                mfpInfo.InitCommonLibrarySetting(internalDataControl.OpenAPISetting);

                retValue = mfpInfo.InitDeviceCommunicationSetting(internalDataControl.OpenAPISetting);
                if (retValue == false)
                {
                    return false;
                }

                resAPList = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS.ResGetApplicationList();
                statusInfo = mfpInfo.GetApplicationList(ref resAPList);

                // TotalStatus values 0 and 1 continue; anything above 1 is treated as failure and
                // leaves the grid untouched.
                if (Convert.ToInt16(statusInfo.TotalStatus) > 1)
                {
                    // 取得出来なかった場合
                    return false;

                }
                // The grid is cleared only here, so every row below comes from this response.
                lstAPList.Rows.Clear();

                // ソフト一覧の取得
                for (int i = 0; i < Convert.ToInt32(resAPList.ApplicationRegistrationList.ArraySize); i++)
                {
                    //APタイプの置き換え
                    switch (Convert.ToInt16(resAPList.ApplicationRegistrationList.ApplicationRegistration[i].FunctionVersion.ApplicationType))
                   { 
                        case (short)DeleteTool.Common.EnumAPType.Scan_Type_D:
                            APType = DeleteTool.Common.EnumAPType.Scan_Type_D.ToString();
                            break;
                        case (short)DeleteTool.Common.EnumAPType.Scan_Type_S:
                            APType = DeleteTool.Common.EnumAPType.Scan_Type_S.ToString();
                            break;
                        case (short)DeleteTool.Common.EnumAPType.PullPrint:
                            APType = DeleteTool.Common.EnumAPType.PullPrint.ToString();
                            break;
                        case (short)DeleteTool.Common.EnumAPType.JobManegement:
                            APType = DeleteTool.Common.EnumAPType.JobManegement.ToString();
                            break;
                        case (short)DeleteTool.Common.EnumAPType.Authentication:
                            APType = DeleteTool.Common.EnumAPType.Authentication.ToString();
                            break;
                        case (short)DeleteTool.Common.EnumAPType.Setup:
                            APType = DeleteTool.Common.EnumAPType.Setup.ToString();
                            break;
                    }
                    //バージョンの置き換え
                    APVersion = resAPList.ApplicationRegistrationList.ApplicationRegistration[i].FunctionVersion.Major + "." +
                                resAPList.ApplicationRegistrationList.ApplicationRegistration[i].FunctionVersion.Minor + " " +
                                resAPList.ApplicationRegistrationList.ApplicationRegistration[i].FunctionVersion.Special;

                    // Values are passed in the grid's column order: number, name, type, version.
                    lstAPList.Rows.Add(resAPList.ApplicationRegistrationList.ApplicationRegistration[i].No,
                                       resAPList.ApplicationRegistrationList.ApplicationRegistration[i].Name,
                                       APType,
                                       APVersion);

                }

            }
            catch
            {
                // An exception part way through the loop leaves the rows added so far in the grid.
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// 登録情報削除
        /// </summary>
        /// <returns>True：成功、False：失敗</returns>
        private Boolean DeleteAPInfo(int APNo)
        {
            Boolean retValue = true;

            DRADEVIO.ApSetup.Control.SetupMFPInfo mfpInfo; // 設定MFP情報
            DeleteTool.Control.InternalDataControl internalDataControl; // データ管理

            DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS.StatusInfo statusInfo = null;


            try
            {
                internalDataControl = DeleteTool.Control.InternalDataControlSingleton.GetInstance();

                // 設定MFP情報
                mfpInfo = new DRADEVIO.ApSetup.Control.SetupMFPInfo(m_IPAddress, m_MacAddress);

                mfpInfo = new DRADEVIO.ApSetup.Control.SetupMFPInfo(m_IPAddress, m_MacAddress);

                // デバイス情報取得
                DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription deviceDescInfo = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
                // A failed device read returns before the shared settings are changed, matching
                // GetAPList.
                retValue = mfpInfo.GetDeviceDescription(ref deviceDescInfo);
                if (retValue == false)
                {
                    return false;
                }
                //OpenAPIポート番号がブランクでない場合は、更新する
                if (txtOpenAPIPort.Text != "")
                {
                    internalDataControl.OpenAPISetting.Port = Convert.ToInt32(txtOpenAPIPort.Text);
                }
                internalDataControl.OpenAPISetting.UserPassword = txtAdminPassword.Text;


                internalDataControl.OpenAPISetting.IsSsl = chkSSLFunction.Checked;
                mfpInfo.InitCommonLibrarySetting(internalDataControl.OpenAPISetting);

                retValue = mfpInfo.InitDeviceCommunicationSetting(internalDataControl.OpenAPISetting);
                if (retValue == false)
                {
                    return false;
                }

                statusInfo = null;
                // The number sent here is the one read from the selected grid row by
                // btnDelete_Click.
                statusInfo = mfpInfo.DeleteApplication(APNo);

                // The status rule is the same as in GetAPList: only values above 1 count as
                // failure.
                if (Convert.ToInt16(statusInfo.TotalStatus) > 1)
                {
                    // 削除出来なかった場合
                    return false;
                }

            }
            catch
            {
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// Only digits and backspace (char 8) get through; any other key is marked handled so it is
        /// not inserted. Text added without typing, such as a context-menu paste, is not filtered
        /// here.
        /// </summary>
        private void txtOpenAPIPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == (char)8) == false)
            {
                e.Handled = true;
            }
        }
    }
}
