/*
 * Extends CustomSetting with file and folder rename settings: an enable flag for each,
 * RenameElement lists, a ReNameList for file data and a list of ReNameList for folder data, plus
 * an untyped ArrayList of folder rename elements. The constructor creates every collection and the
 * file ReNameList. The enable flags start false.
 */
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS;
using DRADEVIO.SortDataModels.ReName;

namespace DRADEVIO.SortDataModels.Sort
{
    /// <summary>
    /// カスタム設定データ
    /// </summary>
    public class SortCustomSetting : CustomSetting
    {
        private bool m_FileRenameEnable;
        private List<RenameElement> m_FileRenameElement;
        private ReNameList m_FileRenameData;

        private bool m_FolderRenameEnable;
        private List<RenameElement> m_FolderRenameElement;
        private List<ReNameList> m_FolderRenameDataList;

// Add 2012/07/10 #3031 試験中 貼り付けの不具合
        private System.Collections.ArrayList m_FolderRenameElementList;
        /// <summary>
        /// カスタム設定データ
        /// </summary>
        public SortCustomSetting()
        {
            this.m_FileRenameElement = new List<RenameElement>();
            this.m_FileRenameData = new ReNameList();
            this.m_FolderRenameElement = new List<RenameElement>();
// Add 2012/07/10 #3031 試験中 貼り付けの不具合
            this.m_FolderRenameElementList = new System.Collections.ArrayList();
            // Folder data is a list of ReNameList, while file data is a single ReNameList, so
            // folder renaming can hold several entries against the file's one.
            this.m_FolderRenameDataList = new List<ReNameList>();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SortCustomSetting()
        {
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// ファイル名リネーム有効無効
        /// </summary>
        public bool FileRenameEnable
        {
            // Enable flags are stored separately from the element and data collections; turning
            // one off leaves its collections untouched.
            set { m_FileRenameEnable = value; }
            get { return m_FileRenameEnable; }
        }

        /// <summary>
        /// フォルダー名リネーム有効無効
        /// </summary>
        public bool FolderRenameEnable
        {
            set { m_FolderRenameEnable = value; }
            get { return m_FolderRenameEnable; }
        }

        /// <summary>
        /// ファイル名リネーム
        /// </summary>
        public List<RenameElement> FileRenameElement
        {
            set { m_FileRenameElement = value; }
            get { return m_FileRenameElement; }
        }

        /// <summary>
        /// フォルダー名リネーム
        /// </summary>
        public List<RenameElement> FolderRenameElement
        {
            set { m_FolderRenameElement = value; }
            get { return m_FolderRenameElement; }
        }

// Add 2012/07/10 #3031 試験中 貼り付けの不具合
        /// <summary>
        /// フォルダー名リネーム
        /// </summary>
        public System.Collections.ArrayList FolderRenameElementList
        {
            // An ArrayList stores entries as object, so readers must cast each one. Its item type
            // is not fixed by this class, unlike the typed FolderRenameElement list.
            set { m_FolderRenameElementList = value; }
            get { return m_FolderRenameElementList; }
        }

        /// <summary>
        /// FileRenameData starts as a new ReNameList and can be replaced, or set to null, through
        /// this setter.
        /// </summary>
        public ReNameList FileRenameData
        {
            set { m_FileRenameData = value; }
            get { return m_FileRenameData; }
        }

        /// <summary>
        /// Setting this replaces the list reference; null is accepted.
        /// </summary>
        public List<ReNameList> FolderRenameDataList
        {
            set { m_FolderRenameDataList = value; }
            get { return m_FolderRenameDataList; }
        }
    }
}
