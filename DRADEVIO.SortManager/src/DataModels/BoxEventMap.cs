namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// One watched box: its MFP, box number and use, and the named event that signals it.
    /// </summary>
    public class BoxEventMap
    {
        public string IPAddress { get; set; }
        public string BoxNo { get; set; }
        public int BoxUsed { get; set; }
        public string EventName { get; set; }
        public int EventNumber { get; set; }
    }
}
