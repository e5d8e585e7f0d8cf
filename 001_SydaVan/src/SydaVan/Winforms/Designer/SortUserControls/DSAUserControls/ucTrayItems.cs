/*
 * Takes the largest number of items and the largest depth a container may hold as typed text, and
 * reads them back as integers. ShowThickness hides or shows the depth box and re-anchors the item
 * box. ucBulkSort reads MaxContentItemsRequested to share the container weight among the items.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    /// <summary>
    /// ucTrayItems is an in-wizard User Controls that allows specification of item weight and thickness and is used to set maximum
    /// container values.
    /// </summary>
    public partial class ucTrayItems : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaxDepth;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaxContent;
        private Label lblMaxDepth;

        public ucTrayItems()
        {
            InitializeComponent();
        }

        public delegate void MaxItemsWeightChangedEvent();
        public event MaxItemsWeightChangedEvent MaxItemsWeightChanged;
        public delegate void MaxItemsThicknessChangedEvent();
        public event MaxItemsThicknessChangedEvent MaxItemsThicknessChanged;

        /// <summary>
        /// Plain stored values, independent of the text boxes and of the requested values read from
        /// them.
        /// </summary>
        private int maxItemsWeight;
        public int MaxItemsWeight
        {
            get
            {
                return this.maxItemsWeight;
            }
            set
            {
                this.maxItemsWeight = value;
            }
        }

        public int MaxItemsThicknessRequested
        {
            get
            {
                int requested;
                // Empty or non-numeric text, or a number outside the int range, reads as 0.
                return int.TryParse(this.txtMaxDepth.Text, out requested) ? requested : 0;
            }
            set
            {
                this.txtMaxDepth.Text = value.ToString();
            }
        }

        private int maxItemThickness2;
        public int MaxItemsThickness
        {
            get
            {
                return this.maxItemThickness2;
            }
            set
            {
                this.maxItemThickness2 = value;
            }
        }

        public bool ShowThickness{
            set
            {
                this.lblMaxDepth.Visible = value;
                this.txtMaxDepth.Visible = value;
                // With the depth box hidden, the item box drops its right anchor, so it no longer
                // stretches with the control's width.
                this.txtMaxContent.Anchor = value ? AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right : AnchorStyles.Left | AnchorStyles.Top;
            }
        }

        public int MaxContentItemsRequested
        {
            get
            {
                int requested;
                // Reads unparseable text as 0, which ucBulkSort treats as no item count and
                // answers with the whole container limit.
                return int.TryParse(this.txtMaxContent.Text, out requested) ? requested : 0;
            }
            set
            {
                this.txtMaxContent.Text = value.ToString();
            }
            
        }
    }
}
