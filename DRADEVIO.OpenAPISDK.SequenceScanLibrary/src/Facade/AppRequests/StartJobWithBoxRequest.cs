using System;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// Contains all the information necessary for applications to transfer parameters
    /// to the screen from the external applications with box setting.
    /// </summary>
    /// <remarks>This class should be inherited in the applications.</remarks>
    public class StartJobWithBoxRequest : StartJobRequest
    {
        #region Fields

        // Box setting info
        private int m_BoxID;
        private int m_DocumentID;

        #endregion

        #region Public methods
        
        /// <summary>
        /// Creates a new <see cref="StartJobWithBoxRequest"/> instance.
        /// </summary>
        public StartJobWithBoxRequest()
        {
        }

        /// <summary>
        /// Converts the <code>StartJobRequest</code> into the <code>ReqStartJob</code>.
        /// </summary>
        /// <returns><code>ReqStartJob</code> that stores the operation parameters.</returns>
        public override ReqStartJob ToReqStartJob()
        {
            ReqStartJob request = base.ToReqStartJob();
            // StartJobType "3" marks the start request as carrying a box setting, in contrast to
            // the plain start job request from the base.
            request.StartJobType = "3";

            // Box setting
            request.BoxSetting = new IF.Common.BoxSettingNS.BoxSetting();
            // IDs are sent as decimal text without padding, so BoxID 12 goes out as "12".
            request.BoxSetting.BoxID = m_BoxID.ToString();
            request.BoxSetting.DocID = m_DocumentID.ToString();

            return request;
        }

        /// <summary>
        /// Sets the members from ReqStartJob.
        /// </summary>
        /// <param name="source">source class of <code>ReqStartJob</code>.</param>
        /// <exception cref="ArgumentNullException">argument is null.</exception>
        public override void Parse(ReqStartJob source)
        {
            // Like ToReqStartJob, this calls the base Parse, then reads the box setting
            // fields from the source.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            base.Parse(source);

            // Without a box setting in the source, both IDs keep their previous values, which are
            // zero on a new instance.
            if (source.BoxSetting != null)
            {
                // int.Parse throws FormatException on a non-numeric ID and OverflowException
                // outside the Int32 range; BoxID is assigned before DocID is parsed, so a bad
                // DocID leaves BoxID already changed.
                m_BoxID = int.Parse(source.BoxSetting.BoxID);
                m_DocumentID = int.Parse(source.BoxSetting.DocID);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets / sets the BoxID.
        /// </summary>
        public int BoxID
        {
            get { return m_BoxID; }
            set { m_BoxID = value; }
        }

        /// <summary>
        /// Gets / sets the Document ID.
        /// </summary>
        public int DocumentID
        {
            get { return m_DocumentID; }
            set { m_DocumentID = value; }
        }
        #endregion

    }
}
