// ReSharper disable PossibleInvalidOperationException

class SortCounters
{
    /// <summary>
    /// Counter1 has no initialiser and no comment; like the others it starts at the int default of
    /// zero.
    /// </summary>
    public int Counter1 { get; set; } 
    /// <summary>
    /// Counters two to eight each count one kind of barcode file or loadsheet.
    /// </summary>
    public int Counter2 { get; set; } = 0; // Count of the unique barcode files
    public int Counter3 { get; set; } = 0; // Count of the buck barcoded files
    public int Counter4 { get; set; } = 0; // Count of the Blank unique loadsheets
    public int Counter5 { get; set; } = 0; // Count of the duplex loadsheets
    public int Counter6 { get; set; } = 0; // Count of the 4 state barcodef loadsheeta
    public int Counter7 { get; set; } = 0; // Count of the Docket loadsheets
    public int Counter8 { get; set; } = 0; // Count of the Standard loadsheets
}
