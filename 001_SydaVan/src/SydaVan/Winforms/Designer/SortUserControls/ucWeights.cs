/*
 * Maps a weight style and two integer weights to controls: Style is read from and written to two
 * check boxes, while Weight and MixedWeightDefault read and write their integer inputs.
 */
using SydaVan.LL.Swift.Options.Mailing;
using System;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucWeights : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.Editors.IntegerInput intWeight;
        private DevComponents.DotNetBar.Controls.CheckBoxX RBSingleWeight;
        private DevComponents.DotNetBar.Controls.CheckBoxX RBMixed;
        private DevComponents.Editors.IntegerInput intMixedWeightDefault;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;

        public WeightStyle Style
        {
            get
            {
                // Single is tested first, so if both boxes are checked the style reads Single;
                // neither checked gives None.
                if (RBSingleWeight.Checked)
                    return WeightStyle.Single;

                if (RBMixed.Checked)
                    return WeightStyle.Mixed;

                return WeightStyle.None;
            }
            set
            {
                // Only checks the chosen box and leaves the other as it is; None or any other
                // value throws instead of clearing both.
                switch (value)
                {
                    case WeightStyle.Single:
                        RBSingleWeight.Checked = true;
                        break;
                    case WeightStyle.Mixed:
                        RBMixed.Checked = true;
                        break;
                    default:
                        throw new Exception("Attempt to set value of unnsupported Weight Style.");
                }
            }
        }

        public int Weight
        {
            get { return (int)intWeight.Value; }
            set { intWeight.Value = value; }
        }

        public int MixedWeightDefault
        {
            get { return (int)intMixedWeightDefault.Value; }
            set { intMixedWeightDefault.Value = value; }
        }
    }
}
