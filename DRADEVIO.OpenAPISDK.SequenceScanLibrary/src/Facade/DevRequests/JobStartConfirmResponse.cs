/*
 * Response a scan application returns for the device's job-start confirmation. It holds the base
 * result plus a flag asking for an error screen. ToResConfirmStartJob writes both, with
 * OAPConvert.OFFON turning the flag into the message value, and Parse reads them back with the
 * opposite overload.
 */
using System;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// <para>Job Start confirmation response Message.</para>
    /// </summary>
    public class JobStartConfirmResponse : ScanDevResponse
    {
        private bool m_DisplayErrorScreen;

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        public JobStartConfirmResponse()
        {
            this.m_MessageName        = "DevResExtConfirmStartJob";
            // Defaults to false, so a response that never sets the flag is sent with DisplayError
            // converted from false.
            this.m_DisplayErrorScreen = false;
        }

        /// <summary>
        /// <para>Convert to conversion destination.</para>
        /// </summary>
        /// <returns>ResConfirmStartJob</returns>
        public SequenceScanIF.ResConfirmStartJobNS.ResConfirmStartJob
                ToResConfirmStartJob()
        {
            SequenceScanIF.ResConfirmStartJobNS.ResConfirmStartJob source
                    = new SequenceScanIF.ResConfirmStartJobNS.ResConfirmStartJob();
            // The result part is produced by the base class's ToResult.
            source.Result = base.ToResult();
            source.DisplayError = OAPConvert.OFFON(m_DisplayErrorScreen);
            return source;
        }

        /// <summary>
        /// <para>Convert to conversion source.</para>
        /// </summary>
        /// <param name="source">ResConfirmStartJob</param>
        public void Parse(SequenceScanIF.ResConfirmStartJobNS.ResConfirmStartJob source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // A missing Result leaves the base fields as they were, while the flag below is
            // overwritten from DisplayError in every case.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
            this.m_DisplayErrorScreen = OAPConvert.OFFON(source.DisplayError);
        }

        /// <summary>
        /// <para>Get or set display error screen flag.</para>
        /// </summary>
        public bool DisplayErrorScreen
        {
            get { return m_DisplayErrorScreen; }
            set { m_DisplayErrorScreen = value; }
        }
    }
}
