/*
 * Gathers the settings objects the sort manager setup works with into one serializable aggregate.
 * These are the setup settings from DRADEVIO.SortManagerApSetup, the sort-side settings from
 * DRADEVIO.SortDataModels, the MFP spec and the registry data. The constructor creates a default
 * instance of every part, so each property of a new aggregate returns an object rather than null.
 * Callers can then fill or replace parts one at a time. Each property is a plain pass-through to
 * its field with no validation, so whatever a setter is given, null included, is exactly what the
 * getter later returns.
 */
using System;

namespace SortManagerSetting.DataModels
{
    [Serializable()]
    public class SortExpertAllSettingData
    {
        /// <summary>
        /// Settings from the DRADEVIO.SortManagerApSetup data models: application environment, MFP
        /// static IP search and OpenAPI.
        /// </summary>
        private DRADEVIO.SortManagerApSetup.DataModels.SetupApplicationSetting m_SetupApplicationSetting;
        private DRADEVIO.SortManagerApSetup.DataModels.MFPSearchSetting m_MFPSearchSetting;
        private DRADEVIO.SortManagerApSetup.DataModels.SetupOpenAPISetting m_SetupOpenAPISetting;

        /// <summary>
        /// Settings from DRADEVIO.SortDataModels, one field per settings kind; each is exposed by a
        /// property named like the field without the m_ prefix.
        /// </summary>
        private DRADEVIO.SortDataModels.AP.APSetting m_APSetting;
        private DRADEVIO.SortDataModels.ReName.ReNameSetting m_ReNameSetting;
        private DRADEVIO.SortDataModels.Notice.NoticeSetting m_NoticeSetting;
        private DRADEVIO.SortDataModels.Sort.SortSetting m_SortSetting;
        private DRADEVIO.SortDataModels.Sort.ScanSortSetting m_ScanSortSetting;
        private DRADEVIO.SortDataModels.Panel.PanelSetting m_PanelSetting;
        private DRADEVIO.SortDataModels.Sort.OtherSortSetting m_OtherSortSetting;
        private DRADEVIO.SortDataModels.Professional.ProfessionalSetting m_ProfessionalSetting;
        private DRADEVIO.SortDataModels.FaxSender.FAXSenderSetting m_FAXSenderSetting;
        private DRADEVIO.SortDataModels.Sort.BoxSortSetting m_BOXSortSetting;
        private DRADEVIO.SortDataModels.Sort.FAXTSISortSetting m_FAXTSISortSetting;

        private DRADEVIO.SortDataModels.Sort.FAXTransferSortSetting m_FAXTransferSortSetting;

        /// <summary>
        /// Device spec of the MFP, stored beside the settings so one aggregate carries both.
        /// </summary>
        private DRADEVIO.SortDataModels.MFPSpec.MFPSpec m_MFPSpec;

        /// <summary>
        /// The only part whose type is defined in this project's own DataModels namespace rather
        /// than a DRADEVIO one.
        /// </summary>
        private RegistryData m_RegistryData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SortExpertAllSettingData()
        {
            // Every field gets a fresh default object here. If any of these lines were removed,
            // that property would return null on a new instance until a setter was called, and
            // code reading it would have to check for null.
            m_SetupApplicationSetting = new DRADEVIO.SortManagerApSetup.DataModels.SetupApplicationSetting();
            m_MFPSearchSetting = new DRADEVIO.SortManagerApSetup.DataModels.MFPSearchSetting();
            m_SetupOpenAPISetting = new DRADEVIO.SortManagerApSetup.DataModels.SetupOpenAPISetting();

            m_APSetting = new DRADEVIO.SortDataModels.AP.APSetting();
            m_ReNameSetting = new DRADEVIO.SortDataModels.ReName.ReNameSetting();
            m_NoticeSetting = new DRADEVIO.SortDataModels.Notice.NoticeSetting();
            m_SortSetting = new DRADEVIO.SortDataModels.Sort.SortSetting();
            m_ScanSortSetting = new DRADEVIO.SortDataModels.Sort.ScanSortSetting();
            m_PanelSetting = new DRADEVIO.SortDataModels.Panel.PanelSetting();
            m_OtherSortSetting = new DRADEVIO.SortDataModels.Sort.OtherSortSetting();
            m_ProfessionalSetting = new DRADEVIO.SortDataModels.Professional.ProfessionalSetting();
            m_FAXSenderSetting = new DRADEVIO.SortDataModels.FaxSender.FAXSenderSetting();
            m_BOXSortSetting = new DRADEVIO.SortDataModels.Sort.BoxSortSetting();
            m_FAXTSISortSetting = new DRADEVIO.SortDataModels.Sort.FAXTSISortSetting();
            m_FAXTransferSortSetting = new DRADEVIO.SortDataModels.Sort.FAXTransferSortSetting();

            // MFPSpec gets a default object too, so reads of the device spec before anything is
            // assigned see default values rather than null.
            m_MFPSpec = new DRADEVIO.SortDataModels.MFPSpec.MFPSpec();

            // RegistryData's own constructor creates an empty key list, so on a new aggregate
            // RegistryData.KeyList has a count of 0, not null.
            m_RegistryData = new RegistryData();
        }

        /// <summary>
        /// アプリケーション環境設定
        /// </summary>
        public DRADEVIO.SortManagerApSetup.DataModels.SetupApplicationSetting SetupApplicationSetting {
            get { return m_SetupApplicationSetting; }
            // Like every setter in this class, it stores the value exactly as given, with no null
            // check, so assigning null overrides the default set in the constructor.
            set { m_SetupApplicationSetting = value; }
        }

        /// <summary>
        /// MFP静的IP情報
        /// </summary>
        public DRADEVIO.SortManagerApSetup.DataModels.MFPSearchSetting MFPSearchSetting
        {
            get { return m_MFPSearchSetting; }
            set { m_MFPSearchSetting = value; }
        }

        /// <summary>
        /// OpenAPI設定
        /// </summary>
        public DRADEVIO.SortManagerApSetup.DataModels.SetupOpenAPISetting SetupOpenAPISetting
        {
            get { return m_SetupOpenAPISetting; }
            set { m_SetupOpenAPISetting = value; }
        }

        /// <summary>
        /// AP設定
        /// </summary>
        public DRADEVIO.SortDataModels.AP.APSetting APSetting
        {
            get { return m_APSetting; }
            set { m_APSetting = value; }
        }

        /// <summary>
        /// リネーム設定
        /// </summary>
        public DRADEVIO.SortDataModels.ReName.ReNameSetting ReNameSetting
        {
            get { return m_ReNameSetting; }
            set { m_ReNameSetting = value; }
        }

        /// <summary>
        /// 通知設定
        /// </summary>
        public DRADEVIO.SortDataModels.Notice.NoticeSetting NoticeSetting
        {
            get { return m_NoticeSetting; }
            set { m_NoticeSetting = value; }
        }

        /// <summary>
        /// ソートオプション
        /// </summary>
        public DRADEVIO.SortDataModels.Sort.SortSetting SortSetting
        {
            get { return m_SortSetting; }
            set { m_SortSetting = value; }
        }

        /// <summary>
        /// SCAN用 ソートオプション
        /// </summary>
        public DRADEVIO.SortDataModels.Sort.ScanSortSetting ScanSortSetting
        {
            get { return m_ScanSortSetting; }
            set { m_ScanSortSetting = value; }
        }

        /// <summary>
        /// パネル操作設定
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.PanelSetting PanelSetting
        {
            get { return m_PanelSetting; }
            set { m_PanelSetting = value; }
        }

        /// <summary>
        /// その他のソート設定
        /// </summary>
        public DRADEVIO.SortDataModels.Sort.OtherSortSetting OtherSortSetting
        {
            get { return m_OtherSortSetting; }
            set { m_OtherSortSetting = value; }
        }

        /// <summary>
        /// プロフェッショナル設定
        /// </summary>
        public DRADEVIO.SortDataModels.Professional.ProfessionalSetting ProfessionalSetting
        {
            get { return m_ProfessionalSetting; }
            set { m_ProfessionalSetting = value; }
        }

        /// <summary>
        /// FAX送信設定
        /// </summary>
        public DRADEVIO.SortDataModels.FaxSender.FAXSenderSetting FAXSenderSetting
        {
            get { return m_FAXSenderSetting; }
            set { m_FAXSenderSetting = value; }
        }

        /// <summary>
        /// BOXソート設定
        /// </summary>
        public DRADEVIO.SortDataModels.Sort.BoxSortSetting BOXSortSetting
        {
            get { return m_BOXSortSetting; }
            set { m_BOXSortSetting = value; }
        }

        /// <summary>
        /// FAXTSIソート設定
        /// </summary>
        public DRADEVIO.SortDataModels.Sort.FAXTSISortSetting FAXTSISortSetting
        {
            get { return m_FAXTSISortSetting; }
            set { m_FAXTSISortSetting = value; }
        }
        /// <summary>
        /// FAX転送ソート 設定
        /// </summary>
        public DRADEVIO.SortDataModels.Sort.FAXTransferSortSetting FAXTransferSortSetting
        {
            get { return m_FAXTransferSortSetting; }
            set { m_FAXTransferSortSetting = value; }
        }
        /// <summary>
        /// MFP情報
        /// </summary>
        public DRADEVIO.SortDataModels.MFPSpec.MFPSpec MFPSpec
        {
            get { return m_MFPSpec; }
            set { m_MFPSpec = value; }
        }

        /// <summary>
        /// レジストリ情報
        /// </summary>
        public RegistryData RegistryData
        {
            get { return m_RegistryData; }
            // Replacing RegistryData swaps the whole key list in one step; assigning null leaves
            // the property null rather than an empty container.
            set { m_RegistryData = value; }
        }
    }
}
