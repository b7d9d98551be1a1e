namespace DRADEZA
{
    /// <summary>
    /// A document model (the kind of document the LAD recognises); outputs are configured per
    /// model through Output.IdModel.
    /// </summary>
    public class Model
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
