using DevComponents.DotNetBar;
using Cysalin.LimeLicense;

/// <summary>
/// Shows licence and product details for the active licence; the display properties are read only.
/// </summary>
internal class LicenceDialog : Office2007Form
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

  public ILicence ActiveLicence
  {
    get;
  }

  /// <summary>
  /// Hides the ProductName inherited from the form, so a reference to the base form type still
  /// reads the original value.
  /// </summary>
  public new string ProductName
  {
    get;
  }

  public string ProductEdition
  {
    get;
  }

  public string LicenceExpiry
  {
    get;
  }

  public string LicenceStatusText
  {
    get;
  }

  public string UsageSummary
  {
    get;
  }

  public string SupportContact
  {
    get;
  }
}
