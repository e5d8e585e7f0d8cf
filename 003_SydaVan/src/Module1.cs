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

internal class Module1
{
}
