/*
 * Holds the base result of a scan-setting close reply plus a DisplayError flag. ToResCloseScreen
 * builds a new ResCloseScreen from ToResult and the flag, converted to text by OAPConvert.OFFON.
 * Parse does the reverse, so a reply converted out and parsed back keeps the flag.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    public class ScanSettingScreenCloseResponse : ScanDevResponse
    {
        private bool m_DisplayErrorScreen = false;

        /// <summary>
        /// Constructor of ScanSettingScreenCloseResponse
        /// </summary>
        public ScanSettingScreenCloseResponse()
        {
            // The message name is set at construction, so it is the same before and after Parse.
            m_MessageName
                = "DevResExtCloseScreen";
            m_DisplayErrorScreen = false;
        }

        /// <summary>
        /// Convert data to IF.ResCloseScreenNS.ResCloseScreen object
        /// </summary>
        public IF.ResCloseScreenNS.ResCloseScreen ToResCloseScreen()
        {
            IF.ResCloseScreenNS.ResCloseScreen target
                = new IF.ResCloseScreenNS.ResCloseScreen();

            target.Result = ToResult();
            target.DisplayError
                = CommonLibrary.Facade.OAPConvert.OFFON(
                    m_DisplayErrorScreen);

            return target;
        }

        /// <summary>
        /// Parse data from IF.ResCloseScreenNS.ResCloseScreen object
        /// </summary>
        public virtual void Parse(
            IF.ResCloseScreenNS.ResCloseScreen source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // When Result is absent the base state is left unchanged, yet the flag is still
            // replaced from DisplayError.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }

            m_DisplayErrorScreen
                = CommonLibrary.Facade.OAPConvert.OFFON(
                    source.DisplayError);
        }

        public bool DisplayErrorScreen
        {
            get
            {
                return m_DisplayErrorScreen;
            }
            set
            {
                m_DisplayErrorScreen = value;
            }
        }
    }
}
