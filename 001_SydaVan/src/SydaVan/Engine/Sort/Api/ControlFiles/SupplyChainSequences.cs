using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SydaVan.LL.Utils;

namespace SydaVan.Engine.Sort.Api.ControlFiles
{
    /// <summary>
    /// Class to hold read/and write routines for the Mailmark Supply Chain IDs BP1 type segment control file
    /// </summary>
    public class SupplyChainSequences
    {
        /// <summary>
        /// Represents the control header marker within the output file
        /// </summary>
        public const string ControlHeader = "[Mailmark Supply Chain IDs]";

        /// <summary>
        /// Enum denoting the status of the control file
        /// </summary>
        public enum SupplyChainSequenceStatus
        {
            /// <summary>
            /// The file is closed.
            /// <para>Always the case when loading this object</para>
            /// </summary>
            Close = 0,
            /// <summary>
            /// The file is open for write
            /// </summary>
            Open,
            /// <summary>
            /// The output file is already locked by another process.
            /// </summary>
            FileInUse
        }

        #region Private Members

        /// <summary>
        /// The status field is separate from the Status auto-property, so the two can disagree
        /// unless something keeps them in step.
        /// </summary>
        private SupplyChainSequenceStatus status;
        /// <summary>
        /// Held readonly, so the stream can only be assigned in a constructor and lives for the
        /// whole object.
        /// </summary>
        private readonly FileStream fileStream;
        /// <summary>
        /// The writer is also readonly and is meant to wrap the stream above; it should be flushed
        /// before the stream is disposed.
        /// </summary>
        private readonly StreamWriter fileWriter;
        /// <summary>
        /// Backing list for Chains; Chains is an auto-property, so reads of it never see this
        /// field.
        /// </summary>
        private List<SupplyChainSequence> chains;

        #endregion

        #region Properties

        /// <summary>
        /// The status of the file.  Default = "Close".
        /// <para>Always the case when loading this object.  Only "open" for write to the list.</para>
        /// </summary>
        public SupplyChainSequenceStatus Status { get; set; } = SupplyChainSequenceStatus.Close;

        /// <summary>
        /// The filestream of the codelistfile
        /// </summary>
        private FileStream CodeListStream { get; }

        /// <summary>
        /// The filewriter of the codelistfile
        /// </summary>
        private StreamWriter CodeListWriter { get; }

        /// <summary>
        /// List of the Chains and their (converted) codes as loaded from file
        /// </summary>
        public List<SupplyChainSequence> Chains { get; private set; }

        #endregion

    }
}
