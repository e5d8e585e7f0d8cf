namespace SydaVan.IO.Columns
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One dBase field descriptor as it follows the DbfHeader in the file. Pack=1 gives 32 bytes:
    /// 11+1+4+1+1+2+1+2+1+7+1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Ansi)]
    public struct DbfField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
        public string fieldName;
        public char fieldType;
        public int address;
        public byte fieldLen;
        public byte count;
        public short reserved1;
        public byte workArea;
        public short reserved2;
        public byte flag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=7)]
        public byte[] reserved3;
        public byte indexFlag;
    }
}
