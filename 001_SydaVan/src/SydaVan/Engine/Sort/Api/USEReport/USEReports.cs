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
public class USEReports
{
    private string reportText1;
    private bool reportFlag1;
    private string reportText2;
    private string reportText3;
    private bool reportFlag2;
    private string reportText4;
    private AuditMessageReceivedHandler auditHandler;
    private OperationLogger operationLogger;
    private readonly string inputFolder;
    private readonly string outputFolder;
    /// <summary>
    /// Filled as the report is built; read OutputFiles only after the report is complete.
    /// </summary>
    private ReportOutputFile[] outputFiles;
    private readonly UserOptions userOptions;
    private bool reportFlag3;


    /// <summary>
    ///     An array of useful outout files
    /// </summary>
    public ReportOutputFile[] OutputFiles { get; }

    /// <summary>
    ///     The name of the planning file.
    /// </summary>
    public string PlanningAnalysisFilename { get; }
}
