/*
 * Carries the values collected for a report banner page: client and project identity, date and
 * time, software versions, and the user's contact details and address. Every value is a settable
 * property with no checks, so empty or null entries pass through exactly as given.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SydaVan.Engine.Sort.Api.USEReport;
using SydaVan.LL.Swift;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Database;
using Path = System.IO.Path;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.UseReport;

// ReSharper disable once InconsistentNaming
public class BannerPage
{
    private string client;
    private string projectName;
    private string projectId;
    private string projectReference;
    /// <summary>
    /// Date and time are kept as text, so whoever sets them decides the format.
    /// </summary>
    private string date;
    private string time;
    private Versions version;
    private string userName;
    private string company;
    private string telephone;
    private string fax;
    private string www;
    private string[] address;

    public string Client { get; set; }

    public string ProjectName { get; set; }

    public string ProjectId { get; set; }

    public string ProjectReference { get; set; }

    public string Date { get; set; }

    public string Time { get; set; }

    public Versions Version { get; set; }


    //* USER DETAILS  HEADER */
    public string UserName { get; set; }
    public string Company { get; set; }
    public string Telephone { get; set; }
    public string Fax { get; set; }
    public string WWW { get; set; }
    public string[] Address { get; set; }
}
