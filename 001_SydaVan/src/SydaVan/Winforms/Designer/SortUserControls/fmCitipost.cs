/*
 * Presents Citipost settings in a form whose properties are thin pass-throughs to the embedded
 * ucCitipost control. Each get and set goes straight to that control, which reads or writes its
 * own boxes and date picker, so the form keeps no copy of any value.
 */
namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class fmCitipost : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// Every public property reads this field, so it must be assigned before any property is
        /// touched; while it is null each access throws NullReferenceException.
        /// </summary>
        private ucCitipost citipostOpts;

        public string WhistlNationalAccount { get => citipostOpts.WhistlNationalAccount; set => citipostOpts.WhistlNationalAccount = value; }
        public string WhistlZonalAccount { get => citipostOpts.WhistlZonalAccount; set => citipostOpts.WhistlZonalAccount = value; }
        public string ZonalUcid { get => citipostOpts.ZonalUcid; set => citipostOpts.ZonalUcid = value; }
        public string NationalUcid { get => citipostOpts.NationalUcid; set => citipostOpts.NationalUcid = value; }
        public string MailingHouse { get => citipostOpts.MailingHouse; set => citipostOpts.MailingHouse = value; }
        public string PrinterPort { get => citipostOpts.PrinterPort; set => citipostOpts.PrinterPort = value; }
        public string PrinterSoftware { get => citipostOpts.PrinterSoftware; set => citipostOpts.PrinterSoftware = value; }
        public int Xoffset { get => citipostOpts.Xoffset; set => citipostOpts.Xoffset = value; }
        /// <summary>
        /// The yyyyMMdd string passes through unchanged; parsing happens in the embedded control,
        /// so a malformed value throws from there.
        /// </summary>
        public string CollectionDate { get => citipostOpts.CollectionDate; set => citipostOpts.CollectionDate = value; }
    }
}
