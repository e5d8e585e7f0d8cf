namespace SydaVan.LL.Swift.Options.Mailing
{
    /// <summary>
    /// Standard was formerly known as TAB.
    /// </summary>
    public enum BagLabelFileFormat
    {
        CSV=0,
        Standard // previously known as TAB
    }
}
