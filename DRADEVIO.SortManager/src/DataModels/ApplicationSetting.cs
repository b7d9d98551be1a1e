/*
 * Holds the application's logging options and its reserved mail header and body sizes as mutable
 * fields, with defaults set in the constructor. Each property reads or writes its field directly
 * with no checks, so whatever value a caller assigns is stored as given.
 */
using System;

namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// Applicationの設定値の構造体
    /// </summary>
    public class ApplicationSetting
    {
        private string m_LogFilePath;                   //!< ログ出力パス
        private EnumSortApLogOutputType m_LogOutputType;//!< ログ出力種別
        private bool m_Performance;                     //!< Performanceログ出力有無
        private int m_MailSizeHeader;                   //!< メールヘッダ予約サイズ
        private int m_MailSizeBody;                     //!< メール本文予約サイズ

	    /// <summary>
	    /// コンストラクタ
	    /// </summary>
        public ApplicationSetting()
        {
            // Starts as an empty string rather than null, so LogFilePath returns a string until a
            // caller assigns something else.
            m_LogFilePath = "";
            // The default log level is Error, and Performance logging stays off until it is
            // enabled.
            m_LogOutputType = EnumSortApLogOutputType.Error;
            m_Performance = false;
            // The default reserved sizes are 64 for the header and 1 for the body, stored as plain
            // ints.
            m_MailSizeHeader = 64;
            m_MailSizeBody = 1;
        }

	    /// <summary>
	    /// デストラクタ
	    /// </summary>
        ~ApplicationSetting()
        {
        }


	    /// <summary>
	    /// ApplicationSettingデータモデルの解放
	    /// </summary>
        public virtual void Dispose()
        {
        }

	    /// <summary>
	    /// ログ出力先Path(プロパティプロセジャ)
	    /// </summary>
        public String LogFilePath
        {
            get { return m_LogFilePath; }
            // Assigning null stores null, and nothing restores the empty default.
            set { m_LogFilePath = value; }
        }

	    /// <summary>
	    /// ログ出力Level(プロパティプロセジャ)
	    /// </summary>
        public EnumSortApLogOutputType LogOutputType
        {
            get { return m_LogOutputType; }
            set { m_LogOutputType = value; }
        }

	    /// <summary>
	    /// Performanceログの出力の有無(プロパティプロセジャ)
	    /// </summary>
        public bool Performance
        {
            get { return m_Performance; }
            set { m_Performance = value; }
        }

	    /// <summary>
	    /// ヘッダメール受け取りエリアサイズ
	    /// </summary>
        public int MailSizeHeader
        {
            get { return m_MailSizeHeader; }
            // The value is kept as given, and zero or negative values are not rejected here.
            set { m_MailSizeHeader = value; }
        }

	    /// <summary>
	    /// 本文メール受け取りエリアサイズ
	    /// </summary>
        public int MailSizeBody
        {
            get { return m_MailSizeBody; }
            set { m_MailSizeBody = value; }
        }
    }
}
