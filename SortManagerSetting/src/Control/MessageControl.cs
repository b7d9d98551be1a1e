using System.Windows.Forms;
using DRADEVIO.SortDataModels.Message;

namespace SortManagerSetting.Control
{
    /// <summary>
    /// Shows a message of Message/Jp/SetupAPMessage.xml: its Type (ERR, INF, QES, WRN) gives the icon,
    /// its BtnType (OK, Y_N, Y_N_C) the buttons.
    /// </summary>
    public class MessageControl
    {
        public static DialogResult OutPutMessage(APMessage message)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            if (message.BtnType == "Y_N")
            {
                buttons = MessageBoxButtons.YesNo;
            }
            else if (message.BtnType == "Y_N_C")
            {
                buttons = MessageBoxButtons.YesNoCancel;
            }

            MessageBoxIcon icon = MessageBoxIcon.None;
            switch (message.Type)
            {
                case "ERR": icon = MessageBoxIcon.Error; break;
                case "INF": icon = MessageBoxIcon.Information; break;
                case "QES": icon = MessageBoxIcon.Question; break;
                case "WRN": icon = MessageBoxIcon.Warning; break;
            }
            return MessageBox.Show(message.Message, message.Title, buttons, icon);
        }
    }
}
