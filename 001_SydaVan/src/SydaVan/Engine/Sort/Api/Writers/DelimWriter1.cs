using System.Text;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.Writers;

// ReSharper disable once InconsistentNaming
/// <summary>
///     A Writer for Delimiter format files
/// </summary>
public class DelimWriter1 : FileWriter1
{
    private string delimiter;
    private string qualifier;
    /// <summary>
    /// Readonly builder reused for every line, so it must be cleared before each line is built.
    /// </summary>
    private readonly StringBuilder lineBuilder;

    internal string HeaderLine { get; set; }
    /// <summary>
    /// The header is only written when this is true; HeaderLine alone does not cause any output.
    /// </summary>
    internal bool WriteHeader { get; set; }
}
