using System.ComponentModel;
using System.Windows.Forms;

using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    /// <summary>
    /// <para>ucWeight is a user control that forms part of the Mailing Wizard DSA.  
    /// It is used to specify the per-item weight - it is used to specify and also gather the item weight for 
    /// all DSAs and mail providers.</para>
    /// </summary>
    public partial class ucWeight : UserControl
    {
        private int mixedItemWeight;
        private int fixedItemWeight;
        private System.ComponentModel.IContainer components;
        private RadioButton rbFixed;
        private RadioButton rbAllowMixed;
        private DevComponents.Editors.IntegerInput intWeight;

        public ucWeight()
        {
            InitializeComponent();
        }

        public delegate void FixedChangedEvent();
        public event FixedChangedEvent FixedChanged;

        public delegate void WeightChangedEvent();
        public event WeightChangedEvent WeightChanged;

        public int ItemWeight
        {
            get
            {
                // Reading this property has a side effect: it sets FixedWeight to match the radio
                // state before returning the weight for that mode.
                if (this.rbAllowMixed.Checked)
                {
                    this.FixedWeight = false;
                    return this.mixedItemWeight;
                }
                else
                {
                    this.FixedWeight = true;
                    return this.fixedItemWeight;
                }
            }
            set
            {
                // The value is read back from the input after assignment, so the stored weight is
                // whatever the input accepted.
                this.intWeight.Value = value;
                if (this.rbAllowMixed.Checked)
                    this.mixedItemWeight = this.intWeight.Value;
                else
                    this.fixedItemWeight = this.intWeight.Value;
            }
        }
       
        /// <summary>
        /// fixed or mixed options are not available on all applications
        /// </summary>
        public bool FixedWeight
        {
            get
            {
                return this.rbFixed.Checked;
            }
            set
            {
                this.rbFixed.Checked = value;
            }
        }
        public int DefaultFixedWeight
        {
            get;
            set;
        }

        public int DefaultMixedWeight
        {
            get;
            set;
        }

        /// <summary>
        /// The setter ignores its value.
        /// </summary>
        public int MinWeight
        {
            set
            {
            }
        }

        public int MaxWeight
        {

            // The setter ignores its value.
            set
            {
            }
        }
        private bool allowMixedWeight;
       
        /// <summary>
        /// fixed or mixed options are not available on all applications
        /// </summary>
        public bool AllowMixedWeight
        {
            get
            {
                // This returns the radio state, not the allowMixedWeight field, which the setter
                // writes but nothing here reads.
                return this.rbAllowMixed.Checked;
            }
            set
            {
                this.allowMixedWeight = value;
            }
        }
        public WeightStyle Style
        {
            get
            {
                // The style follows rbFixed only; if rbFixed is unchecked the style is Mixed.
                return this.FixedWeight ? WeightStyle.Fixed : WeightStyle.Mixed;
            }
        }

    }
}
