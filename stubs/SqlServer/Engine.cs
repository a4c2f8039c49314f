// Stand-in for SQL Server (not the real product): the T-SQL engine. Each batch is parsed with ScriptDom,
// the control flow (variables, IF, EXEC, procedures) runs here and every query goes to SQLite,
// rewritten only where SQLite differs (EngineSql.cs). This file: the engine, the session, SQLite access
// and the value conversions between TDS, T-SQL variables and SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    public sealed class Engine
    {
        readonly string connectionString;
        internal readonly string DatabaseName;
        readonly Dictionary<string, List<(string Name, SqlType? Type)>> columnCache = new Dictionary<string, List<(string, SqlType?)>>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, Microsoft.SqlServer.TransactSql.ScriptDom.ProcedureStatementBody> ProcCache =
            new Dictionary<string, Microsoft.SqlServer.TransactSql.ScriptDom.ProcedureStatementBody>(StringComparer.OrdinalIgnoreCase);

        public Engine(string dbPath)
        {
            connectionString = new SqliteConnectionStringBuilder { DataSource = dbPath, Pooling = false }.ToString();
            DatabaseName = Path.GetFileNameWithoutExtension(dbPath);
            bool empty;
            using (var c = new SqliteConnection(connectionString))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE name NOT LIKE '~_~_%' ESCAPE '~'";
                empty = (long)cmd.ExecuteScalar() == 0;
                // Procedures are kept as their T-SQL text; view columns keep the T-SQL type of their expression.
                cmd.CommandText = "PRAGMA journal_mode=WAL;" +
                    "CREATE TABLE IF NOT EXISTS __procedures(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT NOT NULL);" +
                    "CREATE TABLE IF NOT EXISTS __viewcols(vname TEXT COLLATE NOCASE, cname TEXT COLLATE NOCASE, ctype TEXT, PRIMARY KEY(vname, cname));";
                cmd.ExecuteNonQuery();
            }
            if (!empty) return;
            string hostData = Path.Combine(AppContext.BaseDirectory, "hostdata.sql");
            using (var s = OpenSession())
            {
                s.BeginTransaction();
                s.ExecuteBatch(File.ReadAllText(hostData)); // a failure rolls back (Dispose), so the next start tries again
                s.CommitTransaction();
            }
        }

        public ISession OpenSession() => new Session(this, connectionString);

        /// <summary>Columns of a table or view with their T-SQL types (view columns from the registry first).</summary>
        internal List<(string Name, SqlType? Type)> TableColumns(Session s, string table)
        {
            lock (columnCache)
                if (columnCache.TryGetValue(table, out var cached)) return cached;
            var r = s.RunSql("SELECT p.name, v.ctype, p.type FROM pragma_table_info(?1) p LEFT JOIN main.__viewcols v ON v.vname = ?1 AND v.cname = p.name ORDER BY p.cid",
                new List<object> { table });
            var list = r.Rows.Select(x => ((string)x[0], Types.Map(x[1] as string) ?? Types.Map(x[2] as string))).ToList();
            lock (columnCache) columnCache[table] = list;
            return list;
        }

        internal void SchemaChanged()
        {
            lock (columnCache) columnCache.Clear();
            lock (ProcCache) ProcCache.Clear();
        }
    }

    /// <summary>What SQLite returned for one statement.</summary>
    sealed class RawResult
    {
        public string[] Names;
        public string[] DeclTypes;
        public List<object[]> Rows = new List<object[]>();
        public long Changes;
    }

    sealed partial class Session : ISession
    {
        internal readonly Engine Engine;
        readonly SqliteConnection connection;
        readonly sqlite3 db;
        internal long RowCount;
        internal long? Identity;
        internal int TranCount;

        const string InformationSchema =
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_COLUMNS AS SELECT 'dbo' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, CAST(tn AS TEXT) AS TABLE_NAME, CAST(cn AS TEXT) AS COLUMN_NAME, cid + 1 AS ORDINAL_POSITION," +
            " CASE WHEN t = 'integer' THEN 'int' ELSE t END AS DATA_TYPE, CASE nn WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE FROM (SELECT tn, cn, cid, nn," +
            " lower(CASE WHEN instr(ty, '(') > 0 THEN substr(ty, 1, instr(ty, '(') - 1) ELSE ty END) AS t FROM (SELECT m.name AS tn, p.name AS cn, p.cid AS cid, p.\"notnull\" AS nn," +
            " coalesce(v.ctype, nullif(p.type, '')) AS ty FROM main.sqlite_master m JOIN pragma_table_info(m.name) p LEFT JOIN main.__viewcols v ON v.vname = m.name AND v.cname = p.name" +
            " WHERE m.type IN ('table', 'view') AND m.name NOT LIKE 'sqlite~_%' ESCAPE '~' AND m.name NOT LIKE '~_~_%' ESCAPE '~'));";

        public Session(Engine engine, string connectionString)
        {
            Engine = engine;
            connection = new SqliteConnection(connectionString);
            connection.Open();
            db = connection.Handle;
            connection.CreateFunction<object, object, object>("tsql_add", Types.Add, true);
            // SQL Server's case-insensitive collation for all letters, not only ASCII, and its LIKE ([…] sets included).
            connection.CreateCollation("NOCASE", (a, b) => string.Compare(a, b, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase));
            connection.CreateFunction<string, string>("upper", x => x?.ToUpperInvariant(), true);
            connection.CreateFunction<string, string>("lower", x => x?.ToLowerInvariant(), true);
            connection.CreateFunction<string, string, bool?>("like", (p, x) => Types.Like(p, x, null), true);
            connection.CreateFunction<string, string, string, bool?>("like", Types.Like, true);
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout=30000;" + InformationSchema;
                cmd.ExecuteNonQuery();
            }
        }

        public BatchResult ExecuteBatch(string sql) => Guard(() =>
        {
            var f = new Frame { Result = new BatchResult() };
            RunText(sql, f, true);
            return f.Result;
        });

        public BatchResult ExecuteSql(string sql, IList<SqlParam> parameters) => Guard(() =>
        {
            var f = new Frame { Result = new BatchResult() };
            foreach (var p in parameters)
                f.Vars[ParamName(p.Name)] = new Var { Type = p.Type, Value = Types.Coerce(Types.ToSqlite(p.Value), p.Type) };
            RunText(sql, f, false);
            foreach (var p in parameters.Where(p => p.IsOutput))
                f.Result.OutputParams.Add(new SqlParam { Name = p.Name, Type = p.Type, IsOutput = true, Value = Types.ToClr(f.Vars[ParamName(p.Name)].Value, p.Type) });
            return f.Result;
        });

        public BatchResult ExecuteProcedure(string name, IList<SqlParam> parameters) => Guard(() =>
        {
            var result = new BatchResult();
            var args = parameters.Select(p => new Arg
            {
                Name = string.IsNullOrEmpty(p.Name) ? null : ParamName(p.Name),
                Value = Types.Coerce(Types.ToSqlite(p.Value), p.Type),
                Output = p.IsOutput
            }).ToList();
            string proc = name.Split('.').Last().Trim('[', ']');
            result.ReturnStatus = proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? ExecuteSqlProc(args, result) : CallProcedure(proc, args, result);
            for (int i = 0; i < parameters.Count; i++)
                if (parameters[i].IsOutput)
                    result.OutputParams.Add(new SqlParam { Name = parameters[i].Name, Type = parameters[i].Type, IsOutput = true, Value = Types.ToClr(args[i].Value, parameters[i].Type) });
            return result;
        });

        static string ParamName(string name) => name.StartsWith("@") ? name : "@" + name;

        static BatchResult Guard(Func<BatchResult> run)
        {
            try { return run(); }
            catch (SqlServerException) { throw; }
            catch (Exception e) { throw new SqlServerException(50000, e.Message); }
        }

        public void BeginTransaction()
        {
            if (TranCount++ == 0) RunSql("BEGIN IMMEDIATE", null);
        }

        public void CommitTransaction()
        {
            if (TranCount == 0) throw new SqlServerException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount == 0 && raw.sqlite3_get_autocommit(db) == 0) RunSql("COMMIT", null);
            Engine.SchemaChanged();
        }

        public void RollbackTransaction()
        {
            if (TranCount == 0) throw new SqlServerException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = 0;
            if (raw.sqlite3_get_autocommit(db) == 0) RunSql("ROLLBACK", null);
            Engine.SchemaChanged();
        }

        public void Dispose()
        {
            if (TranCount > 0 && raw.sqlite3_get_autocommit(db) == 0) RunSql("ROLLBACK", null);
            connection.Dispose();
        }

        /// <summary>Runs one SQLite statement; args bind to ?1..?n.</summary>
        internal RawResult RunSql(string sql, List<object> args)
        {
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK) throw Failure();
            using (st)
            {
                for (int i = 0; args != null && i < args.Count; i++)
                {
                    int rc = args[i] switch
                    {
                        null => raw.sqlite3_bind_null(st, i + 1),
                        long l => raw.sqlite3_bind_int64(st, i + 1, l),
                        double d => raw.sqlite3_bind_double(st, i + 1, d),
                        byte[] b => raw.sqlite3_bind_blob(st, i + 1, b),
                        object o => raw.sqlite3_bind_text(st, i + 1, Convert.ToString(o, CultureInfo.InvariantCulture)),
                    };
                }
                int n = raw.sqlite3_column_count(st);
                var r = new RawResult { Names = new string[n], DeclTypes = new string[n] };
                for (int c = 0; c < n; c++)
                {
                    r.Names[c] = raw.sqlite3_column_name(st, c).utf8_to_string();
                    r.DeclTypes[c] = raw.sqlite3_column_decltype(st, c).utf8_to_string();
                }
                int step;
                while ((step = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int c = 0; c < n; c++)
                        row[c] = raw.sqlite3_column_type(st, c) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, c),
                            raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, c),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(st, c).utf8_to_string(),
                            raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, c).ToArray(),
                            _ => null,
                        };
                    r.Rows.Add(row);
                }
                if (step != raw.SQLITE_DONE) throw Failure();
                r.Changes = n == 0 ? raw.sqlite3_changes(db) : 0;
                return r;
            }
        }

        /// <summary>The current SQLite error as the SQL Server error a client would see.</summary>
        SqlServerException Failure()
        {
            string m = raw.sqlite3_errmsg(db).utf8_to_string();
            string Tail(string prefix) => m.Substring(m.IndexOf(prefix, StringComparison.Ordinal) + prefix.Length).Trim();
            if (m.StartsWith("no such table: ")) return new SqlServerException(208, $"Invalid object name '{Tail("no such table: ")}'.");
            if (m.Contains(" has no column named ")) return new SqlServerException(207, $"Invalid column name '{Tail(" has no column named ")}'.");
            if (m.StartsWith("no such column: ")) return new SqlServerException(207, $"Invalid column name '{Tail("no such column: ").Split('.').Last()}'.");
            if (m.StartsWith("no such function: ")) return new SqlServerException(195, $"'{Tail("no such function: ")}' is not a recognized built-in function name.");
            if (m.StartsWith("no such view: ")) return new SqlServerException(3701, $"Cannot drop the view '{Tail("no such view: ")}', because it does not exist or you do not have permission.");
            if (m.Contains("already exists")) return new SqlServerException(2714, $"There is already an object named '{m.Split(' ')[1].Trim('"')}' in the database.");
            if (m.StartsWith("ambiguous column name: ")) return new SqlServerException(209, $"Ambiguous column name '{Tail("ambiguous column name: ")}'.");
            if (m == "datatype mismatch") return new SqlServerException(245, "Conversion failed: " + m);
            if (m.StartsWith("UNIQUE constraint failed") || m.StartsWith("PRIMARY KEY constraint failed"))
                return new SqlServerException(2627, $"Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key ({Tail("failed:")}).");
            if (m.Contains("syntax error")) return new SqlServerException(102, "Incorrect syntax: " + m);
            return new SqlServerException(50000, m);
        }

        /// <summary>A result set as TDS sends it: each column typed (declared type, then T-SQL type, then values).</summary>
        internal StatementResult ToResult(RawResult r, List<(string Name, SqlType? Type)> outputs)
        {
            int n = r.Names.Length;
            var res = new StatementResult { Columns = new List<ColumnInfo>(), RowCount = r.Rows.Count, HasRowCount = true };
            var types = new SqlType[n];
            for (int c = 0; c < n; c++)
            {
                (string Name, SqlType? Type) o = outputs.Count == n ? outputs[c]
                    : outputs.FirstOrDefault(x => string.Equals(x.Name, r.Names[c], StringComparison.OrdinalIgnoreCase));
                types[c] = Types.Map(r.DeclTypes[c]) ?? o.Type ?? Types.FromValues(r.Rows, c);
                res.Columns.Add(new ColumnInfo { Name = outputs.Count == n && o.Name != null ? o.Name : r.Names[c], Type = types[c] });
            }
            foreach (var row in r.Rows)
                res.Rows.Add(row.Select((v, c) => Types.ToClr(v, types[c])).ToArray());
            return res;
        }
    }

    /// <summary>T-SQL types and the conversions between client values, SQLite values and result values.</summary>
    static class Types
    {
        const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>A declared type name (T-SQL or SQLite, with or without length) as the SQL type sent over TDS.</summary>
        public static SqlType? Map(string typeName)
        {
            if (string.IsNullOrWhiteSpace(typeName)) return null;
            int p = typeName.IndexOf('(');
            switch ((p < 0 ? typeName : typeName.Substring(0, p)).Trim().ToUpperInvariant())
            {
                case "INT": case "INTEGER": return SqlType.Int;
                case "SMALLINT": return SqlType.SmallInt;
                case "TINYINT": return SqlType.TinyInt;
                case "BIGINT": return SqlType.BigInt;
                case "FLOAT": case "REAL": case "DOUBLE": return SqlType.Float;
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return SqlType.Decimal;
                case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "TEXT": case "NTEXT": case "SYSNAME":
                // This stub sends time, uniqueidentifier and xml as NVarChar, and date, datetime2
                // and datetimeoffset as DateTime. SQL Server sends each of these with its own TDS
                // type, so a client sees different column types here.
                case "UNIQUEIDENTIFIER": case "XML": case "TIME": return SqlType.NVarChar;
                case "DATETIME": case "DATE": case "SMALLDATETIME": case "DATETIME2": case "DATETIMEOFFSET": return SqlType.DateTime;
                case "BIT": return SqlType.Bit;
                case "VARBINARY": case "BINARY": case "IMAGE": case "BLOB": return SqlType.VarBinary;
                default: return null;
            }
        }

        /// <summary>The type name kept for a SqlType (view column registry, INFORMATION_SCHEMA).</summary>
        public static string Name(SqlType? t) => t?.ToString().ToLowerInvariant();

        static bool IsInteger(SqlType? t) => t == SqlType.Int || t == SqlType.SmallInt || t == SqlType.TinyInt || t == SqlType.BigInt || t == SqlType.Bit;

        /// <summary>The type of a column with no declared or T-SQL type, from its values.</summary>
        public static SqlType FromValues(List<object[]> rows, int c)
        {
            foreach (var row in rows)
                switch (row[c])
                {
                    case long _: return rows.Any(r => r[c] is long l && (l > int.MaxValue || l < int.MinValue)) ? SqlType.BigInt : SqlType.Int;
                    case double _: return SqlType.Float;
                    case byte[] _: return SqlType.VarBinary;
                    case string _: return SqlType.NVarChar;
                }
            // A column whose values are all null, or that has no rows, comes out as NVarChar in
            // this stub. SQL Server instead types such a column from its expression, whatever the
            // values.
            return SqlType.NVarChar;
        }

        /// <summary>A client value (TDS parameter) as SQLite stores it.</summary>
        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case DateTime d: return d.ToString(DateFormat, Inv);
                case string _: case byte[] _: return v;
                case float _: case double _: case decimal _: return Convert.ToDouble(v, Inv);
                case Guid g: return g.ToString();
                default: return v is IConvertible ? (object)Convert.ToInt64(v, Inv) : v.ToString();
            }
        }

        /// <summary>A SQLite value converted to a variable's declared type (still in SQLite form).</summary>
        public static object Coerce(object v, SqlType? t)
        {
            if (v == null || t == null) return v;
            try
            {
                switch (t.Value)
                {
                    // Strings are read as numbers only, so 'TRUE' or 'FALSE' fail here with error
                    // 245. SQL Server converts those two strings to 1 and 0.
                    case SqlType.Bit: return Convert.ToDouble(v is string s0 ? s0.Trim() : v, Inv) != 0 ? 1L : 0L;
                    case SqlType.Int: case SqlType.SmallInt: case SqlType.TinyInt: case SqlType.BigInt:
                        return v is long ? v : v is double d ? (long)Math.Truncate(d) : long.Parse(((string)v).Trim(), Inv);
                    // Decimal and money values are kept as a double in this stub, so they are
                    // exact only to about 15–17 significant digits. SQL Server stores decimal
                    // exactly at its declared precision.
                    case SqlType.Float: case SqlType.Decimal: return v is double ? v : Convert.ToDouble(v, Inv);
                    case SqlType.NVarChar: return v is string ? v : v is double d2 ? d2.ToString("R", Inv) : Convert.ToString(v, Inv);
                    case SqlType.DateTime: return v is string s1 ? ParseDate(s1).ToString(DateFormat, Inv) : v;
                    default: return v;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlServerException(245, $"Conversion failed when converting the value '{v}' to data type {Name(t)}.");
            }
        }

        /// <summary>A SQLite value as the CLR value of a result column or output parameter.</summary>
        public static object ToClr(object v, SqlType t)
        {
            if (v == null) return null;
            try
            {
                switch (t)
                {
                    case SqlType.Int: return checked((int)Integer(v));
                    case SqlType.SmallInt: return checked((short)Integer(v));
                    case SqlType.TinyInt: return checked((byte)Integer(v));
                    case SqlType.BigInt: return Integer(v);
                    case SqlType.Bit: return Integer(v) != 0;
                    case SqlType.Float: return Convert.ToDouble(v, Inv);
                    case SqlType.Decimal: return Convert.ToDecimal(v, Inv);
                    case SqlType.DateTime: return v is string s ? ParseDate(s) : DateTime.ParseExact(Convert.ToString(v, Inv), "yyyyMMdd", Inv);
                    case SqlType.VarBinary: return v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
                    default: return v is double d ? d.ToString("R", Inv) : Convert.ToString(v, Inv);
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlServerException(245, $"Conversion failed when converting the value '{v}' to data type {Name(t)}.");
            }
        }

        static long Integer(object v) => v is long l ? l : v is double d ? (long)Math.Truncate(d) : long.Parse(((string)v).Trim(), Inv);

        static DateTime ParseDate(string s) =>
            DateTime.TryParseExact(s.Trim(), new[] { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff" }, Inv, DateTimeStyles.None, out var d) ? d
            : DateTime.Parse(s, Inv, DateTimeStyles.AllowWhiteSpaces);

        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Regex> likePatterns = new System.Collections.Concurrent.ConcurrentDictionary<string, Regex>();

        /// <summary>SQLite function like(pattern, value[, escape]): T-SQL LIKE, case-insensitive.</summary>
        public static bool? Like(string pattern, string value, string escape)
        {
            if (pattern == null || value == null) return null;
            if (likePatterns.Count > 1000) likePatterns.Clear();
            return likePatterns.GetOrAdd(pattern + "\0" + escape, _ =>
            {
                var re = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char c = pattern[i];
                    int end = c == '[' ? pattern.IndexOf(']', i + 1) : -1;
                    if (!string.IsNullOrEmpty(escape) && c == escape[0] && i + 1 < pattern.Length) re.Append(Regex.Escape(pattern[++i].ToString()));
                    else if (c == '%') re.Append(".*");
                    else if (c == '_') re.Append('.');
                    else if (end > i + 1)
                    {
                        string set = pattern.Substring(i + 1, end - i - 1);
                        re.Append('[').Append(set[0] == '^' ? "^" + Regex.Escape(set.Substring(1)) : Regex.Escape(set)).Append(']');
                        i = end;
                    }
                    else re.Append(Regex.Escape(c.ToString()));
                }
                // Matching always ignores case here. SQL Server LIKE follows the column or
                // database collation, so under a case-sensitive collation it would not match 'a'
                // against 'A'.
                return new Regex(re.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
            }).IsMatch(value);
        }

        /// <summary>SQLite function tsql_add: T-SQL '+' when neither operand's type is known before running.</summary>
        public static object Add(object a, object b)
        {
            if (a == null || a is DBNull || b == null || b is DBNull) return null;
            if (a is string sa && b is string sb) return sa + sb;
            // This stub joins text that holds no number, so 1 + 'abc' gives '1abc'. It also lets
            // text such as '1.5' make the sum a double, so 1 + '1.5' gives 2.5. SQL Server
            // converts the string to the other operand's type, int here, and fails with a
            // conversion error in both cases.
            if (a is string || b is string)
            {
                // T-SQL converts the string to the number's type; text that is no number is joined instead.
                string text = a as string ?? (string)b;
                object number = long.TryParse(text.Trim(), NumberStyles.Integer, Inv, out long l) ? l
                    : double.TryParse(text, NumberStyles.Float, Inv, out double d) ? (object)d : null;
                if (number == null) return Convert.ToString(a, Inv) + Convert.ToString(b, Inv);
                if (a is string) a = number; else b = number;
            }
            if (a is long x && b is long y) return x + y;
            return Convert.ToDouble(a, Inv) + Convert.ToDouble(b, Inv);
        }
    }
}
