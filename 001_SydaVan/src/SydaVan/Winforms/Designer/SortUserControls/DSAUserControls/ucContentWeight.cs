/*
 * Holds the container weight for the enclosure step: an integer input for the chosen maximum, plus
 * system limits per container kind that the caller sets. SelectedMaxContainerWeight reads and
 * writes the input box, and ucBulkSort divides it by the item count to cap the piece weight.
 * MaxContainerWeight instead picks the system limit that matches Enclosure.
 */
using DevComponents.Editors;

using System.ComponentModel;
using System.Windows.Forms;

using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.GeneralSettings;


namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    public partial class ucContentWeight : UserControl
    {
        private System.ComponentModel.IContainer components;
        private IntegerInput intMaxWeight;

        public ucContentWeight()
        {
            InitializeComponent();
        }
        
        public delegate void MaxWeightChangedEvent();
        public event MaxWeightChangedEvent MaxWeightChanged;

        /// <summary>
        /// Read only by MaxContainerWeight; setting it does not change the input box.
        /// </summary>
        private Enclosure enclosure;
        public Enclosure Enclosure {
            get
            {
                return this.enclosure;
            }
            set
            {
                this.enclosure = value;
            }
        }
        /// <summary>
        /// Plain stored limits set by the caller; none of them is copied into the input box by this
        /// control.
        /// </summary>
        private int sysSettingsMaxweightTray;
        public int SysSettingsMaxweightTray
        {
            get
            {
                return this.sysSettingsMaxweightTray;
            }
            set
            {
                this.sysSettingsMaxweightTray = value;
            }
        }
        private int sysSettingsMaxweightBag;

        public int SysSettingsMaxweightBag
        {
            get
            {
                return this.sysSettingsMaxweightBag;
            }
            set
            {
                this.sysSettingsMaxweightBag = value;
            }
        }

        private int sysSettingsMaxweightBundle;

        public int SysSettingsMaxweightBundle
        {
            get
            {
                return this.sysSettingsMaxweightBundle;
            }
            set
            {
                this.sysSettingsMaxweightBundle = value;
            }
        }

        private int sysSettingsMaxweightAlps;

        public int SysSettingsMaxweightAlps
        {
            get
            {
                return this.sysSettingsMaxweightAlps;

            }
            set
            {
                this.sysSettingsMaxweightAlps = value;
            }
        }

        /// <summary>
        /// For maximum weight restriction purposes (rejects, supply-chain checks).
        /// </summary>
        public int SelectedMaxContainerWeight
        {
            get
            { return this.intMaxWeight.Value; }
            set
            { this.intMaxWeight.Value = value; }
        }

        /// <summary>
        /// To be used by the maximum weight
        /// restriction purposes (rejects, supply-chain checks).
        /// </summary>
        public int MaxContainerWeight
        {
            // The getter and setter work on different values. Reading returns a system limit
            // chosen by Enclosure, while writing sets the input box, so a value written cannot be
            // read back here.
            get
            {   
                // For example, Enclosure.Packet returns the bag limit. Any value not listed gives
                // 0.
                switch (this.Enclosure)
                {
                    case Enclosure.No:
                        return this.sysSettingsMaxweightTray;
                    case Enclosure.Insert:
                        return this.sysSettingsMaxweightBundle;
                    case Enclosure.Packet:
                        return this.sysSettingsMaxweightBag;
                }
                return 0 ;
            }
            set { this.intMaxWeight.Value = value; }
        }

        public int MinWeight
        {
            set
            {
            }
        }

    }
}
