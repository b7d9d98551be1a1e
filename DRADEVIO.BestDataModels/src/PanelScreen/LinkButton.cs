/*
 * Holds one link button's ID, display name, Entry setting, target screen ID and a dynamic-link
 * flag. ScreenAbstract.CreateScreen copies ID, Name and Entry into the SDK button, writing Entry
 * as "1" or "2". CustomSettingScreen.InvokeControl reads NextScreenID when the ID matches.
 */
namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class LinkButton
    {
        /// <summary>
        /// Entry 定義
        /// </summary>
        public enum EnumEntry
        {
            /// <summary>設定無し</summary>
            Invisible = 1,

            /// <summary>設定あり</summary>
            Visible = 2
        }

        private string m_ID;
        private string m_Name;
        /// <summary>
        /// Unless set, Entry holds 0, which matches neither member, and CreateScreen then writes
        /// "0".
        /// </summary>
        private EnumEntry m_Entry;
        private string m_NextScreenID = null;
        private bool m_IsDynamicLinkButton;

        public LinkButton()
        { }

        ~LinkButton()
        {
        }

        public void Dispose()
        {
        }

        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public EnumEntry Entry
        {
            get { return m_Entry; }
            set { m_Entry = value; }
        }

        public string NextScreenID
        {
            get { return m_NextScreenID; }
            set { m_NextScreenID = value; }
        }

        public bool IsDynamicLinkButton
        {
            get { return m_IsDynamicLinkButton; }
            set { m_IsDynamicLinkButton = value; }
        }
    }
}
