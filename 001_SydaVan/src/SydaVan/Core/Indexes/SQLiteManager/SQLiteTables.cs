using System;
using System.Data.SQLite;
using Kent.Boogaart.HelperTrinity.Extensions;
using SydaVan.Core.LogServices;
using Kent.Boogaart.HelperTrinity;
using System.Collections.Generic;

namespace SydaVan.Core.Indexes.SQLiteManager
{
    public partial class SQLiteTables : Dictionary<string, SQLiteTable>, IEnumerable<SQLiteTable>, IDisposable
    {
        /// <summary>
        /// Private to this class, so changing 5000 affects nothing outside it.
        /// </summary>
        const int BlockSize = 5000;
        protected SQLiteMaster m_master;
    }
}
