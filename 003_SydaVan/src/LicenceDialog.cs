/*
 * Shows licence details in a form and lets the user change the licence. The constructor stores the
 * licence, product info, band method and settings, and takes the customer name and company from
 * the settings' user. It then calls ShowLicence, which fills the labels from the derived
 * properties below. Three buttons open the selection, activation and server configuration forms.
 * Each may swap the held licence and then calls ShowLicence again, since the labels only change
 * there.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar;
using Cysalin.LimeLicense;
using Cysalin.LimeLicence.Forms;

internal partial class LicenceDialog : Office2007Form
{
  private ILicence licence;
  private LicenceInfo licenceInfo;
  private LicenceBandMethod bandMethod;
  private string message;
  private LicenceStatus licenceStatus;
  private SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings systemSettings;
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.PictureBox pictureBox1;
  private LabelX labelX1;
  private LabelX labelX2;
  private LabelX labelX3;
  private ButtonX buttonX1;
  private System.Windows.Forms.GroupBox groupBox1;
  private System.Windows.Forms.LinkLabel linkLabel1;
  private LabelX labelX4;
  private LabelX labelX5;
  private LabelX labelX6;
  private LabelX labelX7;
  private LabelX labelX8;
  private System.Windows.Forms.GroupBox groupBox2;
  private LabelX labelX9;
  private LabelX labelX10;
  private LabelX labelX11;
  private LabelX labelX12;
  private System.Windows.Forms.GroupBox groupBox3;
  private LabelX labelX13;
  private LabelX labelX14;
  private LabelX labelX15;
  private LabelX labelX16;
  private LabelX labelX17;
  private LabelX labelX18;
  private LabelX labelX19;
  private LabelX labelX20;
  private System.Windows.Forms.GroupBox groupBox4;
  private LabelX labelX21;
  private LabelX labelX22;
  private LabelX labelX23;
  private LabelX labelX24;
  private LabelX labelX25;
  private LabelX labelX26;
  private LabelX labelX27;
  private LabelX labelX28;
  private ButtonX buttonX2;
  private LabelX labelX29;
  private LabelX labelX30;
  private LabelX labelX31;
  private LabelX labelX32;
  private System.Windows.Forms.GroupBox groupBox5;
  private System.Windows.Forms.LinkLabel linkLabel2;
  private ButtonX buttonX3;
  private LabelX labelX33;
  private LabelX labelX34;
  private ButtonX buttonX4;

  /// <summary>
  /// Shows licence (null: unlicensed) for the product named by licenceInfo; the customer comes from
  /// the system settings' user.
  /// </summary>
  public LicenceDialog(ILicence licence, LicenceInfo licenceInfo, LicenceBandMethod bandMethod, SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings systemSettings)
  {
    // InitializeComponent must come first because ShowLicence writes to the labels it creates.
    InitializeComponent();
    this.licence = licence;
    this.licenceInfo = licenceInfo;
    this.bandMethod = bandMethod;
    this.systemSettings = systemSettings;
    // Missing settings, user or company leave these null, and the labels they feed then show
    // empty.
    CustomerName = systemSettings?.User?.Name;
    CustomerCompany = systemSettings?.User?.Company?.CompanyName;
    ShowLicence();
  }

  public string CustomerName
  {
    get;
    set;
  }

  public string CustomerCompany
  {
    get;
    set;
  }

  public ILicence ActiveLicence => licence;

  /// <summary>
  /// Falls back to the form's own ProductName, taken from the assembly, when the info or its
  /// EXENAME is null or empty.
  /// </summary>
  public new string ProductName => string.IsNullOrEmpty(licenceInfo?.EXENAME) ? base.ProductName : licenceInfo.EXENAME;

  /// <summary>The licence band of a valid licence; otherwise the status.</summary>
  public string ProductEdition => licence != null && licence.Valid
    ? (bandMethod != null ? bandMethod(licence.Permissions) : licence.GetLicenceBand())
    : LicenceStatus.Unlicensed.ToString();

  /// <summary>
  /// Shows "-" when there is no valid licence or no permissions, or when Expires is DateTime's
  /// default. Otherwise it shows the date in the current culture's short date pattern.
  /// </summary>
  public string LicenceExpiry => licence == null || !licence.Valid || licence.Permissions == null || licence.Permissions.Expires == default(DateTime)
    ? "-" : licence.Permissions.Expires.ToString("d");

  /// <summary>The status in words, e.g. "Not Activated".</summary>
  public string LicenceStatusText => Regex.Replace(licenceStatus.ToString(), "(\\B[A-Z])", " $1");

  /// <summary>The licence info's extra fields that the licence allows.</summary>
  public string UsageSummary
  {
    get
    {
      // A null ExtraFields acts as empty, and with no licence every field is filtered out, giving
      // "No licensed features". Otherwise the licensed names are joined with a comma and a space.
      string[] features = (licenceInfo?.ExtraFields ?? new string[0]).Where(f => licence != null && licence.IsFeatureLicensed(f)).ToArray();
      return features.Length == 0 ? "No licensed features" : string.Join(", ", features);
    }
  }

  /// <summary>
  /// Empty rather than null when the licence, its permissions or the company is missing.
  /// </summary>
  public string SupportContact => licence?.Permissions?.Company ?? string.Empty;

  /// <summary>Fills the labels from the licence.</summary>
  private void ShowLicence()
  {
    // Status is stored before the labels are set because LicenceStatusText reads this field, not
    // the licence.
    licenceStatus = licence == null ? LicenceStatus.Unlicensed : licence.LicenceStatus;
    message = licence == null ? "No licence." : licence.LicenceDetails;
    // ProductName fills two labels, and SupportContact fills both labelX30 and the link label.
    labelX2.Text = ProductName;
    labelX3.Text = message;
    labelX5.Text = CustomerName;
    labelX7.Text = CustomerCompany;
    labelX10.Text = ProductName;
    labelX12.Text = ProductEdition;
    labelX14.Text = LicenceStatusText;
    labelX16.Text = LicenceExpiry;
    labelX18.Text = licence?.CreationMessage;
    labelX22.Text = UsageSummary;
    labelX30.Text = SupportContact;
    linkLabel2.Text = SupportContact;
  }

  private void buttonX2_Click(object sender, EventArgs e)
  {
    using (var form = new frmLicenceSelection(licence) { LicenceInfo = licenceInfo, LicenceBandMethod = bandMethod, ProxySettings = systemSettings?.Proxy })
    {
      form.ShowDialog(this);
      // Only a non-null result replaces the licence, while the offline flag is copied into the
      // settings whatever the form returned.
      if (form.Licence != null)
        licence = form.Licence;
      if (systemSettings != null)
        systemSettings.ActivatedOffline = form.ActivatedOffline;
    }
    ShowLicence();
  }

  private void buttonX3_Click(object sender, EventArgs e)
  {
    using (var form = new frmActivate { LicenceInfo = licenceInfo, LicenceBandMethod = bandMethod, ProxySettings = systemSettings?.Proxy })
    {
      form.ShowDialog(this);
      // Takes the activation form's licence even when it is null; ShowLicence then shows the
      // unlicensed state with "No licence.".
      licence = form.LimeLmLicence;
      if (systemSettings != null)
        systemSettings.ActivatedOffline = form.ActivatedOffline;
    }
    ShowLicence();
  }

  private void buttonX4_Click(object sender, EventArgs e)
  {
    // This form gets no proxy settings and leaves ActivatedOffline alone; only a non-null licence
    // replaces the current one.
    using (var form = new frmConfigServer(licenceInfo, bandMethod))
    {
      form.ShowDialog(this);
      if (form.LimeLmLicence != null)
        licence = form.LimeLmLicence;
    }
    ShowLicence();
  }
}
