/*
 * Lists the postal services a sort can target, numbered 0 to 10 across the Royal Mail and Access
 * regions. Each service has an Abbreviation and a Description for display. DPSRequired(true) marks
 * LowBarcode, Cheapest, LowMailmark, Access70CBC and Access70Mailmark.
 */
using System.ComponentModel;
using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.Services
{
    public enum Service
    {
        #region Royal Mail
        [Abbreviation("LowOCR")]
        [Description("Low (OCR)")]
        RoyalMailLowOCR = 0,
        [Abbreviation("LowManual")]
        [Description("Low (Manual)")]
        RoyalMailLowManual = 1,
        /// <summary>
        /// Browsable(false) hides LowBarcode, Cheapest and Access70CBC from property grids and
        /// designers, but they remain valid values.
        /// </summary>
        [Abbreviation("LowBarcode")]
        [Description("Low (Barcode)")]
        [DPSRequired(true)]
        [Browsable(false)]
        RoyalMailLowBarcode = 2,
        [Abbreviation("High")]
        [Description("High")]
        RoyalMailHigh = 3,
        [Abbreviation("Cheapest")]
        [Browsable(false)]
        [Description("Cheapest")]
        [DPSRequired(true)]
        RoyalMailCheapest = 4,
        [Abbreviation("LowMailmark")]
        [Description("Low (Mailmark)")]
        [DPSRequired(true)]
        RoyalMailLowMailmark = 5,
        #endregion
        #region Access
        [Abbreviation("70OCR")]
        [Description("OCR")]
        Access70OCR=6,
        [Abbreviation("70CBC")]
        [Browsable(false)]
        [Description("CBC")]
        [DPSRequired(true)]
        Access70CBC=7,
        [Abbreviation("1400")]
        [Description("1400")]
        Access1400=8,
        [Abbreviation("70")]
        [Description("70")]
        Access70=9,
        [Abbreviation("Access70Mailmark")]
        [Description("Low (Mailmark)")]
        [DPSRequired(true)]
        Access70Mailmark=10
        #endregion
    }
}
