/*
 * An internal class that declares no members, so it adds no behaviour; its using directives bring
 * in address, name, serialization, database and UI namespaces.
 */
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

internal class Module1
{
}
