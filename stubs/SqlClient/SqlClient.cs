// Stand-in for SQL Server, not Microsoft's client: the System.Data.SqlClient classes that src/ calls,
// running the library's T-SQL on SQLite (Microsoft.Data.Sqlite). The connection string is a SQLite one
// ("Data Source=<file>"). Commands are rewritten to SQLite by TSqlRewriter when they run; the reader
// hands back SQL Server's CLR types, chosen by each column's declared type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        internal SqliteConnection Inner;
        private string _cs;
        public SqlConnection() { }
        public SqlConnection(string connectionString) { _cs = connectionString; }
        public override string ConnectionString { get => _cs; set => _cs = value; }
        /// <summary>
        /// Database is always "main", the SQLite schema name, unlike SqlClient, which reports the
        /// connection's current database.
        /// </summary>
        public override string Database => "main";
        public override string DataSource => Inner?.DataSource;
        public override string ServerVersion => Inner?.ServerVersion;
        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;
        /// <summary>
        /// ChangeDatabase does nothing here; SqlClient switches the connection to the named
        /// database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { }
        public override void Open()
        {
            // Opening a connection that is already open returns quietly here, whereas SqlClient
            // throws InvalidOperationException.
            if (State == ConnectionState.Open) return;
            Inner ??= new SqliteConnection(_cs);
            Inner.Open();
            SqliteFunctions.Register(Inner);
        }
        public override void Close() => Inner?.Close();
        protected override void Dispose(bool disposing) { if (disposing) Inner?.Dispose(); base.Dispose(disposing); }
        /// <summary>
        /// The isolation level is ignored and the SQLite transaction starts with its default;
        /// SqlClient starts the transaction at the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel il) => Inner.BeginTransaction();
        protected override DbCommand CreateDbCommand() => new SqlCommand(null, this);
    }

    public sealed class SqlCommand : DbCommand
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> Rewrites = new();
        private SqlConnection _conn;
        private readonly SqlParameterCollection _params = new SqlParameterCollection();
        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; _conn = connection; }
        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        /// <summary>
        /// CommandType is stored but never read, so a StoredProcedure command runs its text as a
        /// statement, where SqlClient calls the procedure.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlConnection Connection { get => _conn; set => _conn = value; }
        protected override DbConnection DbConnection { get => _conn; set => _conn = (SqlConnection)value; }
        /// <summary>
        /// A Transaction set here is never handed to the SQLite command, unlike SqlClient, which
        /// runs the command inside it.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        public new SqlParameterCollection Parameters => _params;
        protected override DbParameterCollection DbParameterCollection => _params;
        /// <summary>
        /// Cancel and Prepare do nothing, whereas SqlClient tries to cancel a running command and
        /// prepares the statement on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlParameter();

        private SqliteCommand Build()
        {
            if (_conn == null || _conn.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            if (string.IsNullOrEmpty(CommandText)) throw new InvalidOperationException("ExecuteReader: CommandText property has not been initialized");
            // the rewrite depends on the text and on which parameters hold text: cached on both
            var textParams = _params.Cast<SqlParameter>().Where(p => p.Value is string).Select(p => "@" + p.ParameterName.TrimStart('@').ToLowerInvariant()).ToList();
            string text = Rewrites.GetOrAdd(CommandText + "\0" + string.Join(",", textParams), _ => TSqlRewriter.Rewrite(CommandText, n => textParams.Contains("@" + n.TrimStart('@').ToLowerInvariant())));
            text = Schema.SkipIdentity(_conn.Inner, text);
            if (text.Contains("update", StringComparison.OrdinalIgnoreCase)) text = Schema.UpdateViews(_conn.Inner, text);
            var c = _conn.Inner.CreateCommand();
            c.CommandText = text;
            c.CommandTimeout = CommandTimeout;
            HashSet<string> dateParams = null;
            foreach (SqlParameter p in _params)
            {
                // SQL Server matches @names without regard to case: the rewrite spells them in lower case
                string name = "@" + p.ParameterName.TrimStart('@').ToLowerInvariant();
                if (p.Value == null)
                    throw new InvalidOperationException($"The parameterized query '{CommandText}' expects the parameter '{name}', which was not supplied.");
                object v = p.Value;
                if (v is string str)
                {
                    // a text bound to a datetime column is converted to a date, as SQL Server does
                    dateParams ??= Schema.DateParameters(_conn.Inner, text);
                    if (dateParams.Contains(name) && TryParseDate(str, out var d)) v = d;
                }
                // Only name and value are passed on. Direction, DbType and Size are ignored, so
                // output and return-value parameters are never filled, unlike in SqlClient.
                c.Parameters.Add(new SqliteParameter(name, ToSqliteValue(v)));
            }
            return c;
        }

        internal static bool TryParseDate(string s, out DateTime d)
        {
            // SQL Server reads a blank text as its base date, 1900-01-01
            if (s.Trim().Length == 0) { d = new DateTime(1900, 1, 1); return true; }
            return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        private static object ToSqliteValue(object v)
        {
            switch (v)
            {
                case DateTime d: return d.ToString(DateFormat, CultureInfo.InvariantCulture);
                case bool b: return b ? 1L : 0L;
                case decimal m: return (double)m;
                case Enum e: return Convert.ToInt64(e);
                case char ch: return ch.ToString();
                case Guid g: return g.ToString();
                default: return v;
            }
        }

        // Microsoft.Data.Sqlite does not take part in System.Transactions: inside a TransactionScope the
        // command runs as one SQLite transaction, so its statements land together or not at all.
        private T Run<T>(Func<SqliteCommand, T> run)
        {
            using var c = Build();
            if (System.Transactions.Transaction.Current == null) return run(c);
            using var tx = _conn.Inner.BeginTransaction();
            c.Transaction = tx;
            T result = run(c);
            // The transaction commits as soon as the command ends. Disposing the TransactionScope
            // without Complete therefore does not undo it, unlike SqlClient, whose connection
            // enlists in the scope and rolls back with it. ExecuteReader does not go through this
            // wrapper at all.
            tx.Commit();
            return result;
        }

        public override int ExecuteNonQuery()
        {
            int n = Run(c => c.ExecuteNonQuery());
            if (Regex.IsMatch(CommandText, @"\b(CREATE|DROP|ALTER)\b", RegexOptions.IgnoreCase)) Schema.Forget(_conn.Inner);
            return n;
        }
        public override object ExecuteScalar()
        {
            using var r = ExecuteReader();
            return r.Read() ? r.GetValue(0) : null;
        }
        public new SqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            var c = Build();
            return new SqlDataReader(c.ExecuteReader(behavior), _conn.Inner);
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);
    }

    /// <summary>What the stand-in reads of the schema: declared column types, cached until DDL runs.</summary>
    internal static class Schema
    {
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, HashSet<string>> Dates = new();
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Dictionary<string, string>> Decls = new();
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, HashSet<string>> Params = new();
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> ViewUpdates = new();
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> Inserts = new();
        internal static void Forget(SqliteConnection c)
        {
            Dates.TryRemove(c.DataSource, out _);
            Drop(ViewUpdates, c); Drop(Decls, c); Drop(Params, c); Drop(Inserts, c);
        }
        private static void Drop<V>(System.Collections.Concurrent.ConcurrentDictionary<string, V> cache, SqliteConnection c)
        {
            foreach (var k in cache.Keys.Where(k => k.StartsWith(c.DataSource + "|"))) cache.TryRemove(k, out _);
        }
        /// <summary>INSERT INTO t SELECT/VALUES without a column list: SQL Server supplies the values to the
        /// columns other than the identity one, SQLite to every column. The list of the others is added.</summary>
        internal static string SkipIdentity(SqliteConnection c, string text) =>
            text.IndexOf("insert", StringComparison.OrdinalIgnoreCase) < 0 ? text : Inserts.GetOrAdd(c.DataSource + "|" + text, _ =>
                Regex.Replace(text, @"\b(insert\s+into\s+)\[?(\w+)\]?(?=\s+(select|values)\b)", m =>
                {
                    using var cmd = c.CreateCommand();
                    cmd.CommandText = "SELECT p.name, p.pk, m.sql LIKE '%AUTOINCREMENT%' FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name = $t COLLATE NOCASE ORDER BY p.cid";
                    cmd.Parameters.AddWithValue("$t", m.Groups[2].Value);
                    var cols = new List<string>(); bool identity = false;
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) { if (r.GetInt64(1) == 1 && r.GetInt64(2) == 1) identity = true; else cols.Add("[" + r.GetString(0) + "]"); }
                    return identity ? m.Value + " (" + string.Join(", ", cols) + ")" : m.Value;
                }, RegexOptions.IgnoreCase));
        /// <summary>The @names of the (rewritten) text bound to date columns, cached per text.</summary>
        internal static HashSet<string> DateParameters(SqliteConnection c, string text) =>
            Params.GetOrAdd(c.DataSource + "|" + text, _ => TSqlRewriter.DateParameters(text, DateColumns(c)));
        /// <summary>The (rewritten) text with its UPDATEs of views turned into UPDATEs of their tables, cached per text.</summary>
        internal static string UpdateViews(SqliteConnection c, string text) => ViewUpdates.GetOrAdd(c.DataSource + "|" + text, _ =>
            TSqlRewriter.UpdateViews(text,
                view =>
                {
                    using var cmd = c.CreateCommand();
                    cmd.CommandText = "SELECT sql FROM sqlite_master WHERE type = 'view' AND name = $n COLLATE NOCASE"; cmd.Parameters.AddWithValue("$n", view);
                    return cmd.ExecuteScalar() as string;
                },
                (view, column) =>
                {
                    using var cmd = c.CreateCommand();
                    cmd.CommandText = "SELECT \"" + column.Replace("\"", "\"\"") + "\" FROM \"" + view.Replace("\"", "\"\"") + "\" LIMIT 0";
                    using var r = cmd.ExecuteReader();
                    var row = r.GetSchemaTable().Rows[0];
                    return (row["BaseTableName"] as string, row["BaseColumnName"] as string);
                }));
        /// <summary>Names of the columns declared as dates in any table or view of the database.</summary>
        internal static HashSet<string> DateColumns(SqliteConnection c) => Dates.GetOrAdd(c.DataSource, _ =>
        {
            var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table', 'view')";
            using var r = cmd.ExecuteReader();
            while (r.Read()) if (Regex.IsMatch(r.GetString(1), "DATE|TIME", RegexOptions.IgnoreCase)) set.Add(r.GetString(0));
            return set;
        });
        /// <summary>Full declared type ("DECIMAL(18,2)"): SqliteDataReader strips the "(p,s)" part.</summary>
        internal static string Decl(SqliteConnection c, string table, string column, string fallback)
        {
            if (table == null || column == null) return fallback;
            var map = Decls.GetOrAdd(c.DataSource + "|" + table, _ =>
            {
                var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using var cmd = c.CreateCommand(); cmd.CommandText = "SELECT name, type FROM pragma_table_info($t)"; cmd.Parameters.AddWithValue("$t", table);
                using var rd = cmd.ExecuteReader(); while (rd.Read()) d[rd.GetString(0)] = rd.GetString(1);
                return d;
            });
            return map.TryGetValue(column, out var full) ? full : fallback;
        }
    }

    public sealed class SqlParameter : DbParameter
    {
        public SqlParameter() { }
        public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> _list = new List<SqlParameter>();
        public SqlParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqlParameter(parameterName, value); _list.Add(p); return p;
        }
        public new SqlParameter this[int i] { get => _list[i]; set => _list[i] = value; }
        public override int Count => _list.Count;
        public override object SyncRoot => _list;
        public override int Add(object value) { _list.Add((SqlParameter)value); return _list.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => _list.Clear();
        public override bool Contains(object value) => _list.Contains((SqlParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_list).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _list.GetEnumerator();
        public override int IndexOf(object value) => _list.IndexOf((SqlParameter)value);
        public override int IndexOf(string n) => _list.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), n.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => _list.Insert(index, (SqlParameter)value);
        public override void Remove(object value) => _list.Remove((SqlParameter)value);
        public override void RemoveAt(int index) => _list.RemoveAt(index);
        public override void RemoveAt(string n) => _list.RemoveAt(IndexOf(n));
        protected override DbParameter GetParameter(int index) => _list[index];
        protected override DbParameter GetParameter(string n) => _list[IndexOf(n)];
        protected override void SetParameter(int index, DbParameter value) => _list[index] = (SqlParameter)value;
        protected override void SetParameter(string n, DbParameter value) => _list[IndexOf(n)] = (SqlParameter)value;
    }

    /// <summary>Wraps SqliteDataReader and gives SQL Server's CLR types back, chosen by the
    /// column's declared type (bit->bool, datetime->DateTime, decimal(p,s)->decimal with scale s,
    /// int->int). Expression columns have no declared type: reals come back as decimal, and text
    /// in the exact getdate() format as DateTime.</summary>
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly SqliteDataReader _r; private readonly SqliteConnection _c;
        private Type[] _types; private int[] _scales; private bool[] _exprText;
        internal SqlDataReader(SqliteDataReader r, SqliteConnection c) { _r = r; _c = c; }
        private static readonly Regex GetdateText = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$");

        private void Map()
        {
            if (_types != null) return;
            int n = _r.FieldCount; _types = new Type[n]; _scales = new int[n]; _exprText = new bool[n];
            var st = n > 0 ? _r.GetSchemaTable() : null;
            for (int i = 0; i < n; i++)
            {
                var row = st.Rows[i];
                string decl = row["IsExpression"] is bool e && e ? null : row["DataTypeName"] as string;
                if (decl != null) decl = Schema.Decl(_c, row["BaseTableName"] as string, row["BaseColumnName"] as string, decl);
                _scales[i] = -1;
                Type t = null;
                if (decl != null)
                {
                    string u = decl.ToUpperInvariant();
                    if (u.Contains("BIT") || u.Contains("BOOL")) t = typeof(bool);
                    else if (u.Contains("BIGINT")) t = typeof(long);
                    else if (u.Contains("INT")) t = typeof(int);
                    else if (u.Contains("DATE") || u.Contains("TIME")) t = typeof(DateTime);
                    else if (u.Contains("DEC") || u.Contains("NUMERIC") || u.Contains("MONEY"))
                    {
                        t = typeof(decimal);
                        var m = Regex.Match(u, @"\(\s*\d+\s*,\s*(\d+)\s*\)");
                        _scales[i] = m.Success ? int.Parse(m.Groups[1].Value) : (u.Contains("MONEY") ? 4 : 0);
                    }
                    else if (u.Contains("CHAR") || u.Contains("TEXT") || u.Contains("CLOB")) t = typeof(string);
                    else if (u.Contains("FLOA") || u.Contains("DOUB") || u.Contains("REAL")) t = typeof(double);
                }
                if (t == null)
                {
                    t = _r.GetFieldType(i);   // by the first row's value: long/double/string/byte[]
                    if (t == typeof(double)) t = typeof(decimal);
                    // a whole first value (sum of decimals 1.00 + 2.00) or NULL tells nothing of the later rows
                    if (t == typeof(long) || t == typeof(byte[])) t = typeof(object);
                    if (t == typeof(string)) { t = typeof(object); _exprText[i] = true; }
                }
                _types[i] = t;
            }
        }
        private object Conv(int i, object v)
        {
            if (v is DBNull || v == null) return DBNull.Value;
            Map();
            Type t = _types[i];
            if (_exprText[i] && v is string gs && GetdateText.IsMatch(gs)) return DateTime.Parse(gs, CultureInfo.InvariantCulture);
            if (t == typeof(object) && v is double x) return (decimal)x;
            if (t == typeof(bool)) return v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToInt64(v) != 0;
            if (t == typeof(int)) return v is long l && l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : Convert.ToInt32(v, CultureInfo.InvariantCulture);
            if (t == typeof(DateTime)) return v is string ds ? DateTime.Parse(ds, CultureInfo.InvariantCulture) : new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
            if (t == typeof(decimal))
            {
                decimal d = v is double dbl ? (decimal)dbl : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                int sc = _scales[i];
                if (sc >= 0) d = decimal.Parse(Math.Round(d, sc).ToString("F" + sc, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                return d;
            }
            if (t == typeof(string) && !(v is string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (t == typeof(double) && !(v is double)) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            return v;
        }

        public override bool Read() => _r.Read();
        public override bool NextResult() { _types = null; return _r.NextResult(); }
        public override int FieldCount => _r.FieldCount;
        public override string GetName(int i) => _r.GetName(i);
        public override int GetOrdinal(string name) => _r.GetOrdinal(name);
        /// <summary>
        /// Expression columns without a declared type report typeof(object) here, where SqlClient
        /// reports the concrete server type.
        /// </summary>
        public override Type GetFieldType(int i) { Map(); return _types[i]; }
        public override string GetDataTypeName(int i) => _r.GetDataTypeName(i);
        public override object GetValue(int i) => Conv(i, _r.GetValue(i));
        public override int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); for (int i = 0; i < n; i++) values[i] = GetValue(i); return n; }
        public override bool IsDBNull(int i) => _r.IsDBNull(i);
        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool GetBoolean(int i) => (bool)GetValue(i);
        public override byte GetByte(int i) => Convert.ToByte(GetValue(i));
        public override long GetBytes(int i, long o, byte[] b, int bo, int l) => _r.GetBytes(i, o, b, bo, l);
        public override char GetChar(int i) => _r.GetChar(i);
        public override long GetChars(int i, long o, char[] b, int bo, int l) => _r.GetChars(i, o, b, bo, l);
        public override DateTime GetDateTime(int i) => (DateTime)GetValue(i);
        /// <summary>
        /// These getters convert the value, so GetDecimal, GetInt32, GetString and similar accept
        /// other types, where SqlClient throws InvalidCastException on a mismatch. GetBoolean and
        /// GetDateTime cast instead and still throw.
        /// </summary>
        public override decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));
        public override double GetDouble(int i) => Convert.ToDouble(GetValue(i));
        public override float GetFloat(int i) => Convert.ToSingle(GetValue(i));
        public override Guid GetGuid(int i) => _r.GetGuid(i);
        public override short GetInt16(int i) => Convert.ToInt16(GetValue(i));
        public override int GetInt32(int i) => Convert.ToInt32(GetValue(i));
        public override long GetInt64(int i) => Convert.ToInt64(GetValue(i));
        public override string GetString(int i) => Convert.ToString(GetValue(i), CultureInfo.CurrentCulture);
        public override DataTable GetSchemaTable() => _r.GetSchemaTable();
        public override int Depth => 0;
        public override bool HasRows => _r.HasRows;
        public override bool IsClosed => _r.IsClosed;
        public override int RecordsAffected => _r.RecordsAffected;
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override void Close() => _r.Close();
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// Only the SelectCommand constructor exists here; SqlClient can also build an adapter from
        /// a query text and a connection.
        /// </summary>
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
    }
}
