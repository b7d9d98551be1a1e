/*
 * Wires the main window's six wizard buttons to their dialogs. Each click builds a new form and
 * passes it to OpenDialog, so no wizard state carries over between openings.
 */
using System;
using SortManagerSetting.Control;
using SortManagerSetting.Forms.Address;
using SortManagerSetting.Forms.Box;
using SortManagerSetting.Forms.Fax;
using SortManagerSetting.Forms.Other;
using SortManagerSetting.Forms.Scan;
using SortManagerSetting.Forms.TSI;

namespace SortManagerSetting.Forms.Main
{
    /// <summary>
    /// The main window's six wizard buttons; this file builds with the wizards.
    /// </summary>
    public partial class frmMain
    {
        /// <summary>
        /// Runs once for the form; each further call would add a second handler to every button.
        /// </summary>
        partial void WireWizardButtons()
        {
            this.btnScan.Click += (s, e) => OpenDialog(new frmScan());
            this.btnBox.Click += (s, e) => OpenDialog(new frmBox());
            this.btnOther.Click += (s, e) => OpenDialog(new frmOther());
            this.btnTSI.Click += (s, e) => OpenDialog(new frmTSI());
            this.btnFax.Click += (s, e) => OpenDialog(new frmFax());
            // アドレス帳 (the address book's constructor for the main window)
            this.btnAddressBook.Click += (s, e) => OpenDialog(new frmAddressBook(
                InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.FAXSenderSetting.FAXSenderList,
                InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting.FAXTransferSortList));
        }
    }
}
