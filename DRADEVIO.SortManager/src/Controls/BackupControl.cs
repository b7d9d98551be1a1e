/*
 * Copies one sorted file into a dated backup folder, either under a local path or on an SMB share.
 * The sort type picks a top folder and today's date adds a yyyyMMdd subfolder. That folder is
 * created if it is missing, then RenameControl.RenameCopy writes the file under the given name or
 * its original one. In the SMB case the share is connected before any directory work and
 * disconnected after the copy. Every exception is caught and logged, so the caller gets no error
 * back.
 */
using System;
using System.IO;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Professional;

namespace DRADEVIO.SortManager.Controls
{
    /// <summary>
    /// バックアップを決められたバックアップ先に作成する
    /// </summary>
    public class BackupControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BackupControl()
        {
        }

        /// <summary>
        /// バックアップを決められたバックアッフ先に作成する
        /// </summary>
        /// <param name="objBackupInfo">SortConfigurationBackupタグの情報</param>
        /// <param name="filePath">ファイルフルパス</param>
        /// <param name="fileName">リネーム後バックアップファイル名</param>
        /// <param name="SortType">振り分け種別</param>
        public void Buckup(BackupInfo objBackupInfo, string filePath, string fileName, EnumCheckFolderType SortType) 
        {
            // Starts empty so the catch block can log it. If SortType matches no case, it stays
            // empty and the file goes straight into the backup root.
            string backupPath = "";

            try
            {
                switch (SortType)
                {
                    case EnumCheckFolderType.Scan:
                        // Only month and day are padded, so month 3 and day 5 give "03" and "05".
                        // The year is written as is, giving a folder such as SCAN/yyyyMMdd.
                        backupPath = @"SCAN/" + DateTime.Now.Year + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.Fax:
                        backupPath = @"FAX/" + DateTime.Now.Year + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.NetFax:
                        backupPath = @"BOX/" + DateTime.Now.Year + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.TSI:
                        backupPath = @"TSI/" + DateTime.Now.Year + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                    case EnumCheckFolderType.Other:
                        backupPath = @"OTHER/" + DateTime.Now.Year + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
                        break;
                }

                // ProtocolType holds an int, so the enum is converted for the comparison. Any
                // value other than Local takes the SMB branch.
                if (objBackupInfo.ProtocolType == Convert.ToInt32(EnumProtocolType.Local))
                {
                    backupPath = Path.Combine(objBackupInfo.LocalPath, backupPath);

                    if (!Directory.Exists(backupPath))
                    {
                        Directory.CreateDirectory(backupPath);
                    }

                    // An empty name means no rename was done, so the backup keeps the source
                    // file's own name.
                    if (fileName != "")
                    {
                        backupPath = Path.Combine(backupPath, fileName);
                    }
                    else
                    {
                        backupPath = Path.Combine(backupPath, Path.GetFileName(filePath));
                    }

                    RenameControl objRenameControl = new RenameControl();
                    objRenameControl.RenameCopy(filePath, backupPath);
                }
                else
                { 
                    //バックアップフォルダの作成
                    string backupDisk = Path.Combine(@"\\" + objBackupInfo.SMBInfo.HostName, objBackupInfo.SMBInfo.FilePath);

                    SMBClient objSMBClient = new SMBClient();

                    // The share must be connected with its credentials before the Directory calls
                    // below can reach the UNC path.
                    objSMBClient.ConnectDisk(backupDisk, objBackupInfo.SMBInfo.UserName, objBackupInfo.SMBInfo.Password);

                    // The result has the form \\host\share path\FAX\yyyyMMdd, with the relative
                    // folder built above.
                    backupPath = Path.Combine(backupDisk, backupPath);
                    if (!Directory.Exists(backupPath))
                    {
                        Directory.CreateDirectory(backupPath);
                    }

                    if (fileName != "")
                    {
                        backupPath = Path.Combine(backupPath, fileName);
                    }
                    else
                    {
                        backupPath = Path.Combine(backupPath, Path.GetFileName(filePath));
                    }

                    RenameControl objRenameControl = new RenameControl();
                    objRenameControl.RenameCopy(filePath, backupPath);

                    objSMBClient.DisConnectDisk(backupDisk, false);
                }

            }
            catch (Exception Exce)
            {
                //ログ出力
                InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Error, Exce.StackTrace + "\r\n[メッセージ]" + Exce.Message);

                // SMBInfo is checked because the exception may itself have come from a missing
                // SMBInfo. The trace records the path and user name but not the password.
                if (objBackupInfo.ProtocolType == Convert.ToInt32(EnumProtocolType.SMB) && objBackupInfo.SMBInfo != null)
                {
                    InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.DebugTrace, string.Format("BackupPath={0}, UserName={1}", backupPath, objBackupInfo.SMBInfo.UserName));
                }
            }
        }
    }
}
