/*
 * Holds a writer's state: an open StreamWriter, a reusable line buffer, a flag recording whether
 * the header has been written, the target path, split and batch details, and the user options.
 */
namespace SydaVan.Engine.Sort.Api.Soccrates
{
    using SydaVan.LL.Swift.Options;
    using static SydaVan.UniversalSortEngine.USEDSAParams;
    using System.IO;
    using System.Text;

    public class SoccratesWriter
    {
        private StreamWriter writer;
        private readonly StringBuilder lineBuffer;
        private bool headerWritten;
        private readonly string filePath;
        private string splitName;
        private string reference;
        private string batchName;
        private DSASplitTypes splitType;
        private UserOptions userOptions;
    }
}
