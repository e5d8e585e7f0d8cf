/*
 * Dialog that forwards account, cell, poster, date and delivery settings to one embedded options
 * control and keeps no values itself, so each property read returns what that control currently
 * shows.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.Winforms.Designer.SortUserControls.DSAUserControls;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// provides the general settings option for Royal Mail 
    /// Ltd. the FirstClass letter service managed by
    /// Whistl UK. This will be the only DSA to use this form.
    /// </summary>
    public partial class fmRoyalMail: Form
    {
        private IContainer components;
        /// <summary>
        /// The embedded control that holds every value this dialog exposes.
        /// </summary>
        private ucRoyalMailOptions ucRoyalMailOptions1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        public fmRoyalMail()
        {
            // Builds the embedded control that every property below relies on.
            InitializeComponent();
        }

        public string AccountNumber
        {
            get { return ucRoyalMailOptions1.AccountNumber; }
            set { ucRoyalMailOptions1.AccountNumber=value;}
        }

        public string AccountName
        {
            get { return ucRoyalMailOptions1.AccountName; }
            set { ucRoyalMailOptions1.AccountName = value; }
        }

        public string CellRef
        {
            get { return ucRoyalMailOptions1.CellRef; }
            set { ucRoyalMailOptions1.CellRef=value;}
        }
        public string PosterName
        {
            get { return ucRoyalMailOptions1.PosterName; }
            set { ucRoyalMailOptions1.PosterName=value;}
        }

        public string PosterAddress
        {
            get { return ucRoyalMailOptions1.PosterAddress; }
            set { ucRoyalMailOptions1.PosterAddress = value; }
        }

        /// <summary>
        /// Forwards to the control's PosterPostCode, whose casing differs from this property's
        /// name.
        /// </summary>
        public string PosterPostcode
        {
            get { return ucRoyalMailOptions1.PosterPostCode; }
            set { ucRoyalMailOptions1.PosterPostCode=value;}
        }

        /// <summary>
        /// DateTime values pass through unchanged, with no checks in this form.
        /// </summary>
        public DateTime PostingDate
        {
            get { return ucRoyalMailOptions1.PostingDate; }
            set { ucRoyalMailOptions1.PostingDate=value;}
        }

        public DateTime CDdate
        {
            get { return ucRoyalMailOptions1.CDdate; }
            set { ucRoyalMailOptions1.CDdate=value;}
        }

        /// <summary>
        /// Plain flag forwarded both ways without conversion.
        /// </summary>
        public bool DeferredDelivery
        {
            get { return ucRoyalMailOptions1.DeferredDelivery; }
            set { ucRoyalMailOptions1.DeferredDelivery=value;}
        }

        public string Special
        {
            get { return ucRoyalMailOptions1.Special; }
            set { ucRoyalMailOptions1.Special=value;}
        }
    }
}
