/*
 * Carries one batch of watched files through the sort sequence. It holds the watch type, the work
 * folder path, and lists of original names, renamed names, sort folders, attachment paths and
 * base-renamed names. Subclasses add type-specific settings, and StartSequence chooses the
 * subclass to cast to from WatchType. Every list starts empty and non-null; WorkFolderPath starts
 * as "" and WatchType as the enum's default value.
 */
using System.Collections.Generic;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.Sort;

namespace DRADEVIO.SortManager.DataModels
{
    public class WatchFilesInfo
    {
        #region ただのデータクラス

        /// <summary>
        /// ファイル種別
        /// </summary>
        private EnumCheckFolderType m_WatchType;

        /// <summary>
        /// 作業保存先フォルダパス
        /// </summary>
        private string m_WorkFolderPath;

        /// <summary>
        /// 監視フォルダのファイル一覧
        /// </summary>
        private List<string> m_FileList;

        /// <summary>
        /// リネーム後のファイル一覧
        /// </summary>
        private List<string> m_RenameFileList;

        /// <summary>
        /// 仕分け後のフォルダ一覧
        /// </summary>
        private List<string> m_SortFolderList;

        /// <summary>
        /// 添付対象となるファイルのフルパス一覧
        /// </summary>
        private List<string> m_AttachList;

        /// <summary>
        /// 基本ファイル名変更機能による変換後のファイル一覧
        /// </summary>
        private List<string> m_BaseRenameList;
        #endregion

        #region プロパティ

        public EnumCheckFolderType WatchType
        {
            get { return m_WatchType; }
            set { m_WatchType = value; }
        }

        public string WorkFolderPath
        {
            get { return m_WorkFolderPath; }
            set { m_WorkFolderPath = value; }
        }

        public List<string> FileList
        {
            get{ return m_FileList;}
            // Assigning FileList appends through AddFile instead of replacing the list. For
            // example, a list holding "a" assigned ["b","c"] ends as ["a","b","c"]. The getter
            // returns the stored List itself, so callers can change it directly.
            set {AddFile(value);}
        }

        public List<string> RenameFileList
        {
            get { return m_RenameFileList; }
            set { m_RenameFileList = value; }
        }

        public List<string> SortFolderList
        {
            get { return m_SortFolderList; }
            set { m_SortFolderList = value; }
        }

        public List<string> AttachList
        {
            get { return m_AttachList; }
            set { m_AttachList = value; }
        }

        public List<string> BaseRenameList
        {
            get { return m_BaseRenameList; }
            set { m_BaseRenameList = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WatchFilesInfo()
        {
            m_WorkFolderPath = "";
            m_FileList = new List<string>();
            m_RenameFileList = new List<string>();
            m_SortFolderList = new List<string>();
            m_AttachList = new List<string>();
            m_BaseRenameList = new List<string>();
        }

        /// <summary>
        /// ファイル一覧追加
        /// </summary>
        /// <param name="fileList"></param>
        public void AddFile(List<string> fileList)
        {
            // Duplicates are kept as they come; a null argument makes foreach throw
            // NullReferenceException.
            foreach (var data in fileList)
            {
                m_FileList.Add(data);
            }
        }
    }
}
