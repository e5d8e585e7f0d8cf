/*
 * Starts the application: it sets up visual styles, refuses to start when Form1 reports another
 * instance, and otherwise runs Form1. Any exception reaching Main is shown in a message box.
 */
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
using System.Data.SQLite;
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using SydaVan.SwiftSort;

internal static class Program
{
  [STAThread]
  private static void Main()
  {
    try
    {
      Application.EnableVisualStyles();
      // Must run before any window is created, which is why it comes before Form1 is built.
      Application.SetCompatibleTextRenderingDefault(false);
      if (!Form1.OnlyInstance())
      {
        MessageBox.Show(Form1.AlreadyRunningMessage);
        return;
      }
      Application.Run(new Form1());
    }
    catch (Exception ex)
    {
      MessageBox.Show("The program could not continue: " + ex.ToString());
    }
  }
}
