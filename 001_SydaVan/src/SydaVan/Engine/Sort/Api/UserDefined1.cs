// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api;

// ReSharper disable once InconsistentNaming
public class UserDefined1
{
    /// <summary>
    /// Name and Value are private, so these values can only be read or set inside the class.
    /// </summary>
    private string name;
    private string value;
    private string Name { get; set; }
    private string Value { get; set; }
}
