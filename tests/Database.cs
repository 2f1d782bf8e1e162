using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZalviRo.Data.DataAccess;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZalviRo.Wms.Data.Tests
{
    /// <summary>
    /// A new database for each test class: the file named by the settings is removed and the
    /// schema of src/sql is run on it, batch by batch (GO lines), as a SQL Server script is.
    /// </summary>
    public class Database
    {
        public Database()
        {
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            File.Delete(Connection.wmsConString().Substring("Data Source=".Length));
            using var conn = new SqlConnection(Connection.wmsConString());
            conn.Open();
            foreach (string file in Directory.GetFiles("sql", "*.sql", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (batch.Trim().Length > 0) new SqlCommand(batch, conn).ExecuteNonQuery();
        }
    }
}
