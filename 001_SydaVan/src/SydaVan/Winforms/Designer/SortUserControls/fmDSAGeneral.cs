using System.ComponentModel;

using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls

{
    /// <summary>
    /// provides the general settings option for Royal Mail 
    /// Ltd. the FirstClass letter service managed by
    /// Whistl UK. This will be the only DSA to use this form.
    /// </summary>
    public partial class fmDSAGeneral: System.Windows.Forms.Form
    {
        private IContainer components;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        /// <summary>
        /// Public so callers can reach the embedded details control directly. The properties below
        /// just forward to it and keep no state of their own.
        /// </summary>
        public ucDSADetails ucDSADetails1;

        public fmDSAGeneral()
        {
            InitializeComponent();
        }

        public string JobReference
        {
            get { return ucDSADetails1.JobReference; }
            set { ucDSADetails1.JobReference = value; }
        }

        public bool Machinable
        {
            get { return ucDSADetails1.Machinable; }
            set { ucDSADetails1.Machinable = value; }
        }

        /// <summary>
        /// Turns the Machinable box on or off without changing whether it is ticked.
        /// </summary>
        public bool MachinableEnabled
        {
            get { return ucDSADetails1.MachinableEnabled; }
            set { ucDSADetails1.MachinableEnabled = value; }
        }
    }
}
