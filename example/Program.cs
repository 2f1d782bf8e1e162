/*
 * Recreates the database from the sql scripts, then adds two goods, loads one by the number Add
 * returned, updates it, and prints the list and the count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZalviRo.Data.DataAccess;
using ZalviRo.wms.Data.Model;

// Creates the schema of src/sql in the database named by App.config, then stores, loads, updates
// and lists goods through the library.
string db = Connection.wmsConString().Substring("Data Source=".Length);
// The text after "Data Source=" is taken as the database file path without checking the prefix.
// File.Delete ignores a missing file, so every run starts from an empty database.
File.Delete(db);
using (var conn = new SqlConnection(Connection.wmsConString()))
{
    conn.Open();
    string sql = Path.Combine(AppContext.BaseDirectory, "sql");
    // Scripts run in ordinal path order. Each one is split on lines that hold only GO, in any
    // case, because GO is a tool separator and not T-SQL; empty pieces are skipped.
    foreach (string file in Directory.GetFiles(sql, "*.sql", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
        foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            if (batch.Trim().Length > 0) new SqlCommand(batch, conn).ExecuteNonQuery();
}

int aspirin = new WmsGoods { goodsId = "A-1001", bigCount = 20 }.Add();
int bandage = new WmsGoods { goodsId = "B-2002", bigCount = 50 }.Add();
Console.WriteLine($"added goods {aspirin} and {bandage}");

var goods = new WmsGoods(aspirin);
Console.WriteLine($"loaded {goods.ID}: {goods.goodsId}, {goods.bigCount} per case");
goods.bigCount = 24;
goods.Update();
// Reloads the row, so the printed count is the stored value and not the in-memory 24.
Console.WriteLine($"updated {goods.ID}: {new WmsGoods(aspirin).bigCount} per case");

foreach (DataRow row in goods.QueryActived().Tables[0].Rows)
    Console.WriteLine($"  {row["ID"]}  {row["goodsId"]}  {row["bigCount"]}  created {row["createtime"]}");
Console.WriteLine($"{goods.QueryCount()} goods in the database");
