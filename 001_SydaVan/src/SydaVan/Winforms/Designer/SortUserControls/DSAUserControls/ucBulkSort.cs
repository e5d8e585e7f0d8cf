/*
 * Shows the job's delivery settings as a tree of headings, each tied to a reusable editing dialog,
 * and writes accepted edits back into the user options. Setting UserOptions caches the system
 * settings, the defaults and two tray totals, then builds the tree through ChangeFeatureSet. A
 * heading click runs LoadForm, shows the dialog modally and, on OK, runs SaveForm, rebuilds the
 * tree and, for a carrier dialog, raises CarrierChanged. Carrier settings come from the job's DSA
 * when it has that carrier's type, else from the defaults, else from a new object. The enclosure
 * handlers cap the piece weight at the container limit divided by the item count.
 */
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.Services;
using SydaVan.Winforms.Designer.SortUserControls.DSAForms;
using SydaVan.Winforms.Designer.SortUserControls.GeneralForms;


using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;


namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    public partial class ucBulkSort : UserControl
    {
        /// <summary>
        /// Passed to the mailmark dialog as its SupplyChainIDList each time that dialog is loaded.
        /// </summary>
        private List<Mailmark> scidList;
        /// <summary>
        /// Mailmark handed in from a loaded job. JobMailmark prefers it over the one found for the
        /// DSA, and SaveForm stores a new one here only when the options hold neither a DSA nor
        /// RoyalMail parameters.
        /// </summary>
        private Mailmark mailmark;
        /// <summary>
        /// Copied from the options on every ChangeFeatureSet call, so PamApproved reports the value
        /// as of the last rebuild.
        /// </summary>
        private bool pamApproved;
        /// <summary>
        /// Read only in ChangeFeatureSet, where it decides whether the mailmark heading is added.
        /// </summary>
        private bool allowMailmark;
        private const string Standard86WaySort = "Standard 86 way-sort";
        private const string WaySort48 = "48 way-sort";
        private const string ContainerIdPlaceholder = "(CONTAINER ID)";
        private const string SwiftSortName = "SwiftSort";
        /// <summary>
        /// Tray totals copied from the defaults' Checks5 and Checks2 each time a non-null
        /// UserOptions is set outside design mode.
        /// </summary>
        private int ch5total;
        private int ch2total;
        private bool stateFlag1;
        private bool stateFlag2;
        private frmMiniMailingWizard miniMailingWizard;
        private bool stateFlag3;
        private bool stateFlag4;
        private bool stateFlag5;
        private bool stateFlag6;
        private bool stateFlag7;
        private bool stateFlag8;
        private bool stateFlag9;
        private Rules rules;
        private SystemSettings sysSettings;
        private UserOptions userOptions;
        private DefaultOptions defaultOptions;
        private string textValue;
        /// <summary>
        /// Dialogs created once in the constructor and reused on every click. Each one is stored as
        /// the Tag of its heading node, and LoadForm and SaveForm choose the branch to run by
        /// comparing the clicked form with these fields by reference.
        /// </summary>
        private readonly fmDSAGeneral dsaGeneralForm;
        private readonly fmTNT tntForm;
        private readonly SydaVan.Winforms.Designer.SortUserControls.DSAForms.fmSecuredMail securedMailForm;
        private readonly fmUKMail ukMailForm;
        private readonly fmCitipost citipostForm;
        private fmRoyalMail royalMailForm;
        private fmMailingBits mailingBitsForm;
        private fmWeights weightsForm;
        private fmMailingHouse mailingHouseForm;
        private fmMailmarkOptions mailmarkForm;
        private const string TreeHint = "The DSA settings can be change via this tree control or click a heading eg 'DSA General' to open a form.";
        private const string NoRoyalMailSettings = "No DSA settings for Royal Mail";
        private fmTimedHint timedHint;
        private string latestLiveMailsortRepository;
        private string futureMailsortRepository;
        private List<InputDataFile> inputDataFiles;
        private TwoDBarcode twoDBarcode;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput1;
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.ColumnHeader advColumnHeader1;
        private DevComponents.AdvTree.ColumnHeader advColumnHeader2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx3;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Cell cell1;
        private DevComponents.AdvTree.Node node3;
        private DevComponents.AdvTree.Cell cell2;
        private DevComponents.AdvTree.Node node4;
        private DevComponents.AdvTree.Cell cell3;
        private DevComponents.AdvTree.Node node5;
        private DevComponents.AdvTree.Cell cell4;
        private DevComponents.AdvTree.Node node6;
        private DevComponents.AdvTree.Cell cell5;
        private DevComponents.AdvTree.Node node7;
        private DevComponents.AdvTree.Node node8;
        private DevComponents.AdvTree.Cell cell6;
        private DevComponents.AdvTree.Node node9;
        private DevComponents.AdvTree.Node node10;
        private DevComponents.AdvTree.Cell cell7;
        private DevComponents.AdvTree.Node node11;
        private DevComponents.AdvTree.Cell cell8;
        private DevComponents.AdvTree.Node node12;
        private DevComponents.AdvTree.Node node13;
        private DevComponents.AdvTree.Cell cell9;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node node14;
        private DevComponents.AdvTree.Node node15;
        private DevComponents.AdvTree.Cell cell10;
        private DevComponents.AdvTree.Node node16;
        private DevComponents.AdvTree.Cell cell11;
        private DevComponents.AdvTree.Node node17;
        private DevComponents.AdvTree.Cell cell12;
        private DevComponents.AdvTree.Node node18;
        private DevComponents.AdvTree.Cell cell13;
        private DevComponents.AdvTree.Node node19;
        private DevComponents.AdvTree.Cell cell14;
        private DevComponents.AdvTree.Node node20;
        private DevComponents.AdvTree.Cell cell15;
        private DevComponents.AdvTree.Node node21;
        private DevComponents.AdvTree.Cell cell16;
        private DevComponents.AdvTree.Node node22;
        private DevComponents.AdvTree.Cell cell17;
        private DevComponents.AdvTree.Node node23;
        private DevComponents.AdvTree.Cell cell18;
        private DevComponents.AdvTree.Node node24;
        private DevComponents.AdvTree.Cell cell19;
        private DevComponents.AdvTree.Node node25;
        private DevComponents.AdvTree.Cell cell20;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.AdvTree.Node node26;
        private DevComponents.AdvTree.Cell cell21;
        private DevComponents.AdvTree.Node node27;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.AdvTree.Cell cell22;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx8;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput4;
        private DevComponents.AdvTree.Node node28;
        private DevComponents.AdvTree.Cell cell23;
        private DevComponents.AdvTree.Node node29;
        private DevComponents.AdvTree.Node node30;
        private DevComponents.AdvTree.Cell cell24;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.AdvTree.Node node31;
        private DevComponents.AdvTree.Cell cell25;
        private DevComponents.AdvTree.Node node32;
        private DevComponents.AdvTree.Cell cell26;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX6;
        private DevComponents.AdvTree.Node node33;
        private DevComponents.AdvTree.Node node34;
        private DevComponents.AdvTree.Cell cell27;
        private DevComponents.AdvTree.Node node35;
        private DevComponents.AdvTree.Node node36;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx9;
        private DevComponents.AdvTree.Node node37;
        private DevComponents.AdvTree.Node node38;
        private DevComponents.AdvTree.Cell cell28;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx10;
        private DevComponents.AdvTree.Cell cell29;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx11;
        private DevComponents.AdvTree.Cell cell30;
        private DevComponents.AdvTree.Node node39;
        private DevComponents.AdvTree.Cell cell31;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx13;
        private DevComponents.AdvTree.Node node40;
        private DevComponents.AdvTree.Cell cell32;
        private DevComponents.AdvTree.Node node41;
        private DevComponents.AdvTree.Cell cell33;
        private DevComponents.AdvTree.Node node42;
        private DevComponents.AdvTree.Cell cell34;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput6;
        private DevComponents.AdvTree.Node node43;
        private DevComponents.AdvTree.Cell cell35;
        private DevComponents.AdvTree.Node node44;
        private DevComponents.AdvTree.Cell cell36;
        private System.Windows.Forms.CheckBox checkBox1;
        private DevComponents.AdvTree.Node node45;
        private DevComponents.AdvTree.Cell cell37;
        private DevComponents.AdvTree.Node node46;
        private DevComponents.AdvTree.Cell cell38;
        private DevComponents.AdvTree.Node node47;
        private DevComponents.AdvTree.Cell cell39;
        private DevComponents.AdvTree.Node node48;
        private DevComponents.AdvTree.Cell cell40;
        private DevComponents.AdvTree.Node node49;
        private DevComponents.AdvTree.Node node50;
        private DevComponents.AdvTree.Node node51;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput7;
        private DevComponents.AdvTree.Node node52;
        private DevComponents.AdvTree.Node node53;
        private DevComponents.AdvTree.Node node54;
        private DevComponents.AdvTree.Node node55;
        private DevComponents.AdvTree.Node node56;
        private DevComponents.AdvTree.Cell cell41;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX8;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX9;
        private DevComponents.AdvTree.Cell cell42;
        private DevComponents.AdvTree.Node node57;
        private DevComponents.AdvTree.Node node58;
        private DevComponents.AdvTree.Cell cell43;
        private DevComponents.AdvTree.Cell cell44;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX10;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX11;
        private DevComponents.AdvTree.Node node59;
        private DevComponents.AdvTree.Cell cell45;
        private DevComponents.AdvTree.Cell cell46;
        private DevComponents.AdvTree.Cell cell47;
        private DevComponents.AdvTree.Cell cell48;
        private DevComponents.AdvTree.Cell cell49;
        private DevComponents.AdvTree.Cell cell50;
        private DevComponents.AdvTree.Cell cell51;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX12;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX13;
        private DevComponents.AdvTree.Cell cell52;
        private DevComponents.AdvTree.Cell cell53;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX14;
        private DevComponents.AdvTree.Cell cell54;
        private DevComponents.AdvTree.Cell cell55;
        private DevComponents.AdvTree.Cell cell56;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX15;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.AdvTree.AdvTree advTree2;
        private DevComponents.AdvTree.ColumnHeader advColumnHeader3;
        private DevComponents.AdvTree.ColumnHeader advColumnHeader4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX16;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX17;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx14;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx15;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX18;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX19;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx16;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx17;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx18;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.AdvTree.Node node60;
        private DevComponents.AdvTree.Node node61;
        private DevComponents.AdvTree.Cell cell57;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.AdvTree.Node node62;
        private DevComponents.AdvTree.Cell cell58;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.AdvTree.Node node63;
        private DevComponents.AdvTree.Node node64;
        private DevComponents.AdvTree.Cell cell59;
        private DevComponents.AdvTree.Node node65;
        private DevComponents.AdvTree.Cell cell60;
        private DevComponents.AdvTree.Node node66;
        private DevComponents.AdvTree.Cell cell61;
        private DevComponents.AdvTree.Node node67;
        private DevComponents.AdvTree.Node node68;
        private DevComponents.AdvTree.Cell cell62;
        private DevComponents.AdvTree.Node node69;
        private DevComponents.AdvTree.Cell cell63;
        private DevComponents.AdvTree.Node node70;
        private DevComponents.AdvTree.Cell cell64;
        private DevComponents.AdvTree.Node node71;
        private DevComponents.AdvTree.Cell cell65;
        private DevComponents.AdvTree.Node node72;
        private DevComponents.AdvTree.Cell cell66;
        private DevComponents.AdvTree.Node node73;
        private DevComponents.AdvTree.Cell cell67;
        private DevComponents.AdvTree.Node node74;
        private DevComponents.AdvTree.Node node75;
        private DevComponents.AdvTree.Cell cell68;
        private DevComponents.AdvTree.Node node76;
        private DevComponents.AdvTree.Cell cell69;
        private DevComponents.AdvTree.Node node77;
        private DevComponents.AdvTree.Cell cell70;
        private DevComponents.AdvTree.Node node78;
        private DevComponents.AdvTree.Cell cell71;
        private DevComponents.AdvTree.Node node79;
        private DevComponents.AdvTree.Cell cell72;
        private DevComponents.AdvTree.Node node80;
        private DevComponents.AdvTree.Cell cell73;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.AdvTree.Cell cell74;
        private DevComponents.AdvTree.Cell cell75;
        private DevComponents.AdvTree.Cell cell76;
        private DevComponents.AdvTree.Cell cell77;
        private DevComponents.DotNetBar.ElementStyle elementStyle7;
        private DevComponents.DotNetBar.ElementStyle elementStyle8;
        private DevComponents.DotNetBar.ElementStyle elementStyle9;
        private DevComponents.AdvTree.Node node81;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx19;
        private DevComponents.AdvTree.Node node82;
        private DevComponents.AdvTree.Cell cell78;
        private DevComponents.Editors.IntegerInput integerInput1;
        private DevComponents.AdvTree.Cell cell79;
        public DevComponents.DotNetBar.Controls.ListViewEx lvWizardSettings;
        private DevComponents.AdvTree.Cell cell80;
        private DevComponents.AdvTree.Node node83;
        private DevComponents.AdvTree.Cell cell81;
        private DevComponents.AdvTree.Node node84;
        private DevComponents.AdvTree.Cell cell82;
        /// <summary>
        /// Its MaxWeight is recalculated from ucTrayItems1 and ucContentWeight1 by the enclosure
        /// handlers at the end of the class.
        /// </summary>
        private ucWeight nudWeight;
        private ucTrayItems ucTrayItems1;
        private ucContentWeight ucContentWeight1;
        private ucSupplyChainIDs ucSupplyChainIDs1;
        private ucReturnPostcode ucReturnPostcode1;
        private ucOnePostUcid ucOnePostUcid1;
        private DevComponents.AdvTree.Cell cell83;
        private DevComponents.AdvTree.Node node85;
        private DevComponents.AdvTree.Cell cell84;
        private ucTrayDepth ucTrayDepth1;
        public ucItemThickness ucItemThickness1;

        /// <summary>
        /// InitializeComponent builds the designer controls first. The dialogs are created next so
        /// that ChangeFeatureSet, which runs when UserOptions is set, can attach them to headings.
        /// </summary>
        public ucBulkSort()
        {
            InitializeComponent();
            this.dsaGeneralForm = new fmDSAGeneral();
            this.tntForm = new fmTNT();
            this.securedMailForm = new fmSecuredMail();
            this.ukMailForm = new fmUKMail();
            this.citipostForm = new fmCitipost();
            this.royalMailForm = new fmRoyalMail();
            this.mailingBitsForm = new fmMailingBits();
            this.weightsForm = new fmWeights();
            this.mailingHouseForm = new fmMailingHouse();
            this.mailmarkForm = new fmMailmarkOptions();
        }

        /// <summary>
        /// Raised by advTree1_NodeClick after a carrier dialog is accepted. The mailing type,
        /// format and service come from CommonRoyalMail after the save, and each falls back to its
        /// enum's default when that object or its Discounts is null.
        /// </summary>
        public delegate void CarrierChangedEvent(Carrier newCarrier, Mailtype mailtype, PieceFormat format, Service service);

        public event CarrierChangedEvent CarrierChanged;

        public enum wizardItem
        {
            ItemFormat = 0,
            MailingProvider = 1,
            Mailingtype = 2,
            Sustainability = 3,
            Level = 4,
            Service = 5,
            AddressedCategory = 6,
            Enclosure = 7,
            Future = 8,
        }

        /// <summary>
        /// Write-only. The tree is not rebuilt here, so set it before UserOptions if the mailmark
        /// heading should show this value from the start.
        /// </summary>
        public Mailmark Mailmark
        {
            set
            {
                // used when users have loaded a job file and mailmarks exist.
                this.mailmark = value;
            }
        }

        public bool PamApproved
        {
            get
            {
                // used by main form to check if the container mailmark data can be written to the DSA
                return pamApproved;
            }
        }

        /// <summary>
        /// Changing it takes effect only at the next rebuild, which happens when UserOptions is set
        /// or a dialog is accepted, so set it before UserOptions.
        /// </summary>
        public bool AllowMailmark
        {
            set
            {
                allowMailmark = value;
            }
        }

        /// <summary>
        /// Setting a non-null value outside design mode needs Systems to hold at least one entry
        /// and Defaults with non-null Checks5 and Checks2, or the setter throws. It also replaces
        /// any value set earlier through DefaultOptions with UserOptions.Defaults.
        /// </summary>
        public UserOptions UserOptions
        {
            get
            {
                return this.userOptions;
            }
            set
            {
                // Null clears only userOptions. The cached system settings, defaults, totals and
                // tree keep their previous contents.
                if (value == null)
                {
                    this.userOptions = null; return;
                }

                if (this.DesignMode) return; // To avoid designer errors

                this.userOptions = value;
                // Only the first system entry is used; it is later handed to the mailmark dialog.
                this.sysSettings = this.userOptions.Systems[0];

                this.defaultOptions = this.userOptions.Defaults;
                this.ch5total = this.defaultOptions.Checks5.TrayTotal;
                this.ch2total = this.defaultOptions.Checks2.TrayTotal;

                ChangeFeatureSet(); // Added to dynamically changes the features for SS302
            }
        }

        /// <summary>
        /// Supplies the fallback carrier objects used by the Whistl, UkMail, SecuredMail and
        /// Citipost properties. Setting it does not rebuild the tree, and a later UserOptions set
        /// overwrites it.
        /// </summary>
        public DefaultOptions DefaultOptions
        {
            get
            {
                return this.defaultOptions;
            }
            set
            {
                if (value == null)
                {
                    this.defaultOptions = null; return;
                }

                if (this.DesignMode) return; // To avoid designer errors

                this.defaultOptions = value;
            }
        }

        private UKMailRejectTariff RejectTariff
        {
            get;
            set;
        }

        public string LatestLiveMailsortRepository
        {
            get
            {
                return this.latestLiveMailsortRepository;
            }
            set
            {
                this.latestLiveMailsortRepository = value;
            }
        }

        public string FutureMailsortRepository
        {
            get
            {
                return this.futureMailsortRepository;
            }
            set
            {
                this.futureMailsortRepository = value;
            }
        }

        /// <summary>
        /// The Mailmark INI file whose supply chain IDs the Mailmark form offers.
        /// </summary>
        public string MailmarkIniPath { get; set; }

        #region "Tree"

        /// <summary>
        /// These properties need userOptions to be non-null. A fresh object is created on every
        /// read in the fallback case, so SaveForm edits the one it read and keeps it by assigning
        /// it to userOptions.Dsa. When the defaults' object is returned, SaveForm edits it in place
        /// before making it the job's DSA.
        /// </summary>
        private TNT Whistl => this.userOptions.Dsa as TNT ?? this.defaultOptions?.Whistl ?? new TNT();
        private UKMail UkMail => this.userOptions.Dsa as UKMail ?? this.defaultOptions?.UkMail ?? new UKMail();
        private SecuredMail SecuredMail => this.userOptions.Dsa as SecuredMail ?? this.defaultOptions?.SecuredMail ?? new SecuredMail();
        private Citipost Citipost => this.userOptions.Dsa as Citipost ?? this.defaultOptions?.Citipost ?? new Citipost();
        /// <summary>
        /// Null when the options hold no RoyalMail parameters; otherwise whatever getCarrierForDSA
        /// returns for the current DSA. The mailing, weights and mailing house headings, and so
        /// their dialogs, exist only when this was non-null at the last rebuild.
        /// </summary>
        private RoyalMail CommonRoyalMail => this.userOptions.RoyalMail?.getCarrierForDSA(this.userOptions.Dsa);
        /// <summary>
        /// The job's Mailmark settings: those handed in with a loaded job, else those for the job's DSA.
        /// </summary>
        private Mailmark JobMailmark => this.mailmark ?? this.userOptions.RoyalMail?.getMailmarkForDSA(this.userOptions.Dsa);

        /// <summary>
        /// Builds the settings tree from the options: a heading for each form, with the values
        /// that form edits under it.
        /// </summary>
        private void ChangeFeatureSet()
        {
            // Refreshed here so that PamApproved follows the options after each rebuild.
            this.pamApproved = this.userOptions.PamApproved;
            // Clearing first makes every call a full rebuild from the options. Any selection is
            // lost, and every heading comes back expanded.
            this.advTree1.Nodes.Clear();
            DSA dsa = this.userOptions.Dsa;
            // dsa may be null here. The null-conditional reads then pass null values, which
            // AddHeading shows as empty strings.
            AddHeading("DSA General", this.dsaGeneralForm, "Job reference", dsa?.MailingReference, "Machinable", dsa?.Machinable);
            RoyalMailParameters rm = this.userOptions.RoyalMail;
            // Without RoyalMail parameters a placeholder heading with a null Tag is added instead,
            // and clicking it does nothing.
            if (rm == null)
                AddHeading(NoRoyalMailSettings, null);
            else
                AddHeading("Royal Mail", this.royalMailForm, "Account", rm.Account?.AccountNumber, "Cell reference", rm.CellReference, "Posting date", rm.PostingDate.ToShortDateString());
            RoyalMail common = CommonRoyalMail;
            // The three headings that edit the shared object are left out entirely when
            // CommonRoyalMail is null.
            if (common != null)
            {
                AddHeading("Mailing", this.mailingBitsForm, "Daily volume", common.DailyMailVolume, "Postal area", common.PostalArea, "JIC reference", common.JicRef);
                // A missing Weight is shown through a default object that is not stored. SaveForm
                // creates and stores one when the weights dialog is accepted.
                Weight weight = common.Weight ?? new Weight();
                AddHeading("Weights", this.weightsForm, "Style", weight.Style, "Weight", weight.WeightForFixed, "Mixed default", weight.DefaultMixedWeight);
                AddHeading("Mailing house", this.mailingHouseForm, "Mailing reference", common.MailingReference, "Directory", common.MailHouseDirectory, "Future table", common.UseFutureTable);
            }
            // The mailmark heading is added only when AllowMailmark was true; its values may all
            // be empty when no mailmark exists yet.
            if (this.allowMailmark)
            {
                Mailmark mm = JobMailmark;
                AddHeading("Mailmark", this.mailmarkForm, "Owner", mm?.Owner, "Supply chain ID", mm?.SupplyChainID, "Campaign", mm?.CampaignName);
            }
            // The four carrier headings are always added, because their properties fall back to
            // the defaults or to a new object. Their order in the tree follows the order of these
            // calls.
            TNT tnt = Whistl;
            AddHeading("Whistl", this.tntForm, "Account", tnt.Account, "Mailing house", tnt.MailingHouse, "Collection date", tnt.CollectionDate.ToShortDateString(), "Zonal", tnt.Zonal);
            UKMail ukMail = UkMail;
            AddHeading("UK Mail", this.ukMailForm, "Account", ukMail.Account, "Reject tariff", ukMail.RejectTariff, "Collection date", ukMail.CollectionDate.ToShortDateString(), "Zonal", ukMail.Zonal);
            SecuredMail securedMail = SecuredMail;
            AddHeading("Secured Mail", this.securedMailForm, "Collection date", securedMail.CollectionDate.ToShortDateString(), "Zonal", securedMail.Zonal);
            Citipost citipost = Citipost;
            AddHeading("Citipost", this.citipostForm, "National account", citipost.WhistlNationalAccount, "Zonal account", citipost.WhistlZonalAccount, "Mailing house", citipost.MailingHouse);
        }

        /// <summary>
        /// Adds a heading that opens form when clicked; rows holds pairs of caption and value.
        /// </summary>
        private void AddHeading(string text, Form form, params object[] rows)
        {
            // Only headings carry a dialog in Tag; the value rows below them get none.
            DevComponents.AdvTree.Node heading = new DevComponents.AdvTree.Node(text) { Tag = form };
            // Reads rows two at a time, caption then value, so rows needs an even length; with an
            // odd count rows[i + 1] goes past the end and throws. For example, ("Account", 12,
            // "Zonal", true) gives the two rows "Account: 12" and "Zonal: True".
            for (int i = 0; i < rows.Length; i += 2)
            {
                // Convert.ToString turns a null value into an empty string and formats numbers
                // with the current culture.
                string value = Convert.ToString(rows[i + 1]);
                DevComponents.AdvTree.Node row = new DevComponents.AdvTree.Node(rows[i] + ": " + value);
                // The value is also added as a separate cell beside the combined caption text.
                row.Cells.Add(new DevComponents.AdvTree.Cell(value));
                heading.Nodes.Add(row);
            }
            this.advTree1.Nodes.Add(heading);
            // Expanded after it is added, so every heading shows its rows after a rebuild.
            heading.Expand();
        }

        /// <summary>
        /// A click on a heading opens its form with the current values; OK writes the edited
        /// values back, and for a carrier's form makes that carrier the job's one.
        /// </summary>
        private void advTree1_NodeClick(object sender, DevComponents.AdvTree.NodeEventArgs e)
        {
            // Value rows and the placeholder heading have no dialog in Tag, so clicks on them stop
            // here. So do clicks made before any options are set.
            Form form = e.Node.Tag as Form;
            if (form == null || this.userOptions == null) return;
            // The dialogs are reused, so LoadForm must run before ShowDialog; otherwise a dialog
            // would show the values from its last opening.
            LoadForm(form);
            // Any result other than OK leaves the options and the tree untouched.
            if (form.ShowDialog(this) != DialogResult.OK) return;
            // SaveForm may replace userOptions.Dsa, so anything read from the options after this
            // line sees the newly chosen carrier.
            Carrier? carrier = SaveForm(form);
            // The rebuild runs before the event, so handlers see a tree and PamApproved that match
            // the saved options.
            ChangeFeatureSet();
            if (carrier.HasValue)
            {
                // Read again after the save because CommonRoyalMail depends on the DSA that
                // SaveForm may just have switched.
                RoyalMail common = CommonRoyalMail;
                CarrierChanged?.Invoke(carrier.Value, common?.Discounts?.MailingType ?? default(Mailtype), common?.PieceFormat ?? default(PieceFormat), common?.Service ?? default(Service));
            }
        }

        /// <summary>
        /// The carrier dialogs exchange collection dates as strings of a four-digit year, two-digit
        /// month and two-digit day, with no separators.
        /// </summary>
        private static string ToDate(DateTime date) => date.ToString("yyyyMMdd");
        /// <summary>
        /// ParseExact with the invariant culture accepts only that exact pattern; an empty or
        /// otherwise different string throws FormatException, which SaveForm does not catch.
        /// </summary>
        private static DateTime FromDate(string date) => DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture);

        /// <summary>
        /// Fills whichever dialog is about to open from the current options. Each branch reads
        /// through the same properties that SaveForm writes through, and a form matching no field
        /// is left as it is.
        /// </summary>
        private void LoadForm(Form form)
        {
            if (form == this.dsaGeneralForm)
            {
                // A job with no DSA is shown through a blank one that is not stored; SaveForm
                // creates and stores one on OK.
                DSA dsa = this.userOptions.Dsa ?? new DSA();
                this.dsaGeneralForm.JobReference = dsa.MailingReference;
                this.dsaGeneralForm.Machinable = dsa.Machinable;
            }
            else if (form == this.royalMailForm)
            {
                // rm is used without a null check; this dialog hangs only under the heading built
                // when RoyalMail was non-null.
                RoyalMailParameters rm = this.userOptions.RoyalMail;
                // A missing account is shown as an empty account number.
                this.royalMailForm.AccountNumber = rm.Account?.AccountNumber ?? "";
                this.royalMailForm.AccountName = rm.Account?.AccountName;
                this.royalMailForm.CellRef = rm.CellReference;
                this.royalMailForm.PosterName = rm.Poster?.PosterName;
                this.royalMailForm.PosterAddress = rm.Poster?.PosterAddress;
                this.royalMailForm.PosterPostcode = rm.Poster?.PosterPostcode;
                this.royalMailForm.PostingDate = rm.PostingDate;
                this.royalMailForm.CDdate = rm.CDdate;
                this.royalMailForm.DeferredDelivery = rm.DeferredDelivery;
                // The Special enum goes to the dialog as its name; SaveForm parses it back.
                this.royalMailForm.Special = rm.Special.ToString();
            }
            else if (form == this.mailingBitsForm)
            {
                // As with the other two shared headings, this dialog is reachable only while
                // CommonRoyalMail was non-null at the last rebuild.
                RoyalMail common = CommonRoyalMail;
                this.mailingBitsForm.TryAlternativeSorts = common.TryAlternativeSorts;
                this.mailingBitsForm.PostalArea = common.PostalArea;
                this.mailingBitsForm.DailyMailingVolume = common.DailyMailVolume;
                this.mailingBitsForm.MinimumSelectionSize = common.MinimumSelectionSize;
                this.mailingBitsForm.DropBlankAddresses = common.DropBlankAddresses;
                this.mailingBitsForm.MailCellDescription = common.MailCellDescription;
                this.mailingBitsForm.JicReference = common.JicRef;
                this.mailingBitsForm.JicOptOut = common.JicOptoutAdmail;
                this.mailingBitsForm.NewTitle = common.NewTitle;
            }
            else if (form == this.weightsForm)
            {
                // A missing Weight is shown through a blank one that is not stored.
                Weight weight = CommonRoyalMail.Weight ?? new Weight();
                this.weightsForm.Style = weight.Style;
                this.weightsForm.Weight = weight.WeightForFixed;
                this.weightsForm.MixedWeightDefault = weight.DefaultMixedWeight;
            }
            else if (form == this.mailingHouseForm)
            {
                RoyalMail common = CommonRoyalMail;
                this.mailingHouseForm.MailingReference = common.MailingReference;
                this.mailingHouseForm.MailingHouseDirectory = common.MailHouseDirectory;
                this.mailingHouseForm.MailOnOrAfter = common.UseFutureTable;
            }
            else if (form == this.mailmarkForm)
            {
                // With no mailmark found anywhere, the dialog is filled from a blank one that is
                // not stored; SaveForm stores a new one on OK.
                Mailmark mm = JobMailmark ?? new Mailmark();
                this.mailmarkForm.MailmarkOwner = mm.Owner;
                this.mailmarkForm.Payer = mm.Payer;
                this.mailmarkForm.Agent = mm.Agent;
                this.mailmarkForm.ReturnPostcode = mm.ReturnPostcode;
                this.mailmarkForm.TwoDbarcode = mm.TwoD_Extra;
                this.mailmarkForm.Campaign = mm.CampaignName;
                this.mailmarkForm.Department = mm.Department;
                this.mailmarkForm.Originator = mm.OriginatorField;
                this.mailmarkForm.CustomerRef = mm.CustomerRef;
                this.mailmarkForm.Spare4 = mm.Spare4;
                this.mailmarkForm.Spare6 = mm.Spare6;
                this.mailmarkForm.Spare10 = mm.Spare10;
                this.mailmarkForm.BatchReferenceOrigin = mm.BatchReferenceOrigin;
                this.mailmarkForm.BatchReferenceFreeText = mm.BatchReferenceFreeText;
                // The dialog also receives context: the carrier, the first system settings, the
                // inputs, the INI path and the supply chain ID list. The mailmark itself is then
                // passed as the current supply chain IDs.
                this.mailmarkForm.Carrier = this.userOptions.MailProvider;
                this.mailmarkForm.SysSettings = this.sysSettings;
                this.mailmarkForm.Inputs = this.userOptions.Inputs;
                this.mailmarkForm.MailmarkIniPath = MailmarkIniPath;
                this.mailmarkForm.SupplyChainIDList = this.scidList;
                this.mailmarkForm.SupplyChainIDs = mm;
            }
            else if (form == this.tntForm)
            {
                TNT tnt = Whistl;
                // The service enum goes to the dialog as its name; SaveForm keeps the old service
                // if that name cannot be parsed back.
                this.tntForm.Service = tnt.WhistlService.ToString();
                this.tntForm.Account = tnt.Account;
                this.tntForm.MailingHouse = tnt.MailingHouse;
                this.tntForm.CollectionDepot = tnt.CollectionDepot;
                this.tntForm.PurchaseOrder = tnt.PO;
                this.tntForm.Zonal = tnt.Zonal;
                this.tntForm.FileNamingConvention = tnt.UseWhistlFileNamingConvention;
                // Dates go to the carrier dialogs through ToDate and come back through FromDate.
                this.tntForm.CollectionDate = ToDate(tnt.CollectionDate);
            }
            else if (form == this.ukMailForm)
            {
                UKMail ukMail = UkMail;
                this.ukMailForm.Account = ukMail.Account;
                this.ukMailForm.RejectTariff = ukMail.RejectTariff;
                this.ukMailForm.CollectionDate = ToDate(ukMail.CollectionDate);
                this.ukMailForm.Zonal = ukMail.Zonal;
                this.ukMailForm.SplitType = ukMail.SplitType;
            }
            else if (form == this.securedMailForm)
            {
                SecuredMail securedMail = SecuredMail;
                this.securedMailForm.Zonal = securedMail.Zonal;
                this.securedMailForm.CollectionDate = ToDate(securedMail.CollectionDate);
            }
            else if (form == this.citipostForm)
            {
                Citipost citipost = Citipost;
                this.citipostForm.WhistlNationalAccount = citipost.WhistlNationalAccount;
                this.citipostForm.WhistlZonalAccount = citipost.WhistlZonalAccount;
                this.citipostForm.NationalUcid = citipost.UcidNational;
                this.citipostForm.ZonalUcid = citipost.UcidZonal;
                this.citipostForm.MailingHouse = citipost.MailingHouse;
                this.citipostForm.PrinterPort = citipost.PrinterPort;
                this.citipostForm.PrinterSoftware = citipost.PrinterSoftware;
                this.citipostForm.Xoffset = citipost.Xoffset;
                this.citipostForm.CollectionDate = ToDate(citipost.CollectionDate);
            }
        }

        /// <summary>
        /// Writes the form's values back into the options; returns the carrier whose form it is.
        /// </summary>
        private Carrier? SaveForm(Form form)
        {
            // Dialogs that are not carrier dialogs return null, so the click handler raises no
            // CarrierChanged for them.
            if (form == this.dsaGeneralForm)
            {
                // A job with no DSA gets a new one stored in the options, so the edits are kept.
                DSA dsa = this.userOptions.Dsa ?? (this.userOptions.Dsa = new DSA());
                dsa.MailingReference = this.dsaGeneralForm.JobReference;
                dsa.Machinable = this.dsaGeneralForm.Machinable;
                return null;
            }
            if (form == this.mailingBitsForm)
            {
                RoyalMail common = CommonRoyalMail;
                common.TryAlternativeSorts = this.mailingBitsForm.TryAlternativeSorts;
                common.PostalArea = this.mailingBitsForm.PostalArea;
                common.DailyMailVolume = this.mailingBitsForm.DailyMailingVolume;
                common.MinimumSelectionSize = this.mailingBitsForm.MinimumSelectionSize;
                common.DropBlankAddresses = this.mailingBitsForm.DropBlankAddresses;
                common.MailCellDescription = this.mailingBitsForm.MailCellDescription;
                common.JicRef = this.mailingBitsForm.JicReference;
                common.JicOptoutAdmail = this.mailingBitsForm.JicOptOut;
                common.NewTitle = this.mailingBitsForm.NewTitle;
                common.SelectionRange = this.mailingBitsForm.SelectionRange;
                return null;
            }
            if (form == this.weightsForm)
            {
                RoyalMail common = CommonRoyalMail;
                // A missing Weight is created and stored on the shared object before it is filled.
                Weight weight = common.Weight ?? (common.Weight = new Weight());
                weight.Style = this.weightsForm.Style;
                weight.WeightForFixed = this.weightsForm.Weight;
                weight.DefaultMixedWeight = this.weightsForm.MixedWeightDefault;
                return null;
            }
            if (form == this.mailingHouseForm)
            {
                RoyalMail common = CommonRoyalMail;
                common.MailingReference = this.mailingHouseForm.MailingReference;
                common.MailHouseDirectory = this.mailingHouseForm.MailingHouseDirectory;
                common.UseFutureTable = this.mailingHouseForm.MailOnOrAfter;
                return null;
            }
            if (form == this.mailmarkForm)
            {
                // Looked up through JobMailmark, so a mailmark set through the Mailmark property
                // is the one edited when present.
                Mailmark mm = JobMailmark;
                if (mm == null)
                {
                    // A new Mailmark goes where JobMailmark looks for it.
                    mm = new Mailmark();
                    // Only the first holder that exists receives the new mailmark: the DSA, else
                    // the RoyalMail parameters, else this control's own field.
                    if (this.userOptions.Dsa != null) this.userOptions.Dsa.Mailmark = mm;
                    else if (this.userOptions.RoyalMail != null) this.userOptions.RoyalMail.Mailmark = mm;
                    else this.mailmark = mm;
                }
                mm.Owner = this.mailmarkForm.MailmarkOwner;
                mm.Payer = this.mailmarkForm.Payer;
                mm.Agent = this.mailmarkForm.Agent;
                mm.ReturnPostcode = this.mailmarkForm.ReturnPostcode;
                mm.TwoD_Extra = this.mailmarkForm.TwoDbarcode;
                mm.CampaignName = this.mailmarkForm.Campaign;
                mm.Department = this.mailmarkForm.Department;
                mm.OriginatorField = this.mailmarkForm.Originator;
                mm.CustomerRef = this.mailmarkForm.CustomerRef;
                mm.Spare4 = this.mailmarkForm.Spare4;
                mm.Spare6 = this.mailmarkForm.Spare6;
                mm.Spare10 = this.mailmarkForm.Spare10;
                mm.BatchReferenceOrigin = this.mailmarkForm.BatchReferenceOrigin;
                mm.BatchReferenceFreeText = this.mailmarkForm.BatchReferenceFreeText;
                // When the dialog holds no supply chain IDs, both IDs are set to null rather than
                // kept.
                mm.SupplyChainID = this.mailmarkForm.SupplyChainIDs?.SupplyChainID;
                mm.ZonalSupplyChainID = this.mailmarkForm.SupplyChainIDs?.ZonalSupplyChainID;
                return null;
            }
            if (form == this.royalMailForm)
            {
                RoyalMailParameters rm = this.userOptions.RoyalMail;
                // Account and Poster are replaced with new objects rather than edited, so other
                // values held by the previous objects are not carried over.
                rm.Account = new RoyalMailAccount { AccountNumber = this.royalMailForm.AccountNumber, AccountName = this.royalMailForm.AccountName };
                rm.CellReference = this.royalMailForm.CellRef;
                rm.Poster = new RoyalMailPoster { PosterName = this.royalMailForm.PosterName, PosterAddress = this.royalMailForm.PosterAddress, PosterPostcode = this.royalMailForm.PosterPostcode };
                rm.PostingDate = this.royalMailForm.PostingDate;
                rm.CDdate = this.royalMailForm.CDdate;
                rm.DeferredDelivery = this.royalMailForm.DeferredDelivery;
                Special special;
                // If the dialog's text does not parse as a Special name, the previous value stays.
                if (Enum.TryParse(this.royalMailForm.Special, out special)) rm.Special = special;
                // Choosing this carrier changes MailProvider but leaves userOptions.Dsa as it was,
                // unlike the four carrier dialogs below.
                this.userOptions.MailProvider = Carrier.RoyalMail;
                return Carrier.RoyalMail;
            }
            // Only the four carrier dialogs remain here. Any dialog not matched so far reaches the
            // final else, which reads the citipost dialog.
            DSA chosen;
            Carrier carrier;
            if (form == this.tntForm)
            {
                TNT tnt = Whistl;
                TntService service;
                // An unparseable service name leaves the previous service in place.
                if (Enum.TryParse(this.tntForm.Service, out service)) tnt.WhistlService = service;
                tnt.Account = this.tntForm.Account;
                tnt.MailingHouse = this.tntForm.MailingHouse;
                tnt.CollectionDepot = this.tntForm.CollectionDepot;
                tnt.PO = this.tntForm.PurchaseOrder;
                tnt.Zonal = this.tntForm.Zonal;
                tnt.UseWhistlFileNamingConvention = this.tntForm.FileNamingConvention;
                // FromDate runs after the other fields are written. A malformed date therefore
                // throws with the carrier object already partly updated and userOptions.Dsa not
                // yet switched.
                tnt.CollectionDate = FromDate(this.tntForm.CollectionDate);
                chosen = tnt;
                carrier = Carrier.Whistl;
            }
            else if (form == this.ukMailForm)
            {
                UKMail ukMail = UkMail;
                ukMail.Account = this.ukMailForm.Account;
                ukMail.RejectTariff = this.ukMailForm.RejectTariff;
                ukMail.CollectionDate = FromDate(this.ukMailForm.CollectionDate);
                ukMail.Zonal = this.ukMailForm.Zonal;
                ukMail.SplitType = this.ukMailForm.SplitType;
                chosen = ukMail;
                carrier = Carrier.UKMail;
            }
            else if (form == this.securedMailForm)
            {
                SecuredMail securedMail = SecuredMail;
                securedMail.Zonal = this.securedMailForm.Zonal;
                securedMail.CollectionDate = FromDate(this.securedMailForm.CollectionDate);
                chosen = securedMail;
                carrier = Carrier.SecuredMail;
            }
            else
            {
                Citipost citipost = Citipost;
                citipost.WhistlNationalAccount = this.citipostForm.WhistlNationalAccount;
                citipost.WhistlZonalAccount = this.citipostForm.WhistlZonalAccount;
                citipost.UcidNational = this.citipostForm.NationalUcid;
                citipost.UcidZonal = this.citipostForm.ZonalUcid;
                citipost.MailingHouse = this.citipostForm.MailingHouse;
                citipost.PrinterPort = this.citipostForm.PrinterPort;
                citipost.PrinterSoftware = this.citipostForm.PrinterSoftware;
                citipost.Xoffset = this.citipostForm.Xoffset;
                citipost.CollectionDate = FromDate(this.citipostForm.CollectionDate);
                chosen = citipost;
                carrier = Carrier.Citipost;
            }
            // Accepting a carrier dialog makes that carrier's object the job's DSA, replacing a
            // DSA of another carrier type. That replaced carrier's heading then falls back to the
            // defaults or to a new object.
            this.userOptions.Dsa = chosen;
            this.userOptions.MailProvider = carrier;
            return carrier;
        }

        #endregion

        #region "Enclosure"

        /// <summary>
        /// The heaviest piece that fits: the container's weight limit shared by the items it holds.
        /// </summary>
        private int CalculateMaxPieceWeight()
        {
            // ucTrayItems reads an empty or non-numeric item count as 0.
            int items = this.ucTrayItems1.MaxContentItemsRequested;
            int weight = this.ucContentWeight1.SelectedMaxContainerWeight;
            // Integer division rounds down: a limit of 10000 shared by 3 items gives 3333. With
            // zero or a negative count the whole container limit is used, which also avoids
            // dividing by zero.
            return items > 0 ? weight / items : weight;
        }


        /// <summary>
        /// Recomputes from both controls' current values, so the result is the same whichever of
        /// them changed.
        /// </summary>
        private void ucTrayItems1_MaxItemsWeightChanged()
        {
            this.nudWeight.MaxWeight = this.CalculateMaxPieceWeight();
        }
        private void ucContentWeight_MaxWeightChanged()
        {
            this.nudWeight.MaxWeight = this.CalculateMaxPieceWeight();
        }

        #endregion


    }
}
