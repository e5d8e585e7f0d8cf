using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.Services;
using SydaVan.Winforms.Designer.SortUserControls.DSAForms;
using SydaVan.Winforms.Designer.SortUserControls.GeneralForms;


using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    public partial class ucBulkSort : UserControl
    {
        private List<Mailmark> scidList;
        private Mailmark mailmark;
        private bool pamApproved;
        private bool allowMailmark;
        private const string Standard86WaySort = "Standard 86 way-sort";
        private const string WaySort48 = "48 way-sort";
        private const string ContainerIdPlaceholder = "(CONTAINER ID)";
        private const string SwiftSortName = "SwiftSort";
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
        private readonly fmDSAGeneral dsaGeneralForm;
        private readonly fmTNT tntForm;
        private readonly SydaVan.Winforms.Designer.SortUserControls.DSAForms.fmSecuredMail securedMailForm;
        private readonly fmUKMail ukMailForm;
        private readonly fmCitipost citipostForm;
        private fmRoyalMail royalMailForm;
        private fmMailingBits mailingBitsForm;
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

        public ucBulkSort()
        {
            InitializeComponent();
        }

        public delegate void CarrierChangedEvent(Carrier newCarrier, Mailtype mailtype, PieceFormat format, Service service);

        public event CarrierChangedEvent CarrierChanged;

        /// <summary>
        /// Each member has an explicit number, so reordering the members does not change their
        /// values.
        /// </summary>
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
        /// This is write-only; the stored mailmark can only be read inside this control.
        /// </summary>
        public Mailmark Mailmark
        {
            set
            {
                // used when users have loaded a job file and mailmarks exist.
                this.mailmark = value;
            }
        }

        /// <summary>
        /// This is read-only from outside; only this control decides the approval.
        /// </summary>
        public bool PamApproved
        {
            get
            {
                // used by main form to check if the container mailmark data can be written to the DSA
                return pamApproved;
            }
        }

        public bool AllowMailmark
        {
            set
            {
                allowMailmark = value;
            }
        }

        public UserOptions UserOptions
        {
            get
            {
                return this.userOptions;
            }
            set
            {
                // A null value clears only userOptions; sysSettings, defaultOptions and the two
                // tray totals keep whatever they held before.
                if (value == null)
                {
                    this.userOptions = null; return;
                }

                // In design mode the value is dropped, so userOptions keeps its previous value and
                // nothing below runs inside the designer.
                if (this.DesignMode) return; // To avoid designer errors

                this.userOptions = value;
                // Only the first entry of Systems is used, and the setter expects at least one
                // entry to exist; an empty Systems list throws here.
                this.sysSettings = this.userOptions.Systems[0];

                this.defaultOptions = this.userOptions.Defaults;
                // The tray totals are copied once, when the options are assigned. Later edits to
                // Defaults do not reach them until UserOptions is set again.
                this.ch5total = this.defaultOptions.Checks5.TrayTotal;
                this.ch2total = this.defaultOptions.Checks2.TrayTotal;

                // This must stay after the fields above are filled, so the feature set is built
                // from the new settings.
                ChangeFeatureSet(); // Added to dynamically changes the features for SS302
            }
        }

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

        #region "Enclosure"

        /// <summary>
        /// Both change handlers derive the cap the same way, so a change to either the tray items
        /// or the content weight re-derives the item weight limit.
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
