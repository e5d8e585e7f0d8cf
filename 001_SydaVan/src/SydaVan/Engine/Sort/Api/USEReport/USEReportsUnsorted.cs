using System.IO;
using SydaVan.LL;
using SydaVan.LL.Logger;
using SydaVan.LL.Swift;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.SortMessages;
using Path = System.IO.Path;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.UseReport;

// ReSharper disable once InconsistentNaming
/// <summary>
///     A class to build the Use Report.
/// </summary>
public class USEReportsUnsorted
{
    private OperationLogger operationLogger;
    private readonly string reportText1;
    private readonly string reportText2;
    private readonly string reportText3;
    private readonly string reportText4;
    private ReportOutputFile[] outputFiles;
    private readonly UserOptions userOptions;
    private bool reportFlag;


    /// <summary>
    ///     An array of useful outout files
    /// </summary>
    public ReportOutputFile[] OutputFiles { get; }

    /// <summary>
    ///     The name of the planning file.
    /// </summary>
    public string PlanningAnalysisFilename { get; }
}
