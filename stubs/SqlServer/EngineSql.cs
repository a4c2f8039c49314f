// Stand-in for SQL Server (not the real product): T-SQL rewritten to SQLite SQL. A fragment is copied token
// by token; only the nodes where SQLite differs are written anew (names with [dbo]., N'…', variables, TOP and
// OFFSET/FETCH, '+' on strings, CAST targets, the T-SQL functions the project sends, INSERT/UPDATE/DELETE, CREATE TABLE).
// The same walk gives the T-SQL type of every output column (CAST target, COUNT, ROW_NUMBER, view columns …).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class SqlWriter
    {
        /// <summary>A table, view or derived table in a FROM clause.</summary>
        sealed class Source
        {
            public string Alias, Table;
            public QueryExpression Query;
            public List<(string Name, SqlType? Type)> Columns;
        }

        readonly Session session;
        readonly Frame frame;
        public readonly List<object> Args = new List<object>();
        readonly List<List<Source>> scopes = new List<List<Source>>();
        const string Now = "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')";

        public SqlWriter(Session session, Frame frame)
        {
            this.session = session;
            this.frame = frame;
        }

        public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";
        static SqlServerException Unsupported(string what) => new SqlServerException(50000, $"The SQL Server stand-in does not support {what}.");
        static bool Is(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        string List(IEnumerable<TSqlFragment> items) => string.Join(", ", items.Select(X));

        string Param(object value)
        {
            Args.Add(value);
            return "?" + Args.Count;
        }

        // ---------------------------------------------------------------- the walk

        public string X(TSqlFragment e)
        {
            switch (e)
            {
                case null: return "";
                case VariableReference v: return Param(session.GetVar(frame, v.Name).Value);
                case GlobalVariableExpression g: return Global(g.Name);
                case StringLiteral s: return Lit(s.Value);
                case SchemaObjectName n: return ObjectName(n);
                case NamedTableReference t: return ObjectName(t.SchemaObject) + (t.Alias != null ? " AS " + Q(t.Alias.Value) : "");
                case QuerySpecification q: return Query(q);
                case FunctionCall f: return Function(f);
                case CastCall c: return Cast(c.Parameter, c.DataType);
                case BinaryExpression b when b.BinaryExpressionType == BinaryExpressionType.Add: return Add(b);
                default: return Tokens(e);
            }
        }

        bool Special(TSqlFragment e) =>
            e is VariableReference || e is GlobalVariableExpression || e is StringLiteral || e is SchemaObjectName || e is NamedTableReference
            || e is QuerySpecification || e is FunctionCall || e is CastCall || e is BinaryExpression b && b.BinaryExpressionType == BinaryExpressionType.Add;

        static readonly ConcurrentDictionary<Type, PropertyInfo[]> childProperties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        /// <summary>The fragments directly below a fragment.</summary>
        internal static IEnumerable<TSqlFragment> Children(TSqlFragment f)
        {
            var props = childProperties.GetOrAdd(f.GetType(), t => t.GetProperties().Where(p => p.GetIndexParameters().Length == 0 && p.Name != "ScriptTokenStream"
                && (typeof(TSqlFragment).IsAssignableFrom(p.PropertyType) || p.PropertyType.IsGenericType && typeof(IEnumerable).IsAssignableFrom(p.PropertyType)
                    && typeof(TSqlFragment).IsAssignableFrom(p.PropertyType.GetGenericArguments()[0]))).ToArray());
            foreach (var p in props)
            {
                var v = p.GetValue(f);
                if (v is TSqlFragment c) yield return c;
                else if (v is IEnumerable list) foreach (var x in list.OfType<TSqlFragment>()) yield return x;
            }
        }

        void CollectSpecial(TSqlFragment f, List<TSqlFragment> found)
        {
            foreach (var c in Children(f))
                if (c.FirstTokenIndex >= 0 && Special(c)) found.Add(c);
                else CollectSpecial(c, found);
        }

        /// <summary>The fragment's own tokens, with the nodes below it that need rewriting written by X.</summary>
        string Tokens(TSqlFragment e)
        {
            var special = new List<TSqlFragment>();
            CollectSpecial(e, special);
            special.Sort((a, b) => a.FirstTokenIndex != b.FirstTokenIndex ? a.FirstTokenIndex.CompareTo(b.FirstTokenIndex) : b.LastTokenIndex.CompareTo(a.LastTokenIndex));
            var sb = new StringBuilder();
            int k = 0;
            for (int i = e.FirstTokenIndex; i <= e.LastTokenIndex; i++)
            {
                while (k < special.Count && special[k].FirstTokenIndex < i) k++;
                if (k < special.Count && special[k].FirstTokenIndex == i)
                {
                    sb.Append(X(special[k]));
                    i = special[k].LastTokenIndex;
                    continue;
                }
                var t = e.ScriptTokenStream[i];
                switch (t.TokenType)
                {
                    case TSqlTokenType.QuotedIdentifier:
                        sb.Append(Q(t.Text[0] == '[' ? t.Text.Substring(1, t.Text.Length - 2).Replace("]]", "]") : t.Text.Substring(1, t.Text.Length - 2).Replace("\"\"", "\"")));
                        break;
                    case TSqlTokenType.UnicodeStringLiteral: sb.Append(t.Text.Substring(1)); break;
                    case TSqlTokenType.SingleLineComment: case TSqlTokenType.MultilineComment: sb.Append(' '); break;
                    default: sb.Append(t.Text); break;
                }
            }
            return sb.ToString();
        }

        string ObjectName(SchemaObjectName n)
        {
            string schema = n.SchemaIdentifier?.Value, name = n.BaseIdentifier.Value;
            if (Is(schema, "INFORMATION_SCHEMA") && Is(name, "COLUMNS")) return "INFORMATION_SCHEMA_COLUMNS";
            // Any schema other than dbo, including the other INFORMATION_SCHEMA views and sys,
            // gives error 208 here. SQL Server resolves those names.
            if (schema != null && !Is(schema, "dbo") || n.DatabaseIdentifier != null && !Is(n.DatabaseIdentifier.Value, session.Engine.DatabaseName))
                throw new SqlServerException(208, $"Invalid object name '{string.Join(".", n.Identifiers.Select(i => i.Value))}'.");
            return Q(name);
        }

        string Global(string name) => Is(name, "@@ROWCOUNT") ? session.RowCount.ToString(CultureInfo.InvariantCulture) : throw Unsupported(name);

        // ---------------------------------------------------------------- queries

        public string Select(SelectStatement s) => X(s.QueryExpression);

        string Query(QuerySpecification q)
        {
            if (q.ForClause != null) throw Unsupported("FOR XML/JSON");
            PushScope(q.FromClause);
            try
            {
                var sb = new StringBuilder("SELECT ");
                if (q.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
                sb.Append(string.Join(", ", q.SelectElements.Select(e =>
                    e is SelectScalarExpression se ? X(se.Expression) + (se.ColumnName != null ? " AS " + Q(se.ColumnName.Value) : "")
                    : e is SelectSetVariable sv ? X(sv.Expression) : Tokens(e))));
                if (q.FromClause != null) sb.Append(" FROM ").Append(List(q.FromClause.TableReferences));
                if (q.WhereClause != null) sb.Append(" WHERE ").Append(X(q.WhereClause.SearchCondition));
                if (q.GroupByClause != null) sb.Append(" GROUP BY ").Append(List(q.GroupByClause.GroupingSpecifications));
                if (q.HavingClause != null) sb.Append(" HAVING ").Append(X(q.HavingClause.SearchCondition));
                return sb.Append(OrderAndLimit(q.OrderByClause, q.TopRowFilter, q.OffsetClause)).ToString();
            }
            finally { scopes.RemoveAt(scopes.Count - 1); }
        }

        string OrderAndLimit(OrderByClause order, TopRowFilter top, OffsetClause offset)
        {
            string s = order != null ? " " + X(order) : "";
            if (offset != null)
                return s + " LIMIT " + (offset.FetchExpression != null ? X(offset.FetchExpression) : "-1") + " OFFSET " + X(offset.OffsetExpression);
            if (top == null) return s;
            if (top.Percent || top.WithTies) throw Unsupported("TOP … PERCENT / WITH TIES");
            return s + " LIMIT " + X(top.Expression);
        }

        public string Insert(InsertSpecification i)
        {
            if (i.OutputClause != null || i.OutputIntoClause != null) throw Unsupported("INSERT … OUTPUT");
            var target = i.Target as NamedTableReference ?? throw Unsupported("INSERT into this target");
            string name = target.SchemaObject.BaseIdentifier.Value, source;
            var all = session.Engine.TableColumns(session, name);
            var names = i.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList();
            var v = i.InsertSource as ValuesInsertSource ?? throw Unsupported("INSERT … SELECT/EXEC");
            scopes.Add(new List<Source>());
            source = "VALUES " + string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select((e, k) =>
                Value(e, all.FirstOrDefault(c => k < names.Count && Is(c.Name, names[k])).Type))) + ")"));
            scopes.RemoveAt(scopes.Count - 1);
            string columns = names.Count > 0 ? " (" + string.Join(", ", names.Select(Q)) + ")" : "";
            return $"INSERT INTO {Target(target)}{columns} {source}";
        }

        /// <summary>A value written to a column; a date literal for a datetime column is stored in the one text form.</summary>
        string Value(ScalarExpression e, SqlType? columnType) =>
            columnType == SqlType.DateTime && e is StringLiteral s ? Lit((string)Types.Coerce(s.Value, SqlType.DateTime)) : X(e);

        public string Update(UpdateSpecification u)
        {
            if (u.FromClause != null || u.OutputClause != null || u.TopRowFilter != null) throw Unsupported("UPDATE with FROM, OUTPUT or TOP");
            var target = u.Target as NamedTableReference ?? throw Unsupported("UPDATE of this target");
            PushTarget(target);
            string table = Target(target);
            var sets = u.SetClauses.Select(c =>
            {
                var a = c as AssignmentSetClause;
                if (a == null || a.Variable != null || a.Column == null || a.AssignmentKind != AssignmentKind.Equals) throw Unsupported("this SET clause");
                return Q(a.Column.MultiPartIdentifier.Identifiers.Last().Value) + " = " + Value(a.NewValue, TypeOfColumn(a.Column));
            }).ToList();
            string where = u.WhereClause != null ? " WHERE " + X(u.WhereClause.SearchCondition) : "";
            scopes.RemoveAt(scopes.Count - 1);
            return $"UPDATE {table} SET {string.Join(", ", sets)}{where}";
        }

        public string Delete(DeleteSpecification d)
        {
            if (d.FromClause != null || d.OutputClause != null || d.TopRowFilter != null) throw Unsupported("DELETE with FROM, OUTPUT or TOP");
            var target = d.Target as NamedTableReference ?? throw Unsupported("DELETE of this target");
            PushTarget(target);
            string table = Target(target);
            string where = d.WhereClause != null ? " WHERE " + X(d.WhereClause.SearchCondition) : "";
            scopes.RemoveAt(scopes.Count - 1);
            return $"DELETE FROM {table}{where}";
        }

        /// <summary>The table a DML statement writes.</summary>
        string Target(NamedTableReference t) => ObjectName(t.SchemaObject) + (t.Alias != null ? " AS " + Q(t.Alias.Value) : "");

        // ---------------------------------------------------------------- expressions

        string Cast(ScalarExpression value, DataTypeReference type)
        {
            string v = X(value), name = type.Name.BaseIdentifier.Value;
            switch (Types.Map(name))
            {
                // SQLite's CAST never fails: CAST('abc' AS INTEGER) gives 0, where SQL Server
                // raises a conversion error.
                case SqlType.Int: case SqlType.SmallInt: case SqlType.TinyInt: case SqlType.BigInt: return $"CAST({v} AS INTEGER)";
                // A string such as 'true' converts to 0 here. SQL Server turns 'TRUE' into 1.
                case SqlType.Bit: return $"(CAST({v} AS REAL) <> 0)";
                // Decimal precision and scale are dropped. CAST(1.005 AS decimal(10,2)) stays
                // 1.005 as a REAL, while SQL Server rounds it to 1.01.
                case SqlType.Float: case SqlType.Decimal: return $"CAST({v} AS REAL)";
                // The declared length is ignored. CAST('abcdef' AS nvarchar(3)) keeps all six
                // characters, where SQL Server truncates to 'abc'.
                case SqlType.NVarChar: return $"CAST({v} AS TEXT)";
                case SqlType.DateTime: return Is(name, "date") ? $"date({v})" : $"strftime('%Y-%m-%d %H:%M:%f', {v})";
                case SqlType.VarBinary: return $"CAST({v} AS BLOB)";
                default: throw Unsupported("the type " + name);
            }
        }

        /// <summary>'+': string concatenation when either side is a string, else addition; tsql_add decides at run time when neither type is known.</summary>
        string Add(BinaryExpression b)
        {
            SqlType? t1 = TypeOf(b.FirstExpression), t2 = TypeOf(b.SecondExpression);
            string a = X(b.FirstExpression), c = X(b.SecondExpression);
            bool n1 = t1 != null && t1 < SqlType.NVarChar || t1 == SqlType.Bit, n2 = t2 != null && t2 < SqlType.NVarChar || t2 == SqlType.Bit;
            if (t1 == SqlType.NVarChar && t2 == SqlType.NVarChar) return $"({a} || {c})";
            if (n1 && n2 || n1 && t2 == SqlType.NVarChar || n2 && t1 == SqlType.NVarChar) return $"({a} + {c})";
            return $"tsql_add({a}, {c})";
        }

        string Function(FunctionCall f)
        {
            if (f.CallTarget != null) throw Unsupported("user-defined functions");
            var p = f.Parameters;
            string A(int i) => X(p[i]);
            switch (f.FunctionName.Value.ToUpperInvariant())
            {
                case "COUNT_BIG": return "count(" + List(p) + ")";
                case "LEN": return $"length(rtrim({A(0)}))";
                // SQLite counts a negative start from the end, so SUBSTRING('abc', -1, 3) gives
                // 'c' here. SQL Server gives 'a', because it counts the positions before 1 against
                // the length.
                case "SUBSTRING": return $"substr({A(0)}, {A(1)}, {A(2)})";
                case "ISNULL": return $"ifnull({A(0)}, {A(1)})";
                case "GETDATE": return Now;
                case "SCOPE_IDENTITY": return session.Identity?.ToString(CultureInfo.InvariantCulture) ?? "NULL";
                case "SERVERPROPERTY": return ServerProperty(Convert.ToString(session.Eval(p[0], frame)));
                // A second argument (the quote character) is ignored, so brackets are always used.
                case "QUOTENAME": return $"('[' || replace({A(0)}, ']', ']]') || ']')";
                // A WITHIN GROUP ordering is not written, so the joined values come in SQLite's
                // order.
                case "STRING_AGG": return $"group_concat({A(0)}, {A(1)})";
                // The optional start position is ignored. instr is also case-sensitive, where SQL
                // Server under a case-insensitive collation is not.
                case "CHARINDEX": return $"instr({A(1)}, {A(0)})";
                case "OBJECT_ID":
                    // Tables and views from SQLite's catalogue, procedures from __procedures; "dbo." and brackets are ignored.
                    return "(SELECT id FROM (SELECT rowid AS id, name FROM main.sqlite_master WHERE type IN ('table', 'view') UNION ALL SELECT rowid + 1000000, name FROM main.__procedures)" +
                        $" WHERE name = replace(replace(replace({A(0)}, '[', ''), ']', ''), 'dbo.', '') COLLATE NOCASE LIMIT 1)";
                default: return Tokens(f);
            }
        }

        /// <summary>EF asks for the engine edition only: 3, as a full (Enterprise) server.</summary>
        static string ServerProperty(string name) => Is(name, "EngineEdition") ? "3" : "NULL";

        // ---------------------------------------------------------------- DDL

        static string TypeText(DataTypeReference t)
        {
            string name = t.Name.BaseIdentifier.Value;
            var ps = (t as ParameterizedDataTypeReference)?.Parameters;
            return ps == null || ps.Count == 0 || ps.Any(x => x is MaxLiteral) ? name : name + "(" + string.Join(",", ps.Select(x => x.Value)) + ")";
        }

        /// <summary>CREATE TABLE keeping each declared type name (SQLite reports it back); IDENTITY becomes INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
        public string CreateTable(CreateTableStatement c)
        {
            var defs = c.Definition.ColumnDefinitions.Select(col =>
            {
                string type = TypeText(col.DataType);
                // Only each column's name and type are written. NOT NULL, DEFAULT, the column and
                // table constraints and the IDENTITY seed and step are dropped, and SQLite does
                // not enforce declared lengths. So inserts that SQL Server would reject go through
                // here.
                return Q(col.ColumnIdentifier.Value) + " " + (col.IdentityOptions != null ? "INTEGER PRIMARY KEY AUTOINCREMENT"
                    : Types.Map(type) == SqlType.NVarChar ? type + " COLLATE NOCASE" : type);
            });
            return $"CREATE TABLE {Q(c.SchemaObjectName.BaseIdentifier.Value)} ({string.Join(", ", defs)})";
        }

        // ---------------------------------------------------------------- T-SQL types of expressions and output columns

        void PushScope(FromClause from)
        {
            var list = new List<Source>();
            if (from != null) foreach (var t in from.TableReferences) AddSources(t, list);
            scopes.Add(list);
        }

        void PushTarget(NamedTableReference t)
        {
            var list = new List<Source>();
            AddSources(t, list);
            scopes.Add(list);
        }

        void AddSources(TableReference t, List<Source> list)
        {
            switch (t)
            {
                case NamedTableReference n:
                    string name = n.SchemaObject.BaseIdentifier.Value;
                    bool info = Is(n.SchemaObject.SchemaIdentifier?.Value, "INFORMATION_SCHEMA");
                    list.Add(new Source { Alias = n.Alias?.Value ?? name, Table = info ? "INFORMATION_SCHEMA_" + name.ToUpperInvariant() : name });
                    break;
                case QueryDerivedTable d: list.Add(new Source { Alias = d.Alias?.Value, Query = d.QueryExpression }); break;
                case JoinTableReference j: AddSources(j.FirstTableReference, list); AddSources(j.SecondTableReference, list); break;
                case JoinParenthesisTableReference p: AddSources(p.Join, list); break;
            }
        }

        List<(string Name, SqlType? Type)> ColumnsOf(Source s) =>
            s.Columns ?? (s.Columns = s.Query != null ? Outputs(s.Query) : session.Engine.TableColumns(session, s.Table));

        /// <summary>Names and T-SQL types of a query's output columns (stars expanded).</summary>
        public List<(string Name, SqlType? Type)> Outputs(QueryExpression q)
        {
            var qs = q as QuerySpecification ?? throw Unsupported("UNION and parenthesised queries");
            var result = new List<(string, SqlType?)>();
            PushScope(qs.FromClause);
            try
            {
                foreach (var e in qs.SelectElements)
                    if (e is SelectScalarExpression se)
                        result.Add((se.ColumnName?.Value ?? (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers.Last().Value ?? "", TypeOf(se.Expression)));
                    else if (e is SelectStarExpression star)
                    {
                        string qualifier = star.Qualifier?.Identifiers.Last().Value;
                        foreach (var s in scopes[scopes.Count - 1].Where(s => qualifier == null || Is(s.Alias, qualifier)))
                            result.AddRange(ColumnsOf(s));
                    }
            }
            finally { scopes.RemoveAt(scopes.Count - 1); }
            return result;
        }

        SqlType? TypeOfColumn(ColumnReferenceExpression c)
        {
            if (c.ColumnType != ColumnType.Regular || c.MultiPartIdentifier == null) return null;
            var ids = c.MultiPartIdentifier.Identifiers;
            string col = ids[ids.Count - 1].Value, qualifier = ids.Count > 1 ? ids[ids.Count - 2].Value : null;
            for (int i = scopes.Count - 1; i >= 0; i--)
                foreach (var s in scopes[i])
                {
                    if (qualifier != null && !Is(s.Alias, qualifier)) continue;
                    var m = ColumnsOf(s).FirstOrDefault(x => Is(x.Name, col));
                    if (m.Name != null || qualifier != null) return m.Type;
                }
            return null;
        }

        static readonly SqlType?[] Rank = { SqlType.NVarChar, SqlType.Bit, SqlType.TinyInt, SqlType.SmallInt, SqlType.Int, SqlType.BigInt, SqlType.Decimal, SqlType.Float, SqlType.DateTime };

        static SqlType? Higher(SqlType? a, SqlType? b) => a == null ? b : b == null ? a : Array.IndexOf(Rank, a) >= Array.IndexOf(Rank, b) ? a : b;

        SqlType? FirstKnown(IEnumerable<ScalarExpression> es) => es.Where(e => e != null).Select(TypeOf).FirstOrDefault(t => t != null);

        public SqlType? TypeOf(ScalarExpression e)
        {
            switch (e)
            {
                case CastCall c: return Types.Map(c.DataType.Name.BaseIdentifier.Value);
                // SQL Server types an integer literal above int's range as decimal, not bigint.
                case IntegerLiteral i: return long.TryParse(i.Value, out var l) && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                case NumericLiteral _: case MoneyLiteral _: return SqlType.Decimal;
                case RealLiteral _: return SqlType.Float;
                case StringLiteral _: return SqlType.NVarChar;
                case BinaryLiteral _: return SqlType.VarBinary;
                case VariableReference v: return frame.Vars.TryGetValue(v.Name, out var var) ? var.Type : null;
                case GlobalVariableExpression _: return SqlType.Int;
                case ColumnReferenceExpression c: return TypeOfColumn(c);
                case ParenthesisExpression p: return TypeOf(p.Expression);
                case UnaryExpression u: return TypeOf(u.Expression);
                case BinaryExpression b:
                {
                    SqlType? a = TypeOf(b.FirstExpression), c = TypeOf(b.SecondExpression);
                    if (b.BinaryExpressionType == BinaryExpressionType.Add && (a == SqlType.NVarChar && (c == null || c == SqlType.NVarChar) || c == SqlType.NVarChar && a == null))
                        return SqlType.NVarChar;
                    return Higher(a, c);
                }
                case FunctionCall f: return FunctionType(f);
                case SearchedCaseExpression s: return FirstKnown(s.WhenClauses.Select(w => w.ThenExpression).Append(s.ElseExpression));
                case CoalesceExpression c: return FirstKnown(c.Expressions);
                case ScalarSubquery q: return Outputs(q.QueryExpression).Select(o => o.Type).FirstOrDefault();
                default: return null;
            }
        }

        SqlType? FunctionType(FunctionCall f)
        {
            var first = f.Parameters.Count > 0 ? f.Parameters[0] : null;
            switch (f.FunctionName.Value.ToUpperInvariant())
            {
                case "COUNT": case "LEN": case "CHARINDEX": case "OBJECT_ID": return SqlType.Int;
                case "COUNT_BIG": case "ROW_NUMBER": return SqlType.BigInt;
                case "SUM": case "AVG":
                    var t = TypeOf(first);
                    return t == SqlType.SmallInt || t == SqlType.TinyInt || t == SqlType.Bit ? SqlType.Int : t;
                case "MIN": case "MAX": return TypeOf(first);
                case "ISNULL": return FirstKnown(f.Parameters);
                case "GETDATE": return SqlType.DateTime;
                case "SCOPE_IDENTITY": return SqlType.Decimal;
                case "SUBSTRING": case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "REPLACE": case "QUOTENAME": case "STRING_AGG":
                    return SqlType.NVarChar;
                default: return null;
            }
        }
    }
}
