using System.Collections.Generic;
using System.IO;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Helpers;
using SydaVan.LL.Logger;
using SydaVan.LL.SortMessages;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.ControlFiles;

// ReSharper disable once InconsistentNaming
public class BagStarts
{
    private AuditMessageReceivedHandler auditHandler;
    // ReSharper disable once InconsistentNaming
    public const string CONTROLHEADER = "[OnePost UCIDs]";
    private const string ControlFileName = "StartControl.op";
#pragma warning disable CS0414 // The field 'BagStarts.MaxStartNumber' is assigned but its value is never used
    private const int MaxStartNumber = 99999999;
#pragma warning restore CS0414 // The field 'BagStarts.MaxStartNumber' is assigned but its value is never used
    /// <summary>
    /// The control file stays open through these readonly handles for the object's lifetime, so it
    /// has to be closed explicitly when the object is finished with.
    /// </summary>
    private readonly FileStream controlStream;
    private readonly StreamWriter controlWriter;

    // ReSharper disable once InconsistentNaming
    private static OperationLogger operationLogger;
    private List<BagStart> bagStarts;
    private BagStartControlStatus status;

    /// <summary>
    ///     The message sent whenever some useful information is to be displayed on the message pane. Or alternatively logged.
    /// </summary>
    // ReSharper disable once EventNeverInvoked.Global
    // ReSharper disable once UnusedMember.Global
    public event AuditMessageReceivedHandler AuditMessageReceived;

    private FileStream ControlStream { get; }
    private StreamWriter ControlWriter { get; }

    /// <summary>
    ///     The list of BagStarts that are stored
    /// </summary>
    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    // ReSharper disable once MemberCanBePrivate.Global
    // ReSharper disable once PropertyCanBeMadeInitOnly.Global
    // ReSharper disable once UnusedMember.Global
    public List<BagStart> UcidBagStarts { get; private set; }

    public BagStartControlStatus Status { get; set; }
}
