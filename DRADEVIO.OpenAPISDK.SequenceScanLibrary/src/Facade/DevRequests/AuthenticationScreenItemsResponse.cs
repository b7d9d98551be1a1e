/*
 * Carries the input controls of an authentication-screen data response and converts it to and from
 * the ResGetData object. The base class handles the shared fields and the Result flag. This class
 * adds only the control list, which it writes out with PanelConvert.ToControl and reads back with
 * PanelConvert.ToInputControl.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    public class AuthenticationScreenItemsResponse : PanelScreenDataResponse
    {
        private SequencePanelLibrary.IF.Controls.InputControlCollection
            m_InputControls;

        public AuthenticationScreenItemsResponse()
            : base(SequencePanelLibrary.IF.Screens.PanelScreenDataType
                .AuthenticationScreen)
        {
            m_InputControls
                = new SequencePanelLibrary.IF.Controls.InputControlCollection();
        }

        public override IF.ResGetDataNS.ResGetData ToResGetData()
        {
            IF.ResGetDataNS.ResGetData target
                = base.ToResGetData();

            // The control list is written only on success; for a failed result the target keeps
            // whatever ControlList the base conversion left.
            if (Result)
            {
                target.ControlList
                    = new IF.ResGetDataNS.ControlList();
                foreach (SequencePanelLibrary.IF.Controls.Input.InputControl p
                    in m_InputControls)
                {
                    target.ControlList.Add(
                        PanelConvert.ToControl(p));
                }
            }

            return target;
        }
        public override void Parse(
            IF.ResGetDataNS.ResGetData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Parse(source);

            // Clearing first makes Parse replace rather than append, so parsing twice leaves only
            // the second message's controls; the cleared collection is whichever instance
            // InputControls last assigned.
            m_InputControls.Clear();
            // ArraySize is compared as text, so only the exact string "0" skips the loop.
            if ((source.ControlList != null)
                && (source.ControlList.ArraySize != "0"))
            {
                foreach (IF.Common.ControlNS.Control control
                    in source.ControlList.Control)
                {
                    m_InputControls.Add(
                        PanelConvert.ToInputControl(control));
                }
            }
        }
        public SequencePanelLibrary.IF.Controls.InputControlCollection
            InputControls
        {
            get
            {
                return m_InputControls;
            }
            set
            {
                m_InputControls = value;
            }
        }
    }
}
