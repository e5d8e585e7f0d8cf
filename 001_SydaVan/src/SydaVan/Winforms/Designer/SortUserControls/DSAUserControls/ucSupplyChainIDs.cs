/*
 * Holds a national supply chain ID and, for zonal carriers, a zonal one in two text boxes, and
 * checks them. The carrier decides whether the zonal box shows. SplitType installs the validators:
 * for PostDetailStyle a single check that runs at once, otherwise two checks attached to
 * btn2DbarcodeClicked that test length, suffix and a weighted check digit. The validators only set
 * two messages, read back through ValidationMessage. The button opens a picker over _scidlist, and
 * the Mailmark picked fills the boxes and raises ScidSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.UniversalSortEngine;
using SydaVan.Winforms.Designer.SortUserControls.DSAForms;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    public partial class ucSupplyChainIDs : UserControl
    {
        // for UKMail Bagging
        public List<Mailmark> _scidlist;

        public string CarrierString
        {
            get;
            set;
        }

        /// <summary>
        /// Results of the last validation run, empty when the check passed. ValidationMessage joins
        /// them, and trimming drops the separator when one is empty.
        /// </summary>
        private string validationMessage1;
        private string validationMessage2;

        private Carrier selectedCarrier;
        private USEDSAParams.DSASplitTypes splitType;
        private Mailmark mailmark;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNationalUCID;
        private DevComponents.DotNetBar.ButtonX btnZonalSCID;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.ButtonX btn2Dbarcode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtZonalUCID;
        
        public event EventHandler ScidSelected;

        public event EventHandler SCIDListUpdated;

        public event EventHandler btn2DbarcodeClicked;

        /// <summary>
        /// Setting it re-evaluates IsZonal and shows or hides the zonal box. The zonal validator
        /// only checks the box while it is visible.
        /// </summary>
        public Carrier carrier
        {
            get
            {
                return selectedCarrier;
            }
            set
            {
                selectedCarrier = value;
                this.txtZonalUCID.Visible = IsZonal;
            }
        }

        /// <summary>
        /// UK Mail and Citipost keep zonal supply chain IDs beside the national ones.
        /// </summary>
        private bool IsZonal => selectedCarrier == Carrier.UKMail || selectedCarrier == Carrier.Citipost;

        public SystemSettings SysSettings { get; set; }

        public List<InputDataFile> CurrentInputs { get; set; }

        /// <summary>
        /// What the last check of the typed IDs found wrong, one line each; empty when they are valid.
        /// </summary>
        public string ValidationMessage => (validationMessage1 + "\n" + validationMessage2).Trim();

        /// <summary>
        /// Indicates on user control whether the Zonal ID is shown
        /// </summary>
        public bool ZonalVisible
        {
            get
            {
                return this.txtZonalUCID.Visible;
            }
        }

        public bool NationalVisible
        {
            get
            {
                return this.txtNationalUCID.Visible;
            }
        }

        /// <summary>
        /// Write-only. Each set replaces the earlier validators rather than adding to them, because
        /// the events are assigned with = and not +=; any other subscribers on those events are
        /// dropped too.
        /// </summary>
        public USEDSAParams.DSASplitTypes SplitType
        {
            set
            {
                if (value == USEDSAParams.DSASplitTypes.PostDetailStyle)
                {
                    this.btnZonalSCID.Visible = false;
                    this.label1.Text = "Universal Consignment ID";

                    // Both messages are reset so that a message from the other mode does not
                    // remain. No zonal check is installed in this mode, so the second one stays
                    // empty.
                    this.validationMessage1 = "";
                    this.validationMessage2 = "";


                    EventHandler eh1 = delegate (object sender, EventArgs e)
                    {
                        // The failure message is set first and cleared only when the end is
                        // reached, so any exception caught below leaves a message in place.
                        validationMessage1 = "Invalid Universal Consignment ID!";

                        // With an empty box this message replaces the first one. The ChangeType
                        // below then throws on the empty string and is caught, so this message
                        // stands.
                        if ((txtNationalUCID.Text.Length < 1)) validationMessage1 = "Please fill in the Parent UCID";

                        try
                        {
                            // ChangeType parses with the current culture. Text that is not a whole
                            // number, overflows a long or equals zero leaves the failure message
                            // set.
                            if ((long)Convert.ChangeType(txtNationalUCID.Text, typeof(long)) == 0)
                                throw new System.Exception();

                            validationMessage1 = "";


                        }
                        catch (System.Exception)
                        {
                        }
                    };

                    // Replaces every handler on SCIDListUpdated with this validator and runs it
                    // once at once, so ValidationMessage matches the box as soon as SplitType is
                    // set.
                    SCIDListUpdated = new EventHandler(eh1);
                    SCIDListUpdated(this, new EventArgs());
                }
                else
                {
                    this.btnZonalSCID.Visible = true;
                    this.label1.Text = "SCID Number";

                    EventHandler eh1 = delegate (object sender, EventArgs e)
                    {
                        // National rules: numeric and non-zero, exactly 16 characters, ending in
                        // one of the two listed suffixes, with the character at index 12 equal to
                        // the weighted check digit of the first 12.
                        validationMessage1 = "Invalid SCID Number!";

                        // For an empty box this message stands, because the else branch with the
                        // parse and the clearing line is skipped.
                        if ((this.txtNationalUCID.Text.Length < 1)) validationMessage1 = "Please fill in the SCID13 (national) " + "\r" + "Field";

                        else
                        {
                            try
                            {
                                string temp = this.txtNationalUCID.Text;
                                if ((long)Convert.ChangeType(temp, typeof(long)) == 0)
                                    throw new Exception();
                                // The length is tested after the parse; any 16-digit value fits in
                                // a long, so this is what rejects shorter or longer numbers.
                                if (temp.Length != 16) throw new Exception();

                                int weight = Convert.ToInt32(temp.Substring(2, 1));

                                if ((temp.Substring((temp.Length - 3)) != "000") && (temp.Substring((temp.Length - 3)) != "080")) throw new Exception();

                                int calculated_check_digit;
                                int ucid_check_digit;
                                int checksum_multiplicand = 3;
                                int product;
                                int sum = 0;

                                // [ Steps 3 to 4 - Finding SumProduct ].
                                //====================================================================
                                for (int j = 0; j < 12; j++)
                                {

                                    // Multipliers cycle 3, 2, 1 over the first 12 digits: position
                                    // 0 is multiplied by 3, position 1 by 2, position 2 by 1,
                                    // position 3 by 3 again. The multiplier counts down and wraps
                                    // from 1 back to 3.
                                    product = Convert.ToInt32(temp.Substring(j, 1)) * checksum_multiplicand;

                                    sum += product;

                                    checksum_multiplicand--;
                                    if (checksum_multiplicand <= 0)
                                        checksum_multiplicand = 3;

                                }

                                //Cross check the supply chain check digit

                                // [ Step 5 - Find the weighted sum ].
                                //====================================================================

                                ucid_check_digit = Convert.ToInt32(temp.Substring(12, 1));
                                // The check digit is (10 - sum % 10) % 10; for example, a sum of
                                // 47 gives 3 and a sum of 50 gives 0. It is compared with the
                                // character at index 12, the one before the suffix.
                                calculated_check_digit = 10 - (sum % 10) == 10 ? 0 : 10 - (sum % 10);

                                // On a mismatch the user is asked. OK accepts the ID despite the
                                // digit and clears the message, while Cancel throws so the message
                                // stays. The question appears again each time the validator runs.
                                if (ucid_check_digit != calculated_check_digit)
                                {
                                    DialogResult dr = MessageBox.Show(string.Format("Supply Chain ID Check Digit is invalid." +
                                        "\r\n\r\nCheck Digit Should Be: {0}", calculated_check_digit), "Error",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                                    if (dr == DialogResult.Cancel)
                                    {
                                        throw new Exception();
                                    }
                                }
                                validationMessage1 = "";

                            }
                            catch (Exception)
                            {
                            }
                        }
                    };

                    // Zonal rules: skipped, with an empty message, while the zonal box is hidden.
                    // Otherwise the ID must be numeric and non-zero, exactly 19 characters, end in
                    // one of the three listed suffixes, and have at index 17 the check digit
                    // computed over the first 16 digits.
                    EventHandler eh2 = delegate (object sender, EventArgs e)
                    {
                        validationMessage2 = "";

                        if (this.txtZonalUCID.Visible == true)
                        {
                            validationMessage2 = "Invalid SCID 19 (Zonal)!";

                            if ((this.txtZonalUCID.Text.Length < 1)) validationMessage2 = "Please fill in the SCID19 (Zonal) " + "\r" + "Field";

                            else
                            {
                                try
                                {
                                    string temp = this.txtZonalUCID.Text;
                                    if ((long)Convert.ChangeType(temp, typeof(long)) == 0)
                                        throw new Exception();
                                    // A 19-digit value above long.MaxValue already fails the
                                    // ChangeType parse, so only 19-digit strings up to
                                    // 9223372036854775807 can pass.
                                    if (temp.Length != 19) throw new Exception();

                                    int productid = Convert.ToInt32(temp.Substring(2, 1));

                                    if ((temp.Substring((temp.Length - 3)) != "900") && (temp.Substring((temp.Length - 3)) != "800") && (temp.Substring((temp.Length - 3)) != "880")) throw new Exception();

                                    int calculated_check_digit;
                                    int ucid_check_digit;
                                    int checksum_multiplicand = 3;
                                    int product;
                                    int sum = 0;

                                    // [ Steps 3 to 4 - Finding SumProduct ].
                                    //====================================================================
                                    for (int j = 0; j < 16; j++)
                                    {

                                        // Same 3, 2, 1 cycle as the national check, run over 16
                                        // positions, so position 15 is multiplied by 3.
                                        product = Convert.ToInt32(temp.Substring(j, 1)) * checksum_multiplicand;

                                        sum += product;

                                        checksum_multiplicand--;
                                        if (checksum_multiplicand <= 0)
                                            checksum_multiplicand = 3;

                                    }

                                    //Cross check the supply chain check digit

                                    // [ Step 5 - Find the weighted sum ].
                                    //====================================================================

                                    ucid_check_digit = Convert.ToInt32(temp.Substring(17, 1));
                                    // For example, a sum of 58 gives 10 - 8 = 2, and a sum of 60
                                    // gives 0.
                                    calculated_check_digit = 10 - (sum % 10) == 10 ? 0 : 10 - (sum % 10);

                                    if (ucid_check_digit != calculated_check_digit)
                                    {
                                        DialogResult dr = MessageBox.Show(string.Format("Supply Chain ID Check Digit is invalid." +
                                            "\r\n\r\nCheck Digit Should Be: {0}", calculated_check_digit), "Error",
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                                        if (dr == DialogResult.Cancel)
                                        {
                                            throw new Exception();

                                        }
                                    }
                                    validationMessage2 = "";
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                    };
                    // The first assignment replaces earlier validators; both checks then run.
                    this.btn2DbarcodeClicked = new EventHandler(eh1);
                    this.btn2DbarcodeClicked += new EventHandler(eh2);
                }
            }
        }
        /// <summary>
        /// Setting it shows both IDs from the value, and null empties both boxes. Edits typed into
        /// the boxes are not written back to the stored object.
        /// </summary>
        public Mailmark Mailmark
        {
            get
            {
                return this.mailmark;
            }
            set
            {
                this.mailmark = value;
                this.txtNationalUCID.Text = value?.SupplyChainID;
                this.txtZonalUCID.Text = value?.ZonalSupplyChainID;
            }
        }

        /// <summary>
        /// Write-only alias of carrier, so it also shows or hides the zonal box.
        /// </summary>
        public Carrier Carrier
        {
            set
            {
                this.carrier = value;
            }
        }

        public string MailmarkIniPath
        {
            get;
            set;
        }

        /// <summary>
        /// Shows the first preloaded supply chain ID as the chosen one.
        /// </summary>
        private void SetToPreLoadedSCs0()
        {
            // A null or empty list does nothing, so the boxes keep what they show.
            if (this._scidlist != null && this._scidlist.Count > 0)
            {
                this.Mailmark = this._scidlist[0];
            }
        }

        /// <summary>
        /// Opens the list of the carrier's supply chain IDs (with their zonal IDs for zonal
        /// carriers) and shows the one picked.
        /// </summary>
        private void btnZonalSCID_Click(object sender, EventArgs e)
        {
            Mailmark picked = null;
            if (IsZonal)
            {
                // The dialog gets the shared list by reference. Its SCIDListUpdated is forwarded
                // as this control's event with this control as sender, and using disposes the
                // dialog once it closes.
                using (fmScidZonal form = new fmScidZonal(MailmarkIniPath, selectedCarrier) { SupplyChainIDlist = _scidlist })
                {
                    form.SCIDListUpdated += (s, a) => SCIDListUpdated?.Invoke(this, a);
                    if (form.ShowDialog(this) == DialogResult.OK) picked = form.Mailmark;
                }
            }
            else
            {
                using (fmScid form = new fmScid(MailmarkIniPath, selectedCarrier) { SupplyChainIDlist = _scidlist })
                {
                    form.SCIDListUpdated += (s, a) => SCIDListUpdated?.Invoke(this, a);
                    if (form.ShowDialog(this) == DialogResult.OK) picked = form.Mailmark;
                }
            }
            // Cancel, or OK with no pick, leaves the current IDs and raises nothing.
            if (picked == null) return;
            this.Mailmark = picked;
            ScidSelected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Setting the list also shows its first entry through SetToPreLoadedSCs0, replacing the
        /// Mailmark shown. To keep a particular one, set Mailmark after the list.
        /// </summary>
        public List<Mailmark> SupplyChainIDList
        {
            set
            {
                this._scidlist = value;
                this.SetToPreLoadedSCs0();
            }
            get
            {
                return this._scidlist;
            }
        }

    }
}
