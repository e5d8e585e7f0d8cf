using System;
using System.ComponentModel;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.LL.Swift.Options.Mailing;


namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// user interface to define the settings as to how the weight of the letter
    /// being despatched by Royal Mail or other Postal Organsiation is calcualted.
    /// Single precision, or to the nearest 10g or 20g or as a mixed weight. The
    /// Universal Sort Engine can be configured such that the Weight is calculated from
    /// the sum of the Enclosures within each item of mail, found in the
    /// JIC file.
    /// </summary>
    public partial class fmWeights: Form
    {
        #region Controls

        private IContainer components;
        private ucWeights ucWeights1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        #endregion

        #region Constructors

        public fmWeights()
        {
            InitializeComponent();

        }
        #endregion

        #region Properties

        public WeightStyle Style
        {
            get { return ucWeights1.Style; }
            set { ucWeights1.Style=value;}
        }

        /// <summary>
        /// Weight is an int, so weights are whole numbers only; how it is used depends on Style.
        /// </summary>
        public int Weight
        {
            get { return ucWeights1.Weight; }
            set { ucWeights1.Weight=value;}
        }

        /// <summary>
        /// Read as the fallback weight when Style is mixed.
        /// </summary>
        public int MixedWeightDefault
        {
            get { return ucWeights1.MixedWeightDefault; }
            set { ucWeights1.MixedWeightDefault=value;}
        }
        #endregion
    }
}
