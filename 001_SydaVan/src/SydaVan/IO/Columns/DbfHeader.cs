/*
 * Mirrors the 32-byte dBase file header, field for field.
 */
namespace SydaVan.IO.Columns
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pack=1 prevents padding, so reserved3 sits at offset 20 rather than 24 and the struct stays
    /// at 32 bytes rather than 40.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct DbfHeader
    {
        public byte version;
        public byte updateYear;
        public byte updateMonth;
        public byte updateDay;
        public int numRecords;
        public short headerLen;
        public short recordLen;
        public short reserved1;
        public byte incompleteTrans;
        public byte encryptionFlag;
        public int reserved2;
        public long reserved3;
        public byte MDX;
        public byte language;
        public short reserved4;
    }
}
