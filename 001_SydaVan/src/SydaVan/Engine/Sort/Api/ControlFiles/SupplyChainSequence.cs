// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.ControlFiles;

// ReSharper disable once InconsistentNaming
/// <summary>
///     This class records the sequence numbers for the SupplyChainIDs.
/// </summary>
public class SupplyChainSequence
{
    private string supplyChainId;
    private int nextSequence;
    /// <summary>
    /// Set while a run is using the record, so two runs do not take the same sequence numbers.
    /// </summary>
    private bool locked;

    /// <summary>
    ///     The Site on which the SupplyChainID/The Bag Operator Site (BOS) is being created
    /// </summary>
    public string SupplyChainId { get; set; }

    /// <summary>
    ///     The next sequence
    /// </summary>
    public int NextSequence { get; set; }

    /// <summary>
    ///     Used to see if the record is being used.
    /// </summary>
    public bool Locked { get; set; }
}
