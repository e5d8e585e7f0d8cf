// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.ControlFiles;

// ReSharper disable once InconsistentNaming
/// <summary>
///     This class records the bag start numnbers for the UCIDs.
/// </summary>
public class BagStart
{
    /// <summary>
    /// One record per UCID; the next start number is read from here and must be written back after
    /// use so numbers do not repeat.
    /// </summary>
    private string ucid;
    private int nextStart;
    /// <summary>
    /// Set while a run is using the record, so two runs do not take the same start numbers.
    /// </summary>
    private bool locked;

    /// <summary>
    ///     The site on which the UCID is being created
    /// </summary>
    public string Ucid { get; set; }

    /// <summary>
    ///     The next start number
    /// </summary>
    public int NextStart { get; set; }

    /// <summary>
    ///     Used to see if the record is being used.
    /// </summary>
    public bool Locked { get; set; }
}
