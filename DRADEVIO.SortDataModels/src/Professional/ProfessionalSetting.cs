/*
 * Serializable aggregate of six sub-settings (log, backup, AP button, SSL, MFP registration and
 * MFP icon), each created in the constructor so that a fresh instance has none null. Callers reach
 * each sub-setting through its property and may replace it wholesale. The same file also defines
 * MFPIconInfo, a small serializable record of an icon ID and a file name.
 */
using System;
namespace DRADEVIO.SortDataModels.Professional
{
    /// <summary>
    /// プロフェッショナル情報
    /// </summary>
    [Serializable()]
    public class ProfessionalSetting
    {
        private LogSetting m_LogSetting;
        private BackupInfo m_BackupInfo;
        private APButtonInfo m_APButtonInfo;
        /// <summary>
        /// SSLプロトコルバージョンおよび暗号スートの情報
        /// </summary>
        private SSLInfo m_SSLInfo;
        /// <summary>
        /// MFPの登録情報
        /// </summary>
        private MFPRegistSetting m_MFPRegistSetting;
        /// <summary>
        /// MFPのアイコン情報
        /// </summary>
        private MFPIconSetting m_MFPIconSetting;
        /// <summary>
        /// Each setter below can later swap in a different instance or null; only this constructor
        /// guarantees that all six exist.
        /// </summary>
        public ProfessionalSetting()
        {
            this.m_LogSetting = new LogSetting();
            this.m_BackupInfo = new BackupInfo();
            this.m_APButtonInfo = new APButtonInfo();
            // SSLプロトコルバージョンおよび暗号スートの情報
            m_SSLInfo = new SSLInfo();
            // MFPの登録情報
            this.m_MFPRegistSetting= new MFPRegistSetting();
            // MFPのアイコン情報
            this.m_MFPIconSetting = new MFPIconSetting();
        }

        /// <summary>
        /// The property is named LogInfo while the field and type use LogSetting, so serializers
        /// that go by property names, such as XmlSerializer, write it under LogInfo.
        /// </summary>
        public LogSetting LogInfo
        {
            set { m_LogSetting = value; }
            get { return m_LogSetting; }
        }

        public BackupInfo BackupInfo
        {
            set { m_BackupInfo = value; }
            get { return m_BackupInfo; }
        }

        public APButtonInfo APButtonInfo
        {
            set { m_APButtonInfo = value; }
            get { return m_APButtonInfo; }
        }

        /// <summary>
        /// SSLプロトコルバージョンおよび暗号スートの情報
        /// </summary>
        public SSLInfo SSLInfo
        {
            set { m_SSLInfo = value; }
            get { return m_SSLInfo; }
        }
        /// <summary>
        /// MFPの登録情報
        /// </summary>
        public MFPRegistSetting MFPRegistSetting
        {
            set { m_MFPRegistSetting = value; }
            get { return m_MFPRegistSetting; }
        }
        /// <summary>
        /// MFPのアイコン情報
        /// </summary>
        public MFPIconSetting MFPIconSetting
        {
            set { m_MFPIconSetting= value; }
            get { return m_MFPIconSetting; }
        }

    }

    /// <summary>
    /// MFPのアイコン情報
    /// </summary>
    [Serializable()]
    public class MFPIconInfo
    {
        private int m_IconID;
        private string m_IconFileName;

        /// <summary>
        /// The icon ID starts at 0 and the file name as an empty string, so an unset icon has no
        /// null name.
        /// </summary>
        public MFPIconInfo()
        {
            this.m_IconID = 0;
            this.m_IconFileName = "";
        }

        /// <summary>
        /// IconID
        /// </summary>
        public int IconID
        {
            set { m_IconID = value; }
            get { return m_IconID; }
        }

        /// <summary>
        /// The file name is stored as given, with no path or extension check.
        /// </summary>
        public string IconFileName
        {
            set { m_IconFileName = value; }
            get { return m_IconFileName; }
        }
    }

}
