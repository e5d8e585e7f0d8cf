namespace SydaVan.Engine.Sort.Api.UseReport;

// ReSharper disable once InconsistentNaming
/// <summary>
///     This class holds the information about every file generated
/// </summary>
// ReSharper disable once UnusedMember.Global
public class ReportOutputFile
{
    /// <summary>
    /// These values are stored in FileDescription to identify each file type; renaming one breaks
    /// any code that matches on it.
    /// </summary>
    public const string PlanningAnalysis = "PlanningAnalysis";
    public const string BagLabels = "BagLabel";
    public const string LineListing = "LineListing";
    public const string Gemma = "Gemma";
    public const string GemmaZonal = "GemmaZonal";
    public const string WhistlBagLabels = "WhistlBagLabel";
    public const string CitipostTntUpload = "CitipostTntUpload";
    public const string WhistlTntUpload = "WhistlTntUpload";
    public const string SimpleBagLabel = "SimpleBagLabel";
    public const string OtherFile = "OtherFile";

    // ReSharper disable once InconsistentNaming
    private string fileDescription;
    private string outputLocation;

    /// <summary>
    ///     The type of file this is. This corresponds to one of the constants.
    /// </summary>
    public string FileDescription { get; set; }

    /// <summary>
    ///     The Complete path and name of the file.
    /// </summary>
    public string OutputLocation { get; set; }
}
