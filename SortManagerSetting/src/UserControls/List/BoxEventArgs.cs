/*
 * Event data that carries one BOXInfo to the handlers of a box-related event.
 */
using System;
using System.Collections.Generic;
using SortManagerSetting.Control;

using DRADEVIO.SortDataModels.Panel;

namespace SortManagerSetting.UserControls.List
{
    public class BoxEventArgs : EventArgs
    {
        public BOXInfo Info;       
    }
}
