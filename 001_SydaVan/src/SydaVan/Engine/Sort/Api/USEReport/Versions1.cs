namespace SydaVan.Engine.Sort.Api.USEReport;

/// <summary>
///     Does the versions of all of the software
/// </summary>
public class Versions1
{
    /// <summary>
    /// Version strings for the banner page, one per component.
    /// </summary>
    private string swiftVersion;
    private string mailSortVersion;
    private string addressCleanVersion;
    private string useVersion;

    public string Swift { get; set; }

    public string MailSort { get; set; }

    public string AddressClean { get; set; }

    public string USE { get; set; }
}
