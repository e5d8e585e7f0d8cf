/*
 * Builds a SQLite file from a comma-separated PostZone source. It creates the file and the table,
 * adds a unique index on Postcode, then streams the source line by line into one parameterised
 * insert inside a single transaction. The state lives in members it inherits: thisLock guards the
 * build, m_conn keeps the open connection afterwards, and m_importInfo receives the source name
 * and row count only once the commit has succeeded.
 */
namespace SydaVan.Core.PostZone.Indexes.SQLLite
{
    using SydaVan.Core.Indexes;
    using SydaVan.Core.Indexes.Indexes.SQLLite;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Linq;

    public class PostZone : LookupBase<PostZoneItem>
    {
        private MemorySingleIndex<string, long> primaryIndex;
        private MemorySingleIndex<string, long> secondaryIndex;
        /// <summary>
        /// Static, so one dictionary is shared by every PostZone instance.
        /// </summary>
        internal static Dictionary<string, string> zoneNames;

        /// <summary>The columns of the PostZone table: the postcode, then the item's fields in order.</summary>
        private static readonly string[] Columns = { "Postcode", "IntroductionDate", "GridE", "GridN", "CountyCode", "DistrictCode", "WardCode", "UserType", "GridStatusCode", "CountryCode", "WardStatus", "NHSCode", "NHSRegion" };

        /// <summary>
        /// Builds the SQLite lookup at outfilename from a comma-separated PostZone file, one postcode
        /// a line in column order (shorter lines are skipped), encrypted when a password is given.
        /// </summary>
        public override void CreateIndex(string sourcefilename, string outfilename, string pwd = null)
        {
            lock (thisLock)
            {
                SQLiteConnection.CreateFile(outfilename);
                m_db = outfilename;
                m_conn = new SQLiteConnection("Data Source=" + outfilename);
                // SetPassword is called before Open, so the newly created file is opened with that
                // password.
                if (!string.IsNullOrEmpty(pwd))
                    m_conn.SetPassword(pwd);
                m_conn.Open();
                using (SQLiteCommand create = m_conn.CreateCommand())
                {
                    // With Columns this yields CREATE TABLE PostZone (Postcode TEXT,
                    // IntroductionDate TEXT, ... NHSRegion TEXT), thirteen TEXT columns in all.
                    create.CommandText = "CREATE TABLE PostZone (" + string.Join(" TEXT, ", Columns) + " TEXT)";
                    create.ExecuteNonQuery();
                    // A repeated postcode in the source makes its insert throw, and the
                    // uncommitted transaction is then rolled back on dispose, so no rows are kept
                    // and the import info is left as it was.
                    create.CommandText = "CREATE UNIQUE INDEX PostZonePostcode ON PostZone (Postcode)";
                    create.ExecuteNonQuery();
                }
                long count = 0;
                using (SQLiteTransaction transaction = m_conn.BeginTransaction())
                using (SQLiteCommand insert = m_conn.CreateCommand())
                {
                    // Yields VALUES (@p0, @p1, ... @p12); the thirteen parameters are created once
                    // and refilled for each line.
                    insert.CommandText = "INSERT INTO PostZone VALUES (@p" + string.Join(", @p", Enumerable.Range(0, Columns.Length)) + ")";
                    for (int i = 0; i < Columns.Length; i++)
                        insert.Parameters.Add(new SQLiteParameter("@p" + i));
                    foreach (string line in System.IO.File.ReadLines(sourcefilename))
                    {
                        string[] fields = line.Split(',');
                        // A line with 15 fields keeps only its first 13, while a line with 12 is
                        // skipped and not counted.
                        if (fields.Length < Columns.Length)
                            continue;
                        for (int i = 0; i < Columns.Length; i++)
                            insert.Parameters[i].Value = fields[i].Trim();
                        insert.ExecuteNonQuery();
                        count++;
                    }
                    transaction.Commit();
                }
                m_importInfo.Name = sourcefilename;
                m_importInfo.Count = count;
            }
        }
    }
}
