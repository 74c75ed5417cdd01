/*
 * Returns an async SQLite connection for a named database.
 */
using SQLite;

namespace VALLAREN.BL.Core
{
	public interface ISQLiteDb
	{
		SQLiteAsyncConnection GetAsyncConnection(string databaseName);
	}
}
