// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe), which no registry serves and
// which does not run on Linux. The work is handed on to System.Data.SQLite; this file turns the
// T-SQL that the project sends into SQLite's dialect and maps SQLite's values back to the
// SQL Server Compact types the callers cast to.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeSql
    {
        static readonly string[] StringFunctions = { "substring", "substr", "ltrim", "rtrim", "left", "right", "upper", "lower", "replace", "trim" };

        static SqlCeSql()
        {
            SQLiteFunction.RegisterFunction(typeof(LenFunction));
            SQLiteFunction.RegisterFunction(typeof(FloorFunction));
        }

        internal static void Init() { }

        /// <summary>Rewrites the T-SQL forms the project uses into SQLite's dialect.</summary>
        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            string s = sql.Trim().TrimEnd(';');
            var parts = Split(s);
            var sb = new StringBuilder();
            bool ddl = Regex.IsMatch(s, @"^\s*(create|alter)\s+table\b", RegexOptions.IgnoreCase);
            foreach (var p in parts)
            {
                if (p.Item2) { sb.Append(p.Item1); continue; }
                string t = p.Item1;
                t = Regex.Replace(t, @"\bN(?=$)", "", RegexOptions.None); // N'...' literal prefix
                t = Regex.Replace(t, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
                t = Regex.Replace(t, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
                t = Regex.Replace(t, @"\bAs\s+(Numeric|Decimal|Money|Float)\s*(\(\s*\d+\s*(,\s*\d+\s*)?\))?", "AS REAL", RegexOptions.IgnoreCase);
                t = Regex.Replace(t, @"\bINFORMATION_SCHEMA\.TABLES\b", "(SELECT name AS TABLE_NAME FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%')", RegexOptions.IgnoreCase);
                t = Regex.Replace(t, @"\bINFORMATION_SCHEMA\.COLUMNS\b", "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.type AS DATA_TYPE FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type='table')", RegexOptions.IgnoreCase);
                if (ddl)
                {
                    t = Regex.Replace(t, @"\b(nvarchar|nchar|ntext|varchar|char)\b(\s*\(\s*\d+\s*\))?", "$0 COLLATE NOCASE", RegexOptions.IgnoreCase);
                    t = Regex.Replace(t, @"\bint\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?\s+(NOT\s+NULL\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
                }
                sb.Append(t);
            }
            s = ConcatStrings(sb.ToString());
            s = Regex.Replace(s, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
            var top = Regex.Match(s, @"^\s*SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                s = "SELECT " + top.Groups[1].Value + s.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            return s;
        }

        // Splits into (text, isStringLiteral) pieces, so that rewrites leave literals alone.
        static List<Tuple<string, bool>> Split(string s)
        {
            var list = new List<Tuple<string, bool>>();
            int i = 0, start = 0;
            while (i < s.Length)
            {
                if (s[i] == '\'')
                {
                    if (i > start) list.Add(Tuple.Create(s.Substring(start, i - start), false));
                    int j = i + 1;
                    while (j < s.Length)
                    {
                        if (s[j] == '\'' && j + 1 < s.Length && s[j + 1] == '\'') { j += 2; continue; }
                        if (s[j] == '\'') break;
                        j++;
                    }
                    j = Math.Min(j + 1, s.Length);
                    list.Add(Tuple.Create(s.Substring(i, j - i), true));
                    i = start = j;
                }
                else i++;
            }
            if (start < s.Length) list.Add(Tuple.Create(s.Substring(start), false));
            return list;
        }

        // T-SQL joins strings with '+'; SQLite with '||'. A '+' next to a literal or a string
        // function's call is a join.
        static string ConcatStrings(string s)
        {
            var sb = new StringBuilder(s);
            bool inStr = false;
            for (int i = 0; i < sb.Length; i++)
            {
                char c = sb[i];
                if (c == '\'') { inStr = !inStr; continue; }
                if (inStr || c != '+') continue;
                // Only a plus sign next to a literal or a string function's call becomes a join,
                // so two string columns joined by a bare plus sign stay an addition in SQLite,
                // while T-SQL joins them.
                if (IsStringOperand(sb.ToString(), i))
                {
                    sb.Remove(i, 1); sb.Insert(i, "||"); i++;
                }
            }
            return sb.ToString();
        }

        static bool IsStringOperand(string s, int plus)
        {
            int r = plus + 1;
            while (r < s.Length && char.IsWhiteSpace(s[r])) r++;
            if (r < s.Length && s[r] == '\'') return true;
            foreach (var f in StringFunctions)
                if (Regex.IsMatch(s.Substring(r), "^" + f + @"\s*\(", RegexOptions.IgnoreCase)) return true;
            int l = plus - 1;
            while (l >= 0 && char.IsWhiteSpace(s[l])) l--;
            if (l < 0) return false;
            if (s[l] == '\'') return true;
            if (s[l] != ')') return false;
            int depth = 0;
            for (; l >= 0; l--)
            {
                if (s[l] == ')') depth++;
                else if (s[l] == '(' && --depth == 0) break;
            }
            if (l <= 0) return false;
            int e = l - 1;
            while (e >= 0 && char.IsWhiteSpace(s[e])) e--;
            int b = e;
            while (b >= 0 && (char.IsLetter(s[b]) || s[b] == '_')) b--;
            string name = s.Substring(b + 1, e - b).ToLowerInvariant();
            return Array.IndexOf(StringFunctions, name) >= 0;
        }

        /// <summary>The SQL Server Compact type of a column declared under this name.</summary>
        public static Type TypeOf(string declared, Type fallback)
        {
            string d = (declared ?? "").ToLowerInvariant();
            int p = d.IndexOf('(');
            if (p >= 0) d = d.Substring(0, p);
            d = d.Trim();
            switch (d)
            {
                case "tinyint": return typeof(byte);
                case "smallint": return typeof(short);
                case "int": case "integer": case "mediumint": return typeof(int);
                case "bigint": return typeof(long);
                case "bit": case "bool": case "boolean": return typeof(bool);
                case "numeric": case "decimal": case "money": return typeof(decimal);
                case "float": case "real": case "double": return typeof(double);
                case "datetime": case "date": case "smalldatetime": return typeof(DateTime);
                case "uniqueidentifier": return typeof(Guid);
                case "image": case "varbinary": case "binary": case "blob": case "rowversion": return typeof(byte[]);
                case "nvarchar": case "nchar": case "ntext": case "text": case "varchar": case "char": return typeof(string);
            }
            if (fallback == typeof(long)) return typeof(int);
            return fallback ?? typeof(string);
        }

        /// <summary>Converts a value read from SQLite to the given type.</summary>
        public static object Convert(object v, Type t)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (t == null || t.IsInstanceOfType(v)) return v;
            try
            {
                if (t == typeof(int) && v is long && ((long)v > int.MaxValue || (long)v < int.MinValue)) return v;
                if (t == typeof(bool) && v is string) return ((string)v) != "0" && !((string)v).Equals("false", StringComparison.OrdinalIgnoreCase);
                if (t == typeof(DateTime) && v is string) return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
                if (t == typeof(Guid)) return new Guid(v.ToString());
                if (t == typeof(string)) return System.Convert.ToString(v, CultureInfo.InvariantCulture);
                if (t == typeof(byte[])) return v;
                return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            }
            catch (FormatException) { return v; }
            catch (InvalidCastException) { return v; }
            catch (OverflowException) { return v; }
        }

        /// <summary>A numeric(p,s) value as SQL Server Compact stores it: rounded to s places.</summary>
        public static object Scale(object v, string declared)
        {
            if (!(v is decimal)) return v;
            var m = Regex.Match(declared ?? "", @"^\s*(numeric|decimal)\s*\(\s*\d+\s*,\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
            return m.Success ? Math.Round((decimal)v, int.Parse(m.Groups[2].Value), MidpointRounding.AwayFromZero) : v;
        }

        /// <summary>Wraps an SQLite error as SQL Server Compact reports it.</summary>
        public static SqlCeException Wrap(SQLiteException e)
        {
            int native = 25000;
            string m = e.Message ?? "";
            if (m.IndexOf("UNIQUE", StringComparison.OrdinalIgnoreCase) >= 0 || m.IndexOf("PRIMARY KEY", StringComparison.OrdinalIgnoreCase) >= 0)
                native = 25016;
            else if (m.IndexOf("constraint", StringComparison.OrdinalIgnoreCase) >= 0)
                native = 25005;
            else if (m.IndexOf("no such table", StringComparison.OrdinalIgnoreCase) >= 0)
                native = 25046;
            return new SqlCeException(m, native, e);
        }
    }

    /// <summary>T-SQL's LEN: the length without trailing blanks.</summary>
    [SQLiteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class LenFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return DBNull.Value;
            return (long)System.Convert.ToString(args[0], CultureInfo.InvariantCulture).TrimEnd(' ').Length;
        }
    }

    /// <summary>T-SQL's FLOOR.</summary>
    [SQLiteFunction(Name = "FLOOR", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class FloorFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return DBNull.Value;
            if (args[0] is long) return args[0];
            // A decimal or floating argument comes back as a double here, while T-SQL's FLOOR
            // keeps the argument's own type.
            return Math.Floor(System.Convert.ToDouble(args[0], CultureInfo.InvariantCulture));
        }
    }
}
