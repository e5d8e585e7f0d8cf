/*
 * Wizard form whose public surface is a set of plain settable mailing choices: carrier, mail type,
 * level, sustainability, service, piece format, enclosure and addressed category. It also carries
 * carrier suppression flags, default options and future-table details. Four static strings hold
 * Mailtype member names, built once through MailtypeString. HasFutureTablePage is derived from
 * Provider on every read, so it follows whatever carrier is set at that moment. The current table
 * name can only be written, into a private field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using SydaVan.LL.Swift;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.Services;
using SydaVan.UniversalSortEngine;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public class frmMiniMailingWizard: Form
    {
        #region Data

        private int mailListIndex;
        private bool configurationsIncomplete;
        private SystemSettings SysSettings;
        private DefaultOptions defaultSettings;
        private bool initialisingTableChoices;
        private string tableChoiceDefault;
        private string thisTable;
        private fmTimedHint hintForm;

        // Property pages on this Wizard are named after the mailing type choice of the first item in each item collection:
        static readonly string fcs = MailtypeString(Mailtype.FirstClassStandard);
        /// <summary>
        /// Like fcs, each value is fixed during static initialisation in declaration order; for
        /// example, Mailtype.SecondClassLarge gives 'SecondClassLarge'.
        /// </summary>
        static readonly string fcl = MailtypeString(Mailtype.FirstClassLarge);
        static readonly string sds = MailtypeString(Mailtype.SecondClassStandard);
        static readonly string sdl = MailtypeString(Mailtype.SecondClassLarge);
        
        #endregion

        #region Controls

        private IContainer components;
        private Wizard wizard1;
        private WizardPage wizardPage1;
        private GroupPanel groupPanel1;
        private CheckBoxX checkBoxX1;
        private CheckBoxX checkBoxX2;
        private CheckBoxX checkBoxX3;
        private CheckBoxX checkBoxX4;
        private WizardPage wizardPage2;
        private GroupPanel groupPanel2;
        private CheckBoxX checkBoxX5;
        private CheckBoxX checkBoxX6;
        private CheckBoxX checkBoxX7;
        private WizardPage wizardPage3;
        private GroupPanel groupPanel3;
        private CheckBoxX checkBoxX8;
        private CheckBoxX checkBoxX9;
        private CheckBoxX checkBoxX10;
        private WizardPage wizardPage4;
        private GroupPanel groupPanel4;
        private CheckBoxX checkBoxX11;
        private WizardPage wizardPage5;
        private GroupPanel groupPanel5;
        private CheckBoxX checkBoxX12;
        private CheckBoxX checkBoxX13;
        private WizardPage wizardPage6;
        private GroupPanel groupPanel6;
        private CheckBoxX checkBoxX14;
        private CheckBoxX checkBoxX15;
        private CheckBoxX checkBoxX16;
        private WizardPage wizardPage7;
        private GroupPanel groupPanel7;
        private CheckBoxX checkBoxX17;
        private CheckBoxX checkBoxX18;
        private CheckBoxX checkBoxX19;
        private WizardPage wizardPage8;
        private Label label1;
        private Label label2;
        private Label label3;
        private GroupPanel groupPanel8;
        private GroupPanel groupPanel9;
        private LabelX labelX1;
        private GroupPanel groupPanel10;
        private LabelX labelX2;
        private WarningBox warningBox1;
        private GroupPanel groupPanel11;
        private LabelX labelX3;
        private GroupPanel groupPanel12;
        private CheckBoxX checkBoxX20;
        private CheckBoxX checkBoxX21;
        private CheckBoxX checkBoxX22;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        private LabelX labelX7;
        private GroupPanel groupPanel13;
        private LabelX labelX8;
        private LabelX labelX9;
        private GroupPanel groupPanel14;
        private LabelX labelX10;
        private GroupPanel groupPanel15;
        private LabelX labelX11;
        private LabelX labelX12;
        private LabelX labelX13;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private PanelEx panelEx3;
        private PanelEx panelEx4;
        private PanelEx panelEx5;
        private PanelEx panelEx6;
        private CheckBoxX checkBoxX23;
        private HelpProvider helpProvider1;
        private CheckBoxX checkBoxX24;
        private WizardPage wizardPage9;
        private GroupPanel groupPanel16;
        private CheckBoxX checkBoxX25;
        private CheckBoxX checkBoxX26;
        private CheckBoxX checkBoxX27;
        private CheckBoxX checkBoxX28;
        private CheckBoxX checkBoxX29;
        private CheckBoxX checkBoxX30;
        private WizardPage wizardPage10;
        private GroupPanel groupPanel17;
        private CheckBoxX checkBoxX31;
        private CheckBoxX checkBoxX32;
        private GroupPanel groupPanel18;
        private LabelX labelX14;
        private LabelX labelX15;
        private PanelEx panelEx7;
        private CheckBoxX checkBoxX33;
        private PanelEx panelEx8;
        private CheckBoxX checkBoxX34;
        private CheckBoxX checkBoxX35;

        #endregion

        #region Properties       
/// <summary>
/// if true, the paramater checking parameter adjustment notifications will be suppressed.  This
/// should be readlly useful for experimentation with the sort engine.
/// </summary>
        public bool SuppressParameterAdjustmentNotifications { get; set; }

        /// <summary>
        /// The suppression flags are auto-properties that stay false until a caller sets them.
        /// </summary>
        public bool SuppressTNT { get; set; }

        public bool SuppressUkMail { get; set; }

        public bool SuppressSecuredMail { get; set; }

        public bool SuppressCitipost { get; set; }

        public bool SuppressRoyalMail { get; set; }

        /// <summary>
        /// when a new job is loaded, the default options have been merged
        /// with the Almost-Default parameters file
        /// </summary>
        public DefaultOptions DefaultOptions
        {
            // Get and set go straight to the defaultSettings field, with no merging done here;
            // null is accepted.
            get { return defaultSettings; }
            set { defaultSettings = value; }
        }
        
        /// <summary>
        /// The choice properties below are auto-properties; until they are set, each holds its
        /// type's default value.
        /// </summary>
        public Carrier Provider { get; set; }

        public Mailtype MailingType { get; set; }

        public Level LevelNumber { get; set; }

        public SustainableMail Sustainability { get; set; }
        
        public Service ServiceSelected { get; set; }

        public PieceFormat ItemFormat { get; set; }

        public Enclosure TransportedIn { get; set; }

        public AddressedCategory AddressedCategory { get; set; }

        public string FutureTable { get; set; }
        
                /// <summary>
        /// gets true if the current DSA ( carrier ) choice is RoyalMail
        /// </summary>
        public bool HasFutureTablePage
        {
            get
            {
                // Compared afresh on each read, so the result changes as soon as Provider does;
                // any other Carrier value gives false.
                bool b = Provider == Carrier.RoyalMail ;
               return b;
            }
        }
        /// <summary>
        /// Stored as text; no date parsing happens here.
        /// </summary>
        public string FutureTableDate { get; set; }

        public string CurrentTable
        {
            // Write-only: the name goes into thisTable and cannot be read back through a property.
            set { thisTable = value; }
        }
        #endregion

        static string MailtypeString(Mailtype s)
        {
            // Passes the member's numeric value to Enum.GetName, which returns the name of the
            // member with that value; for example, FirstClassStandard gives 'FirstClassStandard',
            // and a value that is not a defined member gives null.
            return Enum.GetName(typeof(Mailtype), (int)s);
        }
    }
}
