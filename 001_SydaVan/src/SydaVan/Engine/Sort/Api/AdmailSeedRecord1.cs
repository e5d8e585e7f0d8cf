using SydaVan.LL.kbCsv;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Container for a seed record
    /// </summary>
    public class AdmailSeedRecord1
    {
        /// <summary>
        /// The seed data, with the DBF it maps to and its URN.
        /// </summary>
        private DataRecord _SeedDataRecord;
        private string _DbfName;
        private string _URN;

        /// <summary>
        /// The underlying seed data record
        /// </summary>
        public DataRecord SeedDataRecord
        {
            get { return _SeedDataRecord; }
            set { _SeedDataRecord = value; }
        }

        /// <summary>
        /// The dbf name this seed maps on to
        /// </summary>
        public string DbfName
        {
            get { return _DbfName; }
            set { _DbfName = value; }
        }

        /// <summary>
        /// URN
        /// </summary>
        public string URN
        {
            get { return _URN; }
            set { _URN = value; }
        }
    }
}
