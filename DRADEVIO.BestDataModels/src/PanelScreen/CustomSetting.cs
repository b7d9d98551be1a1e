/*
 * Plain holder for one custom setting: an ID, an EnumCustomSettingType, a display name and the ID
 * of the screen it leads to. The properties store values without checks, and Dispose and the
 * finalizer do nothing.
 */
using System;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class CustomSetting
    {
        private string m_ID;
        private EnumCustomSettingType m_Type;
        private string m_Name;
        private string m_NextScreenID;

        public CustomSetting()
        {
        }

        ~CustomSetting()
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

        public EnumCustomSettingType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string NextScreenID
        {
            get { return m_NextScreenID; }
            set { m_NextScreenID = value; }
        }
    }
}
