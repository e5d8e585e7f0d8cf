namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// A row of the fixed-width field grid of ucFixedFieldDelimited.
    /// </summary>
    public class FixedFieldDelimitedDataRow
    {
    }
}
