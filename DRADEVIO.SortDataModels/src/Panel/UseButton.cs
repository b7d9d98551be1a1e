namespace DRADEVIO.SortDataModels.Panel
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// スキャンボタン情報クラス
  /// </summary>
  /// <remarks>
  /// コントロール登録の情報クラス
  /// </remarks>
  [System.SerializableAttribute()]
  public class UseButton
  {
      //通知設定なし
      public const string NOTICE_ID_NOTHING = "NOTICE_NON";

        /// <summary>
        /// ボタン用の名称
        /// </summary>
        /// <value>
        /// </value>
        private string m_ScanBtnName;
        /// <summary>
        /// 分別情報
        /// </summary>
        /// <value>
        /// </value>
        private string m_SortInfoID;
        /// <summary>
        /// 通知情報
        /// </summary>
        /// <value>
        /// </value>
        private string m_NoticeInfoID;
        /// <summary>
        /// スキャンデータファイルタイプ
        /// </summary>
        /// <value>
        /// </value>
        private int m_FileType;
        /// <summary>
        /// スキャンデータ解像度設定種別
        /// </summary>
        /// <value>
        /// </value>
        private int m_Resolution;
        /// <summary>
        /// スキャンデータカラー種別
        /// </summary>
        /// <value>
        /// </value>
        private int m_Color;
        /// <summary>
        ///  ファイル転送時にリネームフォルダ作成（作成する場合True）
        /// </summary>
        /// <value>
        /// </value>
        private bool m_IsReNameFolder;
        /// <summary>
        /// リネームファイル作成（作成する場合True）
        /// </summary>
        /// <value>
        /// </value>
        private bool m_IsReNameFile;
        /// <summary>
        /// リネームファイルID
        /// </summary>
        /// <value>
        /// </value>
        private string m_ReNameIDFile;
        /// <summary>
        /// リネームフォルダID
        /// </summary>
        /// <value>
        /// </value>
        private string m_ReNameIDFolder;
        /// <summary>
        /// 過去何日前まで作成
        /// </summary>
        /// <value>
        /// </value>
        private int m_MaxMakeFoler;
        /// <summary>
        /// リネームフォルダIDリスト
        /// </summary>
        /// <value>
        /// </value>
        private List<string> m_RenameIDFolderList;
        /// <summary>
        /// リネームフォルダIDリスト
        /// </summary>
        /// <value>
        /// </value>
        private List<string> m_ReNameIDFolderList2;


    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// UseButtonの初期化
    /// </remarks>
    public UseButton()
    {
      // The button name and sort ID start empty, and the notice ID starts as the marker for no
      // notice.
      m_ScanBtnName = "";
      m_SortInfoID = "";
      m_NoticeInfoID = NOTICE_ID_NOTHING;
      // FileType 1, Resolution 2 and Color 1 are untyped code values. Only the defaults are fixed
      // here, with no mapping shown.
      m_FileType = 1;
      m_Resolution = 2;
      m_Color = 1;
      // Both rename flags default to true while the rename IDs start empty.
      m_IsReNameFolder = true;
      m_IsReNameFile = true;
      m_ReNameIDFile = "";
      m_ReNameIDFolder = "";
      // MaxMakeFoler, spelled as it is, holds how many past days of folders to create. It defaults
      // to 0, whereas RenameRelation's MaxMakeFolder defaults to 5.
      m_MaxMakeFoler = 0;
      // Two separate folder-ID lists are kept, each created empty.
      m_RenameIDFolderList = new List<string>();
      m_ReNameIDFolderList2 = new List<string>();
    }

      /// <summary>
      /// ボタン用の名称
      /// </summary>
      /// <value>
      /// </value>
      public string ScanBtnName
      {
        set { m_ScanBtnName = value; }
        get { return m_ScanBtnName; }
      }
      /// <summary>
      /// 分別情報
      /// </summary>
      /// <value>
      /// </value>
      public string SortInfoID
      {
        set { m_SortInfoID = value; }
        get { return m_SortInfoID; }
      }
      /// <summary>
      /// 通知情報
      /// </summary>
      /// <value>
      /// </value>
      public string NoticeInfoID
      {
        set { m_NoticeInfoID = value; }
        get { return m_NoticeInfoID; }
      }
      /// <summary>
      /// スキャンデータファイルタイプ
      /// </summary>
      /// <value>
      /// </value>
      public int FileType
      {
        set { m_FileType = value; }
        get { return m_FileType; }
      }
      /// <summary>
      /// スキャンデータ解像度設定種別
      /// </summary>
      /// <value>
      /// </value>
      public int Resolution
      {
        set { m_Resolution = value; }
        get { return m_Resolution; }
      }
      /// <summary>
      /// カラー設定種別
      /// </summary>
      /// <value>
      /// </value>
      public int Color
      {
        set { m_Color = value; }
        get { return m_Color; }
      }
      /// <summary>
      /// ファイル転送時にリネームフォルダ作成（作成する場合True）
      /// </summary>
      /// <value>
      /// </value>
      public bool IsReNameFolder
      {
        // m_IsReNameFile has no public property, so XmlSerializer neither writes nor reads it, and
        // it always stays true.
        set { m_IsReNameFolder = value; }
        get { return m_IsReNameFolder; }
      }
      /// <summary>
      /// リネームファイルID
      /// </summary>
      /// <value>
      /// </value>
      public string ReNameIDFile
      {
        set { m_ReNameIDFile = value; }
        get { return m_ReNameIDFile; }
      }
      /// <summary>
      /// リネームフォルダID
      /// </summary>
      /// <value>
      /// </value>
      public string ReNameIDFolder
      {
        set { m_ReNameIDFolder = value; }
        get { return m_ReNameIDFolder; }
      }
      /// <summary>
      /// 過去何日前まで作成
      /// </summary>
      /// <value>
      /// </value>
      public int MaxMakeFoler
      {
        // The property name keeps the "Foler" spelling, and it is that name which appears in the
        // XML.
        set { m_MaxMakeFoler = value; }
        get { return m_MaxMakeFoler; }
      }
      /// <summary>
      /// リネームフォルダIDリスト
      /// </summary>
      /// <value>
      /// </value>
      public List<string> RenameIDFolderList
      {
        // This list's property is RenameIDFolderList while the second is ReNameIDFolderList2; the
        // names differ in case, and each becomes its own XML element.
        set { m_RenameIDFolderList = value; }
        get { return m_RenameIDFolderList; }
      }

      /// <summary>
      /// リネームフォルダIDリスト
      /// </summary>
      /// <value>
      /// </value>
      public List<string> ReNameIDFolderList2
      {
        set { m_ReNameIDFolderList2 = value; }
        get { return m_ReNameIDFolderList2; }
      }
    }
}
