using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">CustomSettingScreenItemsRequestEventArgs instance</param>
    public delegate void CustomSettingScreenItemsRequestEventHandler(object sender, CustomSettingScreenItemsRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">CustomSettingValidateEventArgs instance</param>
    public delegate void CustomSettingValidateEventArgsEventHandler(object sender, CustomSettingValidateEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">ImageTransferSettingRequestEventArgs instance</param>
    public delegate void ImageTransferSettingRequestEventHandler(object sender, ImageTransferSettingRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">InitialPanelScreenRequestEventArgs instance</param>
    public delegate void InitialPanelScreenRequestEventHandler(object sender, InitialPanelScreenRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">InputControlValidateEventArgs instance</param>
    public delegate void InputControlValidateEventHandler(object sender, InputControlValidateEventArgs e);

    /// <summary>
    /// Delegate function
    /// Confirm whether job can be started.
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">JobStartConfirmEventArgs instance</param>
    public delegate void JobStartConfirmEventHandler(object sender, JobStartConfirmEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">JobStatusNotifyEventArgs instance</param>
    public delegate void JobStatusNotifyEventHandler(object sender, JobStatusNotifyEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">JobTicketScreenItemsRequestEventArgs instance</param>
    public delegate void JobTicketScreenItemsRequestEventHandler(object sender, JobTicketScreenItemsRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">MessageScreenItemsRequestEventArgs instance</param>
    public delegate void MessageScreenItemsRequestEventHandler(object sender, MessageScreenItemsRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">PanelDialogCloseEventArgs instance</param>
    public delegate void PanelDialogCloseEventHandler(object sender, PanelDialogCloseEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">PanelDialogItemsRequestEventArgs instance</param>
    public delegate void PanelDialogItemsRequestEventHandler(object sender, PanelDialogItemsRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">PanelDialogRequestEventArgs instance</param>
    public delegate void PanelDialogRequestEventHandler(object sender, PanelDialogRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">PanelScreenRequestEventArgs instance</param>
    public delegate void PanelScreenRequestEventHandler(object sender, PanelScreenRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">PanelScreenValidateEventArgs instance</param>
    public delegate void PanelScreenValidateEventHandler(object sender, PanelScreenValidateEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">ScanSettingScreenCloseEventArgs instance</param>
    public delegate void ScanSettingScreenCloseEventHandler(object sender, ScanSettingScreenCloseEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">SearchSelectionListItemsRequestEventArgs instance</param>
    public delegate void SearchSelectionListItemsRequestEventHandler(object sender, SearchSelectionListItemsRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">SelectionListItemsRequestEventArgs instance</param>
    public delegate void SelectionListItemsRequestEventHandler(object sender, SelectionListItemsRequestEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">SessionBeginEventArgs instance</param>
    public delegate void SessionBeginEventHandler(object sender, SessionBeginEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">SessionEndEventArgs instance</param>
    public delegate void SessionEndEventHandler(object sender, SessionEndEventArgs e);

    /// <summary>
    /// Delegate function
    /// </summary>
    /// <param name="sender">Instance</param>
    /// <param name="e">StartJobResponseEventArgs instance</param>
    public delegate void StartJobResponseEventHandler(object sender, StartJobResponseEventArgs e);

}
