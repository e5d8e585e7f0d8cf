namespace SydaVan.LL.kbCsv
{
    /// <summary>
    /// Xsv is delimited, Fxd is fixed width and Odbc is a database source.
    /// </summary>
    public enum KBFileFormat
    {
        Xsv = 0,
        Fxd = 1,
        Odbc =2,
        /// <summary>
        /// Not delimited: read as fixed width.
        /// </summary>
        NonDelimited = Fxd
    }
}
