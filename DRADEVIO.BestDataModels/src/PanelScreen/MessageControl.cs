/*
 * Holds a single string Value and defines nothing else.
 */
namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class MessageControl
    {
        public string Value { get; set; }
    }
}
