/*
 * Mail piece format, numbered by position from Letter at 0 to Parcel at 5. Browsable(false) hides
 * CatalogueLetter, A3Packet, Packet and Parcel from property grids, leaving only Letter and
 * LargeLetter visible. Packet and Parcel share the description "Parcel", so that text alone does
 * not identify a member.
 */
using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum PieceFormat
    {
        [Abbreviation("L")]
        Letter,
        [Abbreviation("LL")]
        [System.ComponentModel.Description("Large Letter")]
        LargeLetter,
        [Abbreviation("LC")]        // N.B. hidden for D0014 7/10/16
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Letter_Catalogue")]
        CatalogueLetter,
        [System.ComponentModel.Browsable(false)]
        [Abbreviation("A3")]
        [System.ComponentModel.Description("A3 Parcel")]
        A3Packet,
        [System.ComponentModel.Browsable(false)]
        [Abbreviation("Pkt")]
        [System.ComponentModel.Description("Parcel")]
        Packet,
        [System.ComponentModel.Browsable(false)]
        [Abbreviation("PARCEL")]
        [System.ComponentModel.Description("Parcel")]
        Parcel
    }
}
