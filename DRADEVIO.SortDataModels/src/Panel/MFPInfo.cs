/*
 * Holds the connection, registration and feature settings of one printer as a serializable data
 * object. Each private field is exposed through a get/set property that only stores or returns it,
 * with no checks or side effects. The constructor gives the strings, lists and nested setting
 * objects their starting values, so callers can read or add to them right away. Setters keep
 * whatever they are given, null included. List and setting getters return the stored instance
 * itself, so changes made through a returned list or object change this instance.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Panel
{
    /// <summary>
    /// Connection, registration and feature settings for one multifunction printer.
    /// </summary>
    [Serializable()]
    public partial class MFPInfo
    {
        private string m_MACAddress;
        private string m_MFPName;
        /// <summary>
        /// Integer code starting at 0; nothing here limits which values it may take.
        /// </summary>
        private int m_Type;
        private string m_IPAddress;
        private string m_DeviceID;
        private string m_Node;
        /// <summary>
        /// Starts at 0, and any int is stored as given; the meaning of each value is not defined in
        /// this class.
        /// </summary>
        private int m_RegistrationState;
        /// <summary>
        /// Starts true rather than at the bool default of false, so a new instance has this
        /// function on until a caller turns it off.
        /// </summary>
        private bool m_IsStudyFunction;
        /// <summary>
        /// Stored as plain text and serialized with the rest of the object.
        /// </summary>
        private string m_AdminPass;
        /// <summary>
        /// Created empty in the constructor so callers can Add at once; it stays non-null only
        /// until the setter is given null.
        /// </summary>
        private List<RegistrationInfo> m_RegistrationList;
        private string m_RegistrationAddress;
        /// <summary>
        /// Starts at 1, not at the int default of 0.
        /// </summary>
        private int m_ColorType;
        private int m_MFPSpecKey;
        private int m_BOXCheckInterval;
        private string m_BOXAdminPass;
        private List<FAXReceiverInfo> m_FAXReceiverList;
        private List<BOXInfo> m_BOXList;
        private List<IconInfo> m_IconList;
        private ScanSetting m_ScanSetting;
        private BOXSetting m_BOXSetting;
        private FAXTSISetting m_FAXTSISetting;
        /// <summary>
        /// Unlike the other nested settings, this is not created in the constructor and stays null
        /// until assigned.
        /// </summary>
        private FAXTransferSetting m_FAXTransferSetting;
        /// <summary>
        /// Kept apart from m_DeviceID; the two are set and read on their own, and nothing here
        /// keeps them in step.
        /// </summary>
        private string m_MFPDeviceID;

        /// <summary>
        /// Every field except m_FAXTransferSetting is given a value here. Formatter-based
        /// deserialization of a [Serializable] type restores the fields without running this
        /// constructor, so in that case the values come from the stored data instead.
        /// </summary>
        public MFPInfo()
        {
            this.m_MACAddress = "";
            this.m_MFPName = "";
            this.m_Type = 0;
            this.m_IPAddress = "";
            this.m_DeviceID = "";
            this.m_Node = "";
            this.m_RegistrationState = 0;
            this.m_IsStudyFunction = true;
            // Initial administrator password applied to every new instance.
            this.m_AdminPass = "12345678";
            // Goes through the property rather than the field; the setter only stores the value,
            // so the effect is the same.
            this.RegistrationAddress = "";
            this.m_RegistrationList = new List<RegistrationInfo>();
            this.m_ColorType = 1;
            // -1 is the initial spec key before any value is assigned.
            this.m_MFPSpecKey = -1;
            // Interval in minutes per the property summary, so the default is a 3-minute check.
            this.m_BOXCheckInterval = 3;
            this.m_BOXAdminPass = "";
            this.m_FAXReceiverList = new List<FAXReceiverInfo>();
            this.m_BOXList = new List<BOXInfo>();
            this.m_IconList = new List<IconInfo>();
            this.m_ScanSetting = new ScanSetting();
            this.m_BOXSetting = new BOXSetting();
            this.m_FAXTSISetting = new FAXTSISetting();
            this.m_MFPDeviceID = "";
        }

        /// <summary>
        /// Stores the value as given, with no check of its format; a null passed in is returned as
        /// null.
        /// </summary>
        public string MACAddress
        {
            set
            {
                m_MACAddress = value;
            }
            get
            {
                return m_MACAddress;
            }
        }

        public string MFPName
        {
            set
            {
                m_MFPName = value;
            }
            get
            {
                return m_MFPName;
            }
        }

        public string IPAddress
        {
            set
            {
                m_IPAddress = value;
            }
            get
            {
                return m_IPAddress;
            }
        }

        public string DeviceID
        {
            set
            {
                m_DeviceID = value;
            }
            get
            {
                return m_DeviceID;
            }
        }

        public string Node
        {
            set
            {
                m_Node = value;
            }
            get
            {
                return m_Node;
            }
        }

        /// <summary>
        /// Returns the raw integer code; nothing maps it to names here.
        /// </summary>
        public int Type
        {
            set
            {
                m_Type = value;
            }
            get
            {
                return m_Type;
            }
        }

        public int RegistrationState
        {
            set
            {
                m_RegistrationState = value;
            }
            get
            {
                return m_RegistrationState;
            }
        }

        public bool IsStudyFunction
        {
            set
            {
                m_IsStudyFunction = value;
            }
            get
            {
                return m_IsStudyFunction;
            }
        }

        /// <summary>
        /// The getter hands back the stored text itself, so any reader of this property sees the
        /// password.
        /// </summary>
        public string AdminPass
        {
            set
            {
                m_AdminPass = value;
            }
            get
            {
                return m_AdminPass;
            }
        }

        /// <summary>
        /// Same store-and-return behaviour as the other properties, only written on single lines.
        /// </summary>
        public string RegistrationAddress
        {
            set { m_RegistrationAddress = value; }
            get { return m_RegistrationAddress; }
        }

        /// <summary>
        /// The setter swaps the whole list reference. The getter returns the live list, so Add or
        /// Remove on it changes this object directly.
        /// </summary>
        public List<RegistrationInfo> RegistrationList
        {
            set
            {
                m_RegistrationList = value;
            }
            get
            {
                return m_RegistrationList;
            }
        }

        public int ColorType
        {
            set
            {
                m_ColorType = value;
            }
            get
            {
                return m_ColorType;
            }
        }
        
        /// <summary>
        /// MFP仕様判定キー
        /// </summary>
        public int MFPSpecKey
        {
            // Any int is accepted, so writing -1 back makes the key look unassigned again.
            set
            {
                m_MFPSpecKey = value;
            }
            get
            {
                return m_MFPSpecKey;
            }
        }


        /// <summary>
        /// BOXチェック間隔（分）
        /// </summary>
        public int BOXCheckInterval
        {
            // No lower bound is applied, so 0 or negative values are stored as given.
            set
            {
                m_BOXCheckInterval = value;
            }
            get
            {
                return m_BOXCheckInterval;
            }
        }


        /// <summary>
        /// BOX認証パスワード
        /// </summary>
        public string BOXAdminPass
        {
            // Starts empty and is stored apart from AdminPass; setting one never changes the
            // other.
            set
            {
                m_BOXAdminPass = value;
            }
            get
            {
                return m_BOXAdminPass;
            }
        }


        /// <summary>
        /// FAXリストリスト
        /// </summary>
        public List<FAXReceiverInfo> FAXReceiverList
        {
            // Replaces the list reference; after the setter is given null, the getter returns null
            // instead of an empty list.
            set
            {
                m_FAXReceiverList = value;
            }
            get
            {
                return m_FAXReceiverList;
            }
        }


        /// <summary>
        /// ボックスリスト
        /// </summary>
        public List<BOXInfo> BOXList
        {
            // Same as the other lists: the getter returns the stored list, not a copy.
            set
            {
                m_BOXList = value;
            }
            get
            {
                return m_BOXList;
            }
        }


        /// <summary>
        /// アイコンリスト
        /// </summary>
        public List<IconInfo> IconList
        {
            // Changes made to the returned list are changes to this object's icon list.
            set
            {
                m_IconList = value;
            }
            get
            {
                return m_IconList;
            }
        }

        /// <summary>
        /// MFPスキャン情報
        /// </summary>
        public ScanSetting ScanSetting
        {
            // Replacing the nested object drops the old one; assigning null makes the getter
            // return null.
            set
            {
                m_ScanSetting = value;
            }
            get
            {
                return m_ScanSetting;
            }
        }

        /// <summary>
        /// MFPBOX情報
        /// </summary>
        public BOXSetting BOXSetting
        {
            // Starts as a new BOXSetting from the constructor; the setter may swap or clear it.
            set
            {
                m_BOXSetting = value;
            }
            get
            {
                return m_BOXSetting;
            }
        }


        /// <summary>
        /// MFPTSI名情報
        /// </summary>
        public FAXTSISetting FAXTSISetting
        {
            // Starts as a new FAXTSISetting from the constructor; the setter may swap or clear it.
            set
            {
                m_FAXTSISetting = value;
            }
            get
            {
                return m_FAXTSISetting;
            }
        }


        /// <summary>
        /// MFPTransferLog
        /// </summary>
        public FAXTransferSetting FAXTransferSetting
        {
            set
            {
                m_FAXTransferSetting = value;
            }
            // Callers must check the result for null before using its members, since no default
            // object exists for this one.
            get
            {
                return m_FAXTransferSetting;
            }
        }
        
        /// <summary>
        /// MFPデバイスID
        /// </summary>
        public string MFPDeviceID
        {
            // Starts as an empty string; the setter stores any value, null included.
            set
            {
                m_MFPDeviceID = value;
            }
            get
            {
                return m_MFPDeviceID;
            }
        }

    }
}
