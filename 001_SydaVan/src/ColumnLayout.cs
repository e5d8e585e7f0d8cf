/// <summary>
/// Column offsets of a layout
/// </summary>
internal class ColumnLayout
{
    /// <summary>
    /// Backing field for ColumnOffset1. This field and the seven below it start at 0 and are read
    /// and written only through their matching properties.
    /// </summary>
    private int intColumnOffset1;
    private int intColumnOffset2;
    private int intColumnOffset3;
    private int intColumnOffset4;
    private int intColumnOffset5;
    private int intColumnOffset6;
    private int intColumnOffset7;
    private int intColumnOffset8;

    /// <summary>
    /// Each of the eight properties passes its value straight to its own field. There is no range
    /// check and no check against the other offsets, so a negative or out-of-order value is stored
    /// as given.
    /// </summary>
    public int ColumnOffset1
    {
        get => intColumnOffset1;
        set => intColumnOffset1 = value;
    }

    public int ColumnOffset2
    {
        get => intColumnOffset2;
        set => intColumnOffset2 = value;
    }

    public int ColumnOffset3
    {
        get => intColumnOffset3;
        set => intColumnOffset3 = value;
    }

    public int ColumnOffset4
    {
        get => intColumnOffset4;
        set => intColumnOffset4 = value;
    }

    public int ColumnOffset5
    {
        get => intColumnOffset5;
        set => intColumnOffset5 = value;
    }

    public int ColumnOffset6
    {
        get => intColumnOffset6;
        set => intColumnOffset6 = value;
    }

    public int ColumnOffset7
    {
        get => intColumnOffset7;
        set => intColumnOffset7 = value;
    }

    public int ColumnOffset8
    {
        get => intColumnOffset8;
        set => intColumnOffset8 = value;
    }
}
