using System;
using System.IO;
using SQLite;
using VALLAREN.BL.Core;

namespace VALLAREN.UI.Droid
{
    /// <summary>
    /// The app's databases are files in the device's data folder.
    /// </summary>
    public class SQLiteDb : ISQLiteDb
    {
        public SQLiteAsyncConnection GetAsyncConnection(string databaseName)
        {
            var folder = Environment.GetEnvironmentVariable("VALLAREN_DEVICE_DIR") ?? ".device";
            Directory.CreateDirectory(folder);
            return new SQLiteAsyncConnection(Path.Combine(folder, databaseName));
        }
    }
}
