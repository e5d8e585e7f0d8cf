/*
 * Holds the current user options, system settings and licence for a session as settable
 * properties.
 */
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using Cysalin.LimeLicense;

internal class SessionContext
{
  private UserOptions userOptions;
  private SystemSettings systemSettings;
  private ILicence licence;

  public UserOptions CurrentUserOptions
  {
    get;
    set;
  }

  public SystemSettings CurrentSystemSettings
  {
    get;
    set;
  }

  public ILicence CurrentLicence
  {
    get;
    set;
  }
}
