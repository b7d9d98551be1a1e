/*
 * Adds scan-specific data to the file batch: the parsed control file 2, the resolved category path
 * and the device IP address. JobEnd fills these before calling StartSequence, and StartSequence
 * uses IPAddress to look up the scan rename and notice settings.
 */
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.Sort;

using SortControlFile2 = DRADEVIO.ControlFile2;
namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// Scan型ファイル名変更特化で受け渡し用クラス
    /// </summary>
    public class WatchFilesInfoScan : WatchFilesInfo
    {
        #region Scan型のメンバ変数

        /// <summary>
        /// スキャンCtrlFile2情報
        /// </summary>
        private SortControlFile2 m_CtrlFile2;
        
        /// <summary>
        /// フォルダパス
        /// </summary>
        private string m_CategoryPath;
        #endregion

        #region Scan型のプロパティ

        #endregion

        public SortControlFile2 CtrlFile2
        {
            get{ return m_CtrlFile2;}
            set{ m_CtrlFile2 = value;}
        }

        public string CategoryPath {
            get { return m_CategoryPath; }
            set { m_CategoryPath = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string m_IPAddress;

        public string IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WatchFilesInfoScan()
        {
            // CtrlFile2 starts as an empty placeholder that JobEnd replaces with the deserialized
            // file. IPAddress is not set here and stays null until assigned.
            m_CtrlFile2 = new ControlFile2();
            m_CategoryPath = "";
        }
    }
}
