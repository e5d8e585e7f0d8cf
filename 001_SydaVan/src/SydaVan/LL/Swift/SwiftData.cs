using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;

namespace SydaVan.LL.Swift
{
    /// <summary>
    /// The program's current data: the batch (job) being worked on.
    /// </summary>
    public sealed class SwiftData
    {
        private static readonly SwiftData _instance = new SwiftData();
        public static SwiftData Instance => _instance;

        private SwiftBatch _batch = new SwiftBatch();
        public SwiftBatch Batch { get => _batch; set => _batch = value; }
    }

    /// <summary>
    /// One job: its options, and the Royal Mail settings (with Mailmark) that it sorts with.
    /// </summary>
    public class SwiftBatch
    {
        public UserOptions Options { get; set; }

        public RoyalMailParameters GetSettings()
        {
            return Options?.RoyalMail;
        }
    }
}
