namespace SydaVan.Core.Indexes.SQLLite
{
    /// <summary>
    /// What the last CreateIndex imported: the source name, its edition and the records written.
    /// </summary>
    public class ImportInfo
    {
        public string Name { get; set; }
        public string Edition { get; set; }
        public long Count { get; set; }
    }
}
