using Cysalin.LimeLicense;

using kbCentral;
using System.Windows.Forms;

namespace Cysalin.LimeLicence.Forms
{
    /// <summary>
    /// LicenceInfo and ActivatedOffline are public fields, not properties, so they cannot be
    /// data-bound or given attributes such as Browsable.
    /// </summary>
    public class frmLicenceSelection:System.Windows.Forms.Form
    {
        private ProxySettings _proxy;
        private ILicence _originalLicence;
        public  LicenceInfo LicenceInfo;
        private LicenceBandMethod _bandMethod;
        public bool ActivatedOffline;
        private LimeLicense.ILicence hiredDemoLicence;
        private System.ComponentModel.IContainer components = null;
        private Label lblKeyNotRetrieved;
        private Button cmdNoLicence;
        private Button cmdParam;
        private GroupBox panel1;
        private RadioButton rd1;
        private RadioButton rd2;
        private Label uiKeypadLabel1;

        public ProxySettings ProxySettings
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        public LicenceBandMethod LicenceBandMethod
        {
            get { return _bandMethod; }
            set { _bandMethod = value; }
        }

        /// <summary>
        /// Licence reads and writes hiredDemoLicence, not _originalLicence.
        /// </summary>
        public ILicence Licence
        {
            get { return hiredDemoLicence; }
            set { hiredDemoLicence = value; }
        }
    }
}
