/*
 * Lets the user choose fixed or variable item thickness and enter a fixed thickness capped by the
 * limit for the piece format. The two radio buttons hold the style, and the fixed value lives in
 * the double input. PieceFormat copies one of the two format limits into the input's maximum and
 * refills the box from ItemThickness at that moment. So the limits, and ItemThickness if the box
 * should start from it, must be set before PieceFormat.
 */
using System.ComponentModel;
using System.Windows.Forms;

using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    /// <summary>
    /// A control used to specify the physical item dimensions within a mailing wizard.
    /// </summary>
    public partial class ucItemThickness : UserControl
    {
        /// <summary>
        /// Copied into the input's maximum by PieceFormat. Until they are set they are 0, so a
        /// format chosen too early clamps the box to 0.
        /// </summary>
        private double maxThicknessLetter;
        private double maxThicknessLargeLetter;
        private System.ComponentModel.IContainer components;
        private DevComponents.Editors.DoubleInput dblThickness;
        private RadioButton rbVariable;
        private RadioButton rbFixed;

        public ucItemThickness()
        {
            InitializeComponent();
        }

        public delegate void ThicknessChangedEvent();
        public event ThicknessChangedEvent ThicknessChanged;

        private bool allowMixedThickness;
        /// <summary>
        /// Setting true checks the variable button. Setting false only unchecks it and does not
        /// check the fixed button.
        /// </summary>
        public bool AllowMixedThickness
        {
            get
            {
                return this.allowMixedThickness;
            }
            set
            {
                this.allowMixedThickness = value;
                this.rbVariable.Checked = value;
            }
        }

        private double itemThickness;
        /// <summary>
        /// The branch depends on the buttons' current state, so set Style first. In the mixed case
        /// the value is stored but not shown in the box.
        /// </summary>
        public double ItemThickness
        {
            get
            {
                return this.itemThickness;
            }
            set
            {
                this.itemThickness = value;
                if (this.Style == ThicknessStyle.Mixed)
                {
                    this.rbVariable.Checked = true;
                }
                else
                {
                    this.rbFixed.Checked = true;
                    this.dblThickness.Value = value;
                }
            }
        }

        /// <summary>
        /// Returns the box as the user left it, not ItemThickness; 0 stands for mixed thickness.
        /// </summary>
        public double MaxThickness
        {
            get
            {
                if (this.Style == ThicknessStyle.Mixed)
                    return 0;
                else
                    return this.dblThickness.Value;
            }
        }

        private double itemThicknessUnrounded;
        public double ItemThicknessUnrounded
        {
            get
            {
                return this.itemThicknessUnrounded;
            }
            set
            {
                this.itemThicknessUnrounded = value;
            }
        }

        public PieceFormat PieceFormat {
            set {
                // Formats other than the two listed keep the previous maximum, but
                // DefaultThickness still runs for every format.
                switch(value)
                {
                    case PieceFormat.Letter:
                        this.dblThickness.MaxValue = this.maxThicknessLetter;
                        break;
                    case PieceFormat.LargeLetter:
                        this.dblThickness.MaxValue = this.maxThicknessLargeLetter;
                        break;
                }
                this.DefaultThickness();
            }
        }
        /// <summary>
        /// Puts the item's thickness in the box, held to the limit of the chosen format.
        /// </summary>
        private void DefaultThickness()
        {
            // With ItemThickness 6.5 and a limit of 5 the box shows 5, while ItemThickness itself
            // stays 6.5.
            this.dblThickness.Value = System.Math.Min(this.itemThickness, this.dblThickness.MaxValue);
        }

        public double MaxThicknessLetter
        {
            set
            {
                this.maxThicknessLetter = value;
            }
        }
        public double MaxThicknessLargeLetter
        {
            set
            {
                this.maxThicknessLargeLetter = value;
            }
        }
        public ThicknessStyle Style
        {
            get
            {
                return this.rbVariable.Checked ? ThicknessStyle.Mixed : ThicknessStyle.Fixed;
            }
            set
            {
                // Both buttons are set explicitly rather than relying on radio grouping, so
                // exactly one is checked afterwards.
                this.rbVariable.Checked = value == ThicknessStyle.Mixed;
                this.rbFixed.Checked = value != ThicknessStyle.Mixed;
            }
        }
    }
}
