using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a close screen request carrying a box setting.
    /// </summary>
    public class BoxSettingScreenCloseRequest : ScanSettingScreenCloseRequest
    {
        #region Fields
       

        // Box setting info (only if a box setting type is present)
        private BoxSetting m_BoxSetting;
        

        #endregion

        /// <summary>
        /// Creates a <see cref="BoxSettingScreenCloseRequest"/> object from a <see cref="ReqCloseScreen"/> object.
        /// </summary>
        /// <param name="request">The <see cref="ReqCloseScreen"/> that has been received from the MFP.</param>
        /// <remarks>This constructor does not create a new thread.</remarks>
        public BoxSettingScreenCloseRequest(ReqCloseScreen request)
            : base(request)
        {
            // Parse runs here after the base constructor; since Parse is virtual, a further
            // subclass override also runs at this point, before its own constructor body.
            this.Parse(request);
        }

        /// <summary>
        /// Fills the current object from a <see cref="ReqCloseScreen"/> object.
        /// </summary>
        /// <param name="source">The <see cref="ReqCloseScreen"/> that has been received by the MFP.</param>
        public override void Parse(ReqCloseScreen source)
        {
            // The base fields are filled before the box setting, so an override of base behaviour
            // cannot discard it.
            base.Parse(source);

            if(source.BoxSetting != null)
            {
                // BoxSetting stays unset when the request carries none; the public BoxSetting
                // property then returns null.
                m_BoxSetting = new BoxSetting(source.BoxSetting.BoxID, source.BoxSetting.DocID);
            }
        }

        /// <summary>
        /// Creates the <see cref="ReqCloseScreen"/> representing 
        /// the current object; the close screen request.
        /// </summary>
        /// <returns>The corresponding <see cref="ReqCloseScreen"/>.</returns>
        public override ReqCloseScreen ToReqCloseScreen()
        {
            ReqCloseScreen reqCloseScreen = base.ToReqCloseScreen();
            // A box setting is only added when one was parsed; if the request had none,
            // m_BoxSetting is null here.
            if(m_BoxSetting != null)
            {
                reqCloseScreen.BoxSetting = m_BoxSetting.ToBoxSetting();
            }
            return reqCloseScreen;
        }

        /// <summary>
        /// Gets the <see cref="BoxSetting"/> of the selected screen.
        /// </summary>
        public BoxSetting BoxSetting
        {
            get { return m_BoxSetting; }
        }
    }
}
