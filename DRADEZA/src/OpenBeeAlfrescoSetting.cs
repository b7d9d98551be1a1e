/*
 * Serializable settings that hold an address, user, password and endpoint address, written to XML
 * under the root OpenBeeAlfrescoSetting in the DRADEZA namespace.
 */
using System;

namespace DRADEZA
{
    [global::System.Xml.Serialization.XmlRootAttribute("OpenBeeAlfrescoSetting", Namespace = "DRADEZA", IsNullable = false)]
    public  class OpenBeeAlfrescoSetting
    {
        private String _AlfrescoAdress;
        private String _AlfrescoUser;
        private String _AlfrescoPwd;
        private String _EndPointAddress;
       


        /// <summary>
        /// Starts every field as an empty string. A fresh instance, or one read from XML that lacks
        /// an element, therefore returns empty text rather than null.
        /// </summary>
        public OpenBeeAlfrescoSetting()
        {
            _AlfrescoAdress = "";
            _AlfrescoAdress = "";
            _AlfrescoUser = "";
            _AlfrescoPwd = "";
            _EndPointAddress = "";
        }
        public  String AlfrescoAdress
        {
            get { return _AlfrescoAdress; }
            set { _AlfrescoAdress = value; }
        }

        public  String AlfrescoUser
        {
            get { return _AlfrescoUser; }
            set { _AlfrescoUser = value; }
        }

        public  String AlfrescoPwd
        {
            get { return _AlfrescoPwd; }
            set { _AlfrescoPwd = value; }
        }

        public  String EndPointAddress
        {
            get { return _EndPointAddress; }
            set { _EndPointAddress = value; }
        }     
    }
}
