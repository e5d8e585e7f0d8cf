// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api;

// ReSharper disable once InconsistentNaming
public class FieldDefItem1
{
    /// <summary>
    /// Readonly backing fields, so the name and length are fixed once the item is built; only the
    /// input field name can be remapped later.
    /// </summary>
    private readonly int fieldLength;
    private readonly string fieldName;
    private string inputFieldName;


    public int FieldLength { get; }
    public string Fieldname { get; }
    public string InputFieldname { get; set; }
}
