using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// Represents an item of the <see cref="BatchRefOrigin"/> enumeration
    /// and a textual description, such as, "Filename", and is used for binding the
    /// enumeration type to a comobo box control on the GUI.
    /// </summary>
    public class BatchReferenceItem
    {
        /// <summary>
        /// Pairs an enum value with display text so a combo box can show Description while
        /// returning BatchReferenceOrigin.
        /// </summary>
        private BatchRefOrigin batchReferenceOrigin;
        private string description;

        /// <summary>
        /// gets or sets the <see cref="BatchRefOrigin"/>, such as 'First Input Filename'
        /// used to derive the Batch Reference header in the JIC file.
        /// </summary>
        public BatchRefOrigin BatchReferenceOrigin
        {
            get { return batchReferenceOrigin; }
            set { batchReferenceOrigin = value; }
        }

        /// <summary>
        /// gets or sets the textual representation of the <see cref="BatchRefOrigin"/> enumeration
        /// to be displayed on the GUI.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
