using System;
using System.Windows.Forms;
using SydaVan.Core.Address.Burst.Formatter;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Name;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using SydaVan.Core.PAF;
using SydaVan.Core.Burst;
using SydaVan.Core.Burst.Resources;
using SydaVan.LL.Swift.Core.Utilities;
using static SydaVan.LL.Swift.Core.Utilities.CultureManager;
using System.Data.SQLite;
using Kent.Boogaart.HelperTrinity;
using SydaVan.Core.Search.Engine;
using SydaVan.Core.Search.Indexes.Name;
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;

/// <summary>
/// Entry point that starts the main form on a single threaded apartment, as Windows Forms needs.
/// </summary>
internal static class Program
{
  [STAThread]
  private static void Main()
  {
    try
    {
      // Visual styles and text rendering must be set before any form is created, or the settings
      // do not take effect.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MainForm());
    }
    catch (Exception ex)
    {
      MessageBox.Show("The program could not continue: " + ex.ToString());
    }
  }
}
