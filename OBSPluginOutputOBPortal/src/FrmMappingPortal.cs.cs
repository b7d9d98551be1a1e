/*
 * Windows Forms dialog that hosts the WPF uctMappingPortal control in its ElementHost and exposes
 * the control's view model. It then applies the translated title and the product icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static OBSPluginOutputOBPortal.PluginOBPortal;

namespace OBSPluginOutputOBPortal
{
    public partial class FrmMappingPortal : Form
    {
        public MappingViewModel MappingViewModel;
        public FrmMappingPortal()
        {
            try
            {
                InitializeComponent();
                var uct = new uctMappingPortal(this);
                elementHost.Child = uct;
                // Null if the control's DataContext is not a MappingViewModel.
                MappingViewModel = uct.DataContext as MappingViewModel;
                Traduction();
                CustomUI();

            }
            catch (Exception exception)
            {
                // Any failure is only logged, so the form can open with its control, title or icon
                // only partly set up.
                OPI.LogFileManager.Error("", GetType(), exception);
            }
        }

        private void Traduction()
        {
            Text = OPI.I18n._("uctMappingPortal.Title");
        }

        private void CustomUI()
        {
            Icon = new Icon(DRADEZA.OBSConst.ProductIco);
        }
    }
}
