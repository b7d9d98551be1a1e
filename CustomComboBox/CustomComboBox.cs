using System.Windows.Forms;

namespace CustomComboBox
{
    /// <summary>
    /// The combo box of the list indexes; its callers use only the members of ComboBox.
    /// </summary>
    public class CustomComboBox : ComboBox
    {
    }
}
