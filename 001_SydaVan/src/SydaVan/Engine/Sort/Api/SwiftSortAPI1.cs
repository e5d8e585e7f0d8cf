/*
 * Holds the setting, option and mode keys used by the SWIFT sort engine, together with the static
 * locations of its INI and settings files. The setting, option and mode keys are static readonly
 * strings, shared by every instance and fixed once the type is initialised. A further set of const
 * keys names customer, poster and carrier entries in national and zonal pairs, plus a sender and
 * an agency entry. Instance fields keep the licence, the user's options and a few flags for each
 * run.
 */
using System.Data.OleDb;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Principal;
using System.Windows.Forms;
using SydaVan.Core.GeneralFunctions.Enums;
using SydaVan.Core.GeneralFunctions.Processes;
using SydaVan.IO.Columns;
using SydaVan.IO.Delimited;
using SydaVan.LL.Helpers;
using SydaVan.IO.FixedWidth;
using SydaVan.IO.ZParser;
using SydaVan.LL.Properties;
using SydaVan.LL.Swift;
using log4net;
using SydaVan.Core.GeneralFunctions;
using SydaVan.Core.GeneralFunctions.Required;
using SydaVan.Core.PAF.Batch;
using SydaVan.Core.RuleActions;
using SydaVan.IO.CollatedAdMail;
using SydaVan.LL;
using SydaVan.LL.Logger;
using Path = System.IO.Path;
using SydaVan.LL.Swift.Options;
using SydaVan.Swift.Coding.InputStreamAddressLine;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api;

// ReSharper disable once InconsistentNaming
/// The main POST sort engine used in SWIFT


public class SwiftSortAPI1
{
    /// <summary>
    /// Each SwiftSortAPI1 holds its own licence object rather than sharing a static one.
    /// </summary>
    private Cysalin.LimeLicense.ILicence licence;
    /// <summary>
    /// static readonly fields can be assigned only in a field initialiser or the static
    /// constructor, and every instance then reads the same value.
    /// </summary>
    private static readonly string settingKey01;
    private static readonly string settingKey02;
    private static readonly string settingKey03;
    private static readonly string settingKey04;
    private static readonly string settingKey05;
    private static readonly string settingKey06;
    private static readonly string settingKey07;
    private static readonly string settingKey08;
    private static readonly string settingKey09;
    private static readonly string settingKey10;
    private static readonly string settingKey11;
    private static readonly string settingKey12;
    private static readonly string settingKey13;
    private static readonly string settingKey14;
    private static readonly string settingKey15;
    private static readonly string settingKey16;
    private static readonly string settingKey17;
    private static readonly string settingKey18;
    private static readonly string settingKey19;
    private static readonly string settingKey20;
    private static readonly string settingKey21;
    private static readonly string settingKey22;
    private static readonly string settingKey23;
    private static readonly string settingKey24;
    private static readonly string settingKey25;
    private static readonly string settingKey26;
    private static readonly string settingKey27;
    private static readonly string settingKey28;
    private static readonly string settingKey29;
    private static readonly string settingKey30;
    private static readonly string settingKey31;
    private static readonly string settingKey32;
    private static readonly string settingKey33;
    private static readonly string settingKey34;
    private static readonly string settingKey35;
    private static readonly string settingKey36;
    private static readonly string settingKey37;
    private static readonly string settingKey38;
    private static readonly string settingKey39;
    private static readonly string settingKey40;
    private static readonly string settingKey41;
    private static readonly string settingKey42;
    private static readonly string settingKey43;
    private static readonly string settingKey44;
    private static readonly string settingKey45;
    private static readonly string settingKey46;
    private static readonly string settingKey47;
    private static readonly string settingKey48;
    private static readonly string settingKey49;
    private static readonly string settingKey50;
    private static readonly string settingKey51;
    private static readonly string settingKey52;
    private static readonly string settingKey53;
    private static readonly string settingKey54;
    private static readonly string settingKey55;
    private static readonly string settingKey56;
    private static readonly string settingKey57;
    private static readonly string settingKey58;
    /// <summary>
    /// Each key text ends with '=', so it carries the separator of a KEY=value entry as well as the
    /// name.
    /// </summary>
    private const string CustomerNationalKey = "CUSTOMERNAT=";
    private const string CustomerZonalKey = "CUSTOMERZNL=";
    /// <summary>
    /// The poster, customer and carrier keys come in pairs, a NAT form for the national value and a
    /// ZNL form for the zonal value.
    /// </summary>
    private const string PosterNationalKey = "POSTERNAT=";
    private const string PosterZonalKey = "POSTERZNL=";
    private const string CarrierNationalKey = "CARRIERNAT=";
    private const string CarrierZonalKey = "CARRIERZNL=";
    /// <summary>
    /// Sender and agency have one key each, with no national and zonal split.
    /// </summary>
    private const string SenderKey = "SENDER=";
    private const string AgencyKey = "AGENCY=";
    private static readonly string optionKey01;
    private static readonly string optionKey02;
    private static readonly string optionKey03;
    private static readonly string optionKey04;
    private static readonly string optionKey05;
    private static readonly string optionKey06;
    private static readonly string optionKey07;
    private static readonly string optionKey08;
    private static readonly string optionKey09;
    private static readonly string optionKey10;
    /// <summary>
    /// These flags are per instance, unlike the static keys above, so two SwiftSortAPI1 objects can
    /// hold different values.
    /// </summary>
    private bool settingFlag1;
    private bool settingFlag2;
    /// <summary>
    /// Mode keys follow the same static readonly rule as the setting and option keys.
    /// </summary>
    private static readonly string modeKey01;
    private static readonly string modeKey02;
    private static readonly string modeKey03;
    private static readonly string modeKey04;
    private static readonly string modeKey05;
    private static readonly string modeKey06;
    private static readonly string modeKey07;
    private static readonly string modeKey08;
    private static readonly string modeKey09;
    private static readonly string modeKey10;
    /// <summary>
    /// STANDARD and PARTIAL are const, so their values are fixed when the code is compiled rather
    /// than when the type is initialised.
    /// </summary>
    private const string StandardMode = "STANDARD";
    private const string PartialMode = "PARTIAL";
    private bool modeFlag1;
    private bool modeFlag2;
    private UserOptions userOptions;



    /// <summary>
    /// Static get-only auto-properties can be set only by an initialiser or the static constructor.
    /// Their values therefore stay fixed for the life of the process and are shared by every
    /// caller.
    /// </summary>
    public static bool IniUSEBeta { get; }
    public static string IniLocation { get; }
    public static string IniFile { get; }
    public static string IniRedirection { get; }
    public static string SettingsFileName { get; }
}
