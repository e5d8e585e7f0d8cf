/*
 * Keeps a System.Data.SQLite connection alongside a connection string field.
 */
using System.Data.SQLite;

internal class SqliteStore
{
	private SQLiteConnection connection;

	private string connectionString;
}
