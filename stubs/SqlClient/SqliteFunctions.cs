// Part of the SQL Server stand-in (not Microsoft's client): the T-SQL functions that SQLite lacks,
// registered on every connection the stand-in opens.
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal static class SqliteFunctions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static string Fmt(DateTime d) => d.ToString(SqlCommand.DateFormat, Inv);

        internal static DateTime? Parse(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case string s: return DateTime.Parse(s, Inv, DateTimeStyles.AllowWhiteSpaces);
                case long l: return new DateTime(1900, 1, 1).AddDays(l);     // T-SQL: int -> days since 1900-01-01
                case double d: return new DateTime(1900, 1, 1).AddDays(d);
                default: return Convert.ToDateTime(v, Inv);
            }
        }

        internal static void Register(SqliteConnection c)
        {
            c.CreateFunction("getdate", () => Fmt(DateTime.Now), isDeterministic: false);
            // dateadd('day', n, d): T-SQL DATEADD; also the target of "getdate() + n" rewrites.
            c.CreateFunction("dateadd", (string unit, object n, object d) =>
            {
                var dt = Parse(d); if (dt == null || n == null || n is DBNull) return null;
                double k = Convert.ToDouble(n, Inv);
                // Unlisted units, such as quarter or millisecond, add whole days, whereas SQL
                // Server's DATEADD adds quarters or milliseconds.
                DateTime r = unit.ToLowerInvariant() switch
                {
                    "year" or "yy" or "yyyy" => dt.Value.AddYears((int)k),
                    "month" or "mm" or "m" => dt.Value.AddMonths((int)k),
                    "week" or "wk" or "ww" => dt.Value.AddDays(7 * (int)k),
                    "hour" or "hh" => dt.Value.AddHours((int)k),
                    "minute" or "mi" or "n" => dt.Value.AddMinutes((int)k),
                    "second" or "ss" or "s" => dt.Value.AddSeconds((int)k),
                    "dayf" => dt.Value.AddDays(k),                      // datetime + n (fraction kept)
                    _ => dt.Value.AddDays((int)k),
                };
                return Fmt(r);
            }, isDeterministic: true);
            // datediff('day', a, b): number of unit boundaries crossed, like T-SQL.
            c.CreateFunction("datediff", (string unit, object a, object b) =>
            {
                var x = Parse(a); var y = Parse(b); if (x == null || y == null) return (long?)null;
                DateTime p = x.Value, q = y.Value;
                // Week or quarter falls to the last arm and counts days, whereas SQL Server's
                // DATEDIFF counts week or quarter boundaries.
                return unit.ToLowerInvariant() switch
                {
                    "year" or "yy" or "yyyy" => q.Year - p.Year,
                    "month" or "mm" or "m" => (q.Year - p.Year) * 12L + q.Month - p.Month,
                    "hour" or "hh" => (long)Math.Floor((Trunc(q, 'h') - Trunc(p, 'h')).TotalHours),
                    "minute" or "mi" or "n" => (long)Math.Floor((Trunc(q, 'm') - Trunc(p, 'm')).TotalMinutes),
                    "second" or "ss" or "s" => (long)Math.Floor((Trunc(q, 's') - Trunc(p, 's')).TotalSeconds),
                    _ => (long)(q.Date - p.Date).TotalDays,
                };
            }, isDeterministic: true);
            // convert_style(d, 121): the date styles of CONVERT(varchar, d, style).
            c.CreateFunction("convert_style", (object d, long style) =>
            {
                var dt = Parse(d); if (dt == null) return null;
                // Other styles, 0 included, give the 121 layout, whereas SQL Server has its own
                // layout for style 0 and rejects unsupported styles.
                string f = style switch
                {
                    120 or 20 => "yyyy-MM-dd HH:mm:ss", 121 or 21 => "yyyy-MM-dd HH:mm:ss.fff",
                    23 => "yyyy-MM-dd", 112 => "yyyyMMdd", 108 => "HH:mm:ss", 111 => "yyyy/MM/dd",
                    102 => "yyyy.MM.dd", _ => "yyyy-MM-dd HH:mm:ss.fff"
                };
                return dt.Value.ToString(f, Inv);
            }, isDeterministic: true);
        }

        static DateTime Trunc(DateTime d, char u) => u switch
        {
            'h' => new DateTime(d.Year, d.Month, d.Day, d.Hour, 0, 0),
            'm' => new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0),
            _ => new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second),
        };
    }
}
