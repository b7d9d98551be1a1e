/*
 * Finds, loads and deletes the XML control files and end files that belong to scan jobs in a
 * directory. SearchSamePrefixFiles builds a list of file names, and CreateControlFile1,
 * CreateControlFile2 and IsExsistEndFile pick entries from such a list by substring.
 * ControlFile1Load and ControlFile2Load turn the picked files into objects with XmlSerializer.
 * RemoveScanFiles uses the same control file 1 lookup to choose which files to delete. Every
 * method except IsExsistEndFile and the property accessors catches exceptions, logs them through
 * ApplicationLogControl and returns null, an empty list or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Collections;

using DRADEVIO.BestDataModels;

namespace DRADEVIO.BestControls.Access
{
    /// <summary>
    /// スキャンファイルアクセスクラス
    /// </summary>
    public class ScanFileAccess
    {
        #region メンバ変数

        /// <summary>
        /// ControlFile1ファイル情報保持用
        /// </summary>
        private ControlFile1 m_ControlFile1;

        /// <summary>
        /// ControlFile2ファイル情報保持用
        /// </summary>
        private ControlFile2 m_ControlFile2;

        /// <summary>
        /// EndFileファイル情報保持用
        /// </summary>
        private EndFile m_EndFile;
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ScanFileAccess()
        {
        }

        /// <summary>
        /// 指定されたジョブの管理ファイル１を作成(ジョブID)
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="fileList">ファイルリスト</param>
        /// <returns>ControlFile1クラスインスタンス</returns>
        public ControlFile1 CreateControlFile1(string jobID, List<string> fileList)
        {
            // Stays null unless a matching file loads, so callers must treat null as both "not
            // found" and "failed".
            ControlFile1 file1 = null;
            try
            {
                // 管理ファイル１を取得
                foreach (string s in fileList)
                {
                    // Substring match anywhere in the entry, so "scan1.kmcf" qualifies. Each entry
                    // is passed to ControlFile1Load unchanged, so the list must already hold
                    // loadable paths, such as the output of SearchSamePrefixFiles with bAddPath
                    // true.
                    int index = s.IndexOf("1.kmcf");
                    if (index >= 0)
                    {
                        // 管理制御ファイル１ファイルを取得し、指定されたジョブＩＤと一致したら
                        ControlFile1 loadFile = ControlFile1Load(s);
                        // A file that failed to load (null) is skipped, and the first file whose
                        // job ID equals jobID wins because of the break.
                        if (loadFile != null && loadFile.JobInformation.BasicInformation.JobID == jobID)
                        {
                            file1 = loadFile;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ログ出力
                ApplicationLogControl.Output(EnumApLogOutputType.File, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            return file1;
        }
        /// <summary>
        /// 管理ファイル２を作成
        /// </summary>
        /// <param name="fileList">ファイルリスト</param>
        /// <param name="path">パス</param>
        /// <returns>ControlFile2クラスインスタンス</returns>
        public ControlFile2 CreateControlFile2(List<string> fileList, string path)
        {
            // Unlike CreateControlFile1, entries are joined to path, so this list is expected to
            // hold bare file names (bAddPath false).
            ControlFile2 file2 = null;
            try
            {
                // 管理ファイル２を取得
                foreach (string s in fileList)
                {
                    int index = s.IndexOf("2.kmcf");
                    if (index >= 0)
                    {
                        // Only the first "2.kmcf" entry is tried. If it fails to load, the loop
                        // still stops and null is returned, even when a later entry would load.
                        file2 = ControlFile2Load(Path.Combine(path, s));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // ログ出力
                ApplicationLogControl.Output(EnumApLogOutputType.File, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            return file2;
        }

        /// <summary>
        /// 同じ接頭辞を持つファイルを指定されたパスから検索する
        /// </summary>
        /// <param name="prefix">接頭辞</param>
        /// <param name="path">パス</param>
        /// <param name="bAddPath">パスを付加するか</param>
        /// <returns>ファイルリスト</returns>
        public List<string> SearchSamePrefixFiles(string prefix, string path, bool bAddPath)
        {
            List<string> fileList = new List<string>();
            try
            {
                // A missing directory or a null path throws here, and the catch then returns the
                // empty list.
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] files = dir.GetFiles();
                // Example: prefix "AB" matches "abc.xml" because the compare ignores case. "A" is
                // skipped because it is shorter than the prefix. An empty prefix matches every
                // file, and a null prefix throws and yields an empty list.
                int prefixLeng = prefix.Length;
                foreach (FileInfo file in files)
                {
                    //  長さがprefix文字以上で、且つ、先頭prefix文字がprefixと一致するか比較
                    if ((file.Name.Length >= prefixLeng) &&
                        (String.Compare(file.Name.Substring(0, prefixLeng), prefix, true) == 0))
                    {
                        // bAddPath picks between full paths (for callers that open the files
                        // directly) and bare names (for callers that join a folder themselves).
                        if (bAddPath)
                        {
                            fileList.Add(Path.Combine(path, file.Name));
                        }
                        else
                        {
                            fileList.Add(file.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ログ出力
                ApplicationLogControl.Output(EnumApLogOutputType.File, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            return fileList;
        }

        /// <summary>
        /// 指定したファイルリスト内に終了ファイルが有るか
        /// </summary>
        /// <param name="fileList">ファイルリスト</param>
        /// <returns>有る場合はTRUE,無い場合はFALSE</returns>
        public bool IsExsistEndFile(List<string> fileList)
        {
            // This method has no try block, so a null list or null entry throws to the caller.
            foreach (string s in fileList)
            {
                // Plain substring test, so "job.end" and "job.endx" both count as end files.
                if (s.IndexOf(".end") >= 0)
                {
                    // 終了ファイルが有る場合
                    return true;
                }
            }
            // 終了ファイルが無い
            return false;
        }

        /// <summary>
        /// ファイル群削除
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="ftpPath">FTPパス</param>
        /// <returns>削除結果（成功 = true / 失敗 = false）</returns>
        public bool RemoveScanFiles(string jobID, string macAddress, string ftpPath)
        {
            // 戻り値
            bool ret = false;
            // Any exception, including one from File.Delete partway through, returns false, and
            // files deleted before it stay deleted.
            try
            {
                ControlFile1 controlFile1;
                int ret2 = 0;

                // MACアドレスの":"と"."を削除(":"だと"."、"."だと":"が残ってある)
                macAddress = macAddress.Replace(":", "");
                // Example: "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E", exactly 12 characters. A
                // shorter address makes Substring(0, 12) below throw as soon as a file is
                // compared, and the method returns false.
                macAddress = macAddress.Replace(".", "");

                DirectoryInfo dir = new DirectoryInfo(ftpPath);

                // ファイル名に指定MACアドレスと管理制御ファイル１を含む(略)がある、且つ、ジョブIDが一致した場合
                ArrayList fileNames = new ArrayList();

                // ファイル一覧から指定されたMACアドレスのファイルを取得
                foreach (FileInfo fileInfo in dir.GetFiles())
                {
                    // Names shorter than 12 characters get -1 and are excluded. Otherwise the
                    // first 12 characters are compared with the address, ignoring case.
                    ret2 = fileInfo.Name.Length < 12 ? -1 : String.Compare(fileInfo.Name.Substring(0, 12), macAddress.Substring(0, 12), true);
                    if (ret2 == 0)
                    {
                        fileNames.Add(fileInfo.Name);
                    }
                }

                // The MAC-matched names serve two roles: candidates for control file 1 and the
                // pool that the JCF deletion loop searches.
                foreach (string filename in fileNames)
                {
                    // 管理制御ファイル１ファイル以外は対象外
                    if (filename.IndexOf("1.kmcf") < 0)
                    {
                        continue;
                    }

                    // 管理制御ファイル１ファイルを取得し、指定されたジョブＩＤと一致したら
                    controlFile1 = ControlFile1Load(ftpPath + "\\" + filename);

                    // Control files that fail to load are skipped, and only a matching job ID
                    // triggers deletion.
                    if (controlFile1 != null && controlFile1.JobInformation.BasicInformation.JobID == jobID)
                    {
                        // When JcfJobID is set, every MAC-matched file whose name contains it is
                        // deleted. Otherwise only this control file 1 is deleted. A null JcfJobID
                        // passes this test and then makes IndexOf throw, so the method returns
                        // false.
                        if (controlFile1.JobInformation.BasicInformation.JcfJobID != "")
                        {// JCFジョブIDが設定されている場合

                            // JCFジョブIDを含むファイルを削除する。
                            foreach (string fileName in fileNames)
                            {
                                // 検索した文字が、含まれているか
                                if (fileName.IndexOf(controlFile1.JobInformation.BasicInformation.JcfJobID) < 0)
                                {
                                    continue;
                                }
                                File.Delete(ftpPath + "\\" + fileName);
                            }
                        }                       
                        else
                        {// JCFジョブIDが設定されていない場合
                            // ファイル削除
                            File.Delete(ftpPath + "\\" + filename);
                        }

                        // Only the first matching control file is handled. The result stays false
                        // when no control file 1 for the job exists.
                        ret = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // ログ出力
                ApplicationLogControl.Output(EnumApLogOutputType.File, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
            return ret;
        }

        #region XMLファイル操作

        /// <summary>
        /// 管理制御ファイル１のロード
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>管理制御ファイル１インスタンス</returns>
        public ControlFile1 ControlFile1Load(string filePath)
        {
            ControlFile1 controlFile = null;
            try
            {
                // ReadOnlyの場合は Normal にする
                if (System.IO.File.Exists(filePath) == true)
                {
                    // FileStream with only FileMode.Open asks for read-write access, which fails
                    // on a read-only file, so attributes are reset to Normal first.
                    System.IO.File.SetAttributes(filePath, System.IO.FileAttributes.Normal);
                }

                //XmlSerializerオブジェクトを作成
                XmlSerializer serializer = new XmlSerializer(typeof(ControlFile1));

                // A missing file throws FileNotFoundException here, and the catch turns that into
                // null.
                using (FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open))
                {
                    //XMLファイルから読み込み、逆シリアル化する
                    controlFile = (ControlFile1)serializer.Deserialize(fs);
                }

                return controlFile;
            }
            catch (Exception ex)
            {
                // ログ出力
                ApplicationLogControl.Output(EnumApLogOutputType.File, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                // Null covers both a missing file and XML that does not deserialize to
                // ControlFile1.
                return null;
            }
        }

        /// <summary>
        /// 管理制御ファイル２のロード
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>管理制御ファイル２インスタンス</returns>
        public ControlFile2 ControlFile2Load(string filePath)
        {
            ControlFile2 controlFile = null;
            try
            {
                // ReadOnlyの場合は Normal にする
                if (System.IO.File.Exists(filePath) == true)
                {
                    // Same read-only reset as ControlFile1Load, needed because the stream below
                    // also opens read-write.
                    System.IO.File.SetAttributes(filePath, System.IO.FileAttributes.Normal);
                }

                //XmlSerializerオブジェクトを作成
                XmlSerializer serializer = new XmlSerializer(typeof(ControlFile2));

                using (FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open))
                {
                    //XMLファイルから読み込み、逆シリアル化する
                    controlFile = (ControlFile2)serializer.Deserialize(fs);
                }

                return controlFile;
            }
            catch (Exception ex)
            {
                // ログ出力
                ApplicationLogControl.Output(EnumApLogOutputType.File, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                // Null covers both a missing file and XML that does not deserialize to
                // ControlFile2.
                return null;
            }
        }

        /// <summary>
        /// 終了ファイルのロード
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ロード結果（成功 = true / 失敗 = false）</returns>
        public bool EndFileLoad(string filePath)
        {
            try
            {
                // ReadOnlyの場合は Normal にする
                if (System.IO.File.Exists(filePath) == true)
                {
                    // Same read-only reset as the control file loaders, so the read-write open
                    // below does not fail.
                    System.IO.File.SetAttributes(filePath, System.IO.FileAttributes.Normal);
                }

                //XmlSerializerオブジェクトを作成
                XmlSerializer serializer = new XmlSerializer(typeof(EndFile));

                using (FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open))
                {
                    // XMLファイルから読み込み、逆シリアル化する
                    EndFile file = (EndFile)serializer.Deserialize(fs);
                    // m_EndFile is replaced only after deserialization succeeds. A failed load
                    // leaves the previous value in place and returns false.
                    m_EndFile = file;
                }
                // Callers read the loaded data through the EndFile property, not from the return
                // value.
                return true;
            }
            catch (Exception ex)
            {
                // ログ出力
                ApplicationLogControl.Output(EnumApLogOutputType.File, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ControlFile1ファイル情報保持用プロパティ
        /// </summary>
        public ControlFile1 ControlFile1
        {
            // Nothing in this class assigns m_ControlFile1 except this setter. CreateControlFile1
            // returns its result and does not store it here.
            get { return m_ControlFile1; }
            set { m_ControlFile1 = value; }
        }

        /// <summary>
        /// ControlFile2ファイル情報保持用プロパティ
        /// </summary>
        public ControlFile2 ControlFile2
        {
            // Likewise, CreateControlFile2 does not store its result here; the value comes only
            // from this setter.
            get { return m_ControlFile2; }
            set { m_ControlFile2 = value; }
        }

        /// <summary>
        /// EndFileファイル情報保持用プロパティ
        /// </summary>
        public EndFile EndFile
        {
            // Holds the last end file loaded successfully by EndFileLoad, or whatever a caller
            // set.
            get { return m_EndFile; }
            set { m_EndFile = value; }
        }
        #endregion
    }
}
