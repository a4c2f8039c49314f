// Stand-in for SQL Server (not the real product): T-SQL rewritten to SQLite SQL. A fragment is copied token
// by token; only the nodes where SQLite differs are written anew (names with [dbo]., N'…', variables, TOP and
// OFFSET/FETCH, '+' on strings, CAST targets, the T-SQL functions, INSERT/UPDATE/DELETE, CREATE TABLE).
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
        readonly Dictionary<string, QueryExpression> ctes = new Dictionary<string, QueryExpression>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> viewColumns; // DML through a view: view column -> table column
        string viewName;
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
                case ColumnReferenceExpression c when viewColumns != null && c.ColumnType == ColumnType.Regular:
                    return Column(c.MultiPartIdentifier.Identifiers.Last().Value);
                case ColumnReferenceExpression c when c.MultiPartIdentifier != null && c.MultiPartIdentifier.Count > 2:
                    return string.Join(".", c.MultiPartIdentifier.Identifiers.Skip(c.MultiPartIdentifier.Count - 2).Select(i => Q(i.Value)));
                case QuerySpecification q: return Query(q);
                case BinaryQueryExpression b:
                    string op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? "UNION" : b.BinaryQueryExpressionType.ToString().ToUpperInvariant();
                    return X(b.FirstQueryExpression) + " " + op + (b.All ? " ALL " : " ") + X(b.SecondQueryExpression) + OrderAndLimit(b.OrderByClause, null, b.OffsetClause);
                case QueryParenthesisExpression p: return X(p.QueryExpression) + OrderAndLimit(p.OrderByClause, null, p.OffsetClause);
                case FunctionCall f: return Function(f);
                case LeftFunctionCall l: return $"substr({X(l.Parameters[0])}, 1, {X(l.Parameters[1])})";
                case RightFunctionCall r:
                    string n2 = X(r.Parameters[1]);
                    return $"(CASE WHEN {n2} > 0 THEN substr({X(r.Parameters[0])}, -({n2})) ELSE '' END)";
                case CastCall c: return Cast(c.Parameter, c.DataType);
                case ConvertCall c: return Cast(c.Parameter, c.DataType);
                case TryCastCall c: return Cast(c.Parameter, c.DataType);
                case TryConvertCall c: return Cast(c.Parameter, c.DataType);
                case ParameterlessCall p: return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? Now : "'dbo'";
                case BinaryExpression b when b.BinaryExpressionType == BinaryExpressionType.Add: return Add(b);
                default: return Tokens(e);
            }
        }

        bool Special(TSqlFragment e) =>
            e is VariableReference || viewColumns != null && e is ColumnReferenceExpression || e is GlobalVariableExpression || e is StringLiteral || e is SchemaObjectName || e is NamedTableReference
            || e is ColumnReferenceExpression c && c.MultiPartIdentifier != null && c.MultiPartIdentifier.Count > 2
            || e is QueryExpression || e is FunctionCall || e is LeftFunctionCall || e is RightFunctionCall || e is CastCall || e is ConvertCall
            || e is TryCastCall || e is TryConvertCall || e is ParameterlessCall || e is BinaryExpression b && b.BinaryExpressionType == BinaryExpressionType.Add;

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
                    case TSqlTokenType.Identifier when t.Text.StartsWith("#"): sb.Append(Q(t.Text)); break;
                    case TSqlTokenType.Identifier when Previous(e.ScriptTokenStream, i) == TSqlTokenType.Collate:
                        sb.Append("NOCASE"); // any SQL Server collation: case-insensitive
                        break;
                    default: sb.Append(t.Text); break;
                }
            }
            return sb.ToString();
        }

        static TSqlTokenType Previous(IList<TSqlParserToken> tokens, int i)
        {
            while (--i >= 0 && tokens[i].TokenType == TSqlTokenType.WhiteSpace) { }
            return i < 0 ? TSqlTokenType.None : tokens[i].TokenType;
        }

        string ObjectName(SchemaObjectName n)
        {
            string schema = n.SchemaIdentifier?.Value, name = n.BaseIdentifier.Value;
            if (Is(schema, "INFORMATION_SCHEMA") && new[] { "COLUMNS", "TABLES", "VIEWS", "ROUTINES" }.Contains(name.ToUpperInvariant()))
                return "INFORMATION_SCHEMA_" + name.ToUpperInvariant();
            if (schema != null && !Is(schema, "dbo") || n.DatabaseIdentifier != null && !Is(n.DatabaseIdentifier.Value, session.Engine.DatabaseName))
                throw new SqlServerException(208, $"Invalid object name '{string.Join(".", n.Identifiers.Select(i => i.Value))}'.");
            return Q(name);
        }

        string Global(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "@@ROWCOUNT": return session.RowCount.ToString(CultureInfo.InvariantCulture);
                case "@@IDENTITY": return session.Identity?.ToString(CultureInfo.InvariantCulture) ?? "NULL";
                case "@@TRANCOUNT": return session.TranCount.ToString(CultureInfo.InvariantCulture);
                case "@@ERROR": return "0";
                case "@@SPID": return "55";
                case "@@VERSION": return Lit("Microsoft SQL Server 2012 (SP4) - 11.0.7001.0 (stand-in on SQLite)");
                case "@@SERVERNAME": return Lit(Environment.MachineName);
                case "@@LANGUAGE": return Lit("us_english");
                default: throw Unsupported(name);
            }
        }

        // ---------------------------------------------------------------- queries

        public string Select(SelectStatement s)
        {
            if (s.WithCtesAndXmlNamespaces == null) return X(s.QueryExpression);
            var parts = new List<string>();
            foreach (var c in s.WithCtesAndXmlNamespaces.CommonTableExpressions)
            {
                ctes[c.ExpressionName.Value] = c.QueryExpression;
                string cols = c.Columns.Count > 0 ? "(" + string.Join(", ", c.Columns.Select(i => Q(i.Value))) + ")" : "";
                parts.Add($"{Q(c.ExpressionName.Value)}{cols} AS ({X(c.QueryExpression)})");
            }
            return "WITH " + string.Join(", ", parts) + " " + X(s.QueryExpression);
        }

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
            if (names.Count == 0 && i.InsertSource is ValuesInsertSource vs && vs.RowValues.Count > 0 && vs.RowValues[0].ColumnValues.Count == all.Count - 1)
            {
                // INSERT INTO T VALUES (…) leaves out the IDENTITY column in T-SQL.
                var id = session.RunSql("SELECT name FROM pragma_table_info(?1) WHERE pk = 1 AND upper(type) = 'INTEGER'", new List<object> { name });
                if (id.Rows.Count == 1) names = all.Select(c => c.Name).Where(c => !Is(c, (string)id.Rows[0][0])).ToList();
            }
            scopes.Add(new List<Source>());
            switch (i.InsertSource)
            {
                case ValuesInsertSource v when v.IsDefaultValues: source = "DEFAULT VALUES"; break;
                case ValuesInsertSource v:
                    source = "VALUES " + string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select((e, k) =>
                        Value(e, all.FirstOrDefault(c => k < names.Count && Is(c.Name, names[k])).Type))) + ")"));
                    break;
                case SelectInsertSource s: source = X(s.Select); break;
                default: throw Unsupported("INSERT … EXEC");
            }
            scopes.RemoveAt(scopes.Count - 1);
            string table = Target(target);
            string columns = names.Count > 0 ? " (" + string.Join(", ", names.Select(Column)) + ")" : "";
            return $"INSERT INTO {table}{columns} {source}";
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
                if (a == null || a.Variable != null || a.Column == null) throw Unsupported("this SET clause");
                string col = Column(a.Column.MultiPartIdentifier.Identifiers.Last().Value);
                if (a.AssignmentKind == AssignmentKind.Equals) return col + " = " + Value(a.NewValue, TypeOfColumn(a.Column));
                var op = new Dictionary<AssignmentKind, string> { [AssignmentKind.AddEquals] = "+", [AssignmentKind.SubtractEquals] = "-",
                    [AssignmentKind.MultiplyEquals] = "*", [AssignmentKind.DivideEquals] = "/", [AssignmentKind.ModEquals] = "%" };
                return $"{col} = {(a.AssignmentKind == AssignmentKind.AddEquals ? $"tsql_add({col}, {X(a.NewValue)})" : $"{col} {op[a.AssignmentKind]} ({X(a.NewValue)})")}";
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

        /// <summary>The table a DML statement writes. Through a view over a single table (as SQL Server allows)
        /// the statement goes to that table with the view's columns renamed.</summary>
        string Target(NamedTableReference t)
        {
            string name = ObjectName(t.SchemaObject);
            var body = session.RunSql("SELECT body FROM __views WHERE name = ?1", new List<object> { t.SchemaObject.BaseIdentifier.Value });
            if (body.Rows.Count == 0) return t.Alias != null ? name + " AS " + Q(t.Alias.Value) : name;
            viewName = t.SchemaObject.BaseIdentifier.Value;
            var q = (((TSqlScript)Session.Parse((string)body.Rows[0][0])).Batches[0].Statements[0] as SelectStatement)?.QueryExpression as QuerySpecification;
            var from = q?.FromClause?.TableReferences.Count == 1 ? q.FromClause.TableReferences[0] as NamedTableReference : null;
            if (from == null || q.GroupByClause != null || q.UniqueRowFilter == UniqueRowFilter.Distinct || q.TopRowFilter != null)
                throw new SqlServerException(4405, $"View or function '{viewName}' is not updatable because the modification affects multiple base tables.");
            viewColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var e in q.SelectElements)
                if (e is SelectStarExpression)
                    foreach (var c in session.Engine.TableColumns(session, from.SchemaObject.BaseIdentifier.Value)) viewColumns[c.Name] = c.Name;
                else if (e is SelectScalarExpression se && se.Expression is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular)
                    viewColumns[se.ColumnName?.Value ?? cr.MultiPartIdentifier.Identifiers.Last().Value] = cr.MultiPartIdentifier.Identifiers.Last().Value;
            return ObjectName(from.SchemaObject);
        }

        string Column(string name) => viewColumns == null ? Q(name) : viewColumns.TryGetValue(name, out var c) ? Q(c)
            : throw new SqlServerException(4406, $"Update or insert of view or function '{viewName}' failed because it contains a derived or constant field.");

        // ---------------------------------------------------------------- expressions

        string Cast(ScalarExpression value, DataTypeReference type)
        {
            string v = X(value), name = type.Name.BaseIdentifier.Value;
            switch (Types.Map(name))
            {
                case SqlType.Int: case SqlType.SmallInt: case SqlType.TinyInt: case SqlType.BigInt: return $"CAST({v} AS INTEGER)";
                case SqlType.Bit: return $"(CAST({v} AS REAL) <> 0)";
                case SqlType.Float: case SqlType.Decimal: return $"CAST({v} AS REAL)";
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
            if (t1 == SqlType.DateTime && n2) return $"strftime('%Y-%m-%d %H:%M:%f', {a}, ({c}) || ' days')";
            return $"tsql_add({a}, {c})";
        }

        static string DatePart(ScalarExpression e)
        {
            string p = ((e as Literal)?.Value ?? (e as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers.Last().Value ?? "").ToLowerInvariant();
            switch (p)
            {
                case "year": case "yy": case "yyyy": return "year";
                case "month": case "mm": case "m": return "month";
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": return "day";
                case "week": case "wk": case "ww": return "week";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "weekday": case "dw": return "weekday";
                default: throw Unsupported("the date part " + p);
            }
        }

        string Function(FunctionCall f)
        {
            if (f.CallTarget != null) throw Unsupported("user-defined functions");
            var p = f.Parameters;
            string A(int i) => X(p[i]);
            string over = f.OverClause != null ? " " + X(f.OverClause) : "";
            switch (f.FunctionName.Value.ToUpperInvariant())
            {
                case "COUNT_BIG": return "count(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + List(p) + ")" + over;
                case "LEN": return $"length(rtrim({A(0)}))";
                case "SUBSTRING": return $"substr({A(0)}, {A(1)}, {A(2)})";
                case "ISNULL": return $"ifnull({A(0)}, {A(1)})";
                case "GETDATE": case "SYSDATETIME": return Now;
                case "GETUTCDATE": case "SYSUTCDATETIME": return "strftime('%Y-%m-%d %H:%M:%f', 'now')";
                case "SCOPE_IDENTITY": return session.Identity?.ToString(CultureInfo.InvariantCulture) ?? "NULL";
                case "SERVERPROPERTY": return ServerProperty(Convert.ToString(session.Eval(p[0], frame)));
                case "DB_NAME": return Lit(session.Engine.DatabaseName);
                case "ERROR_MESSAGE": return Lit(frame.Caught?.Message);
                case "ERROR_NUMBER": return frame.Caught?.Number.ToString(CultureInfo.InvariantCulture) ?? "NULL";
                case "QUOTENAME":
                {
                    string q = p.Count > 1 ? Convert.ToString(session.Eval(p[1], frame)) : "[";
                    string open = q == "]" ? "[" : q == ")" ? "(" : q, close = q == "[" ? "]" : q == "(" ? ")" : q;
                    return $"({Lit(open)} || replace({A(0)}, {Lit(close)}, {Lit(close + close)}) || {Lit(close)})";
                }
                case "STRING_AGG":
                    return $"group_concat({A(0)}, {A(1)}{(f.WithinGroupClause != null ? " " + X(f.WithinGroupClause.OrderByClause) : "")})";
                case "CHARINDEX":
                    if (p.Count < 3) return $"instr({A(1)}, {A(0)})";
                    return $"(CASE WHEN instr(substr({A(1)}, {A(2)}), {A(0)}) > 0 THEN instr(substr({A(1)}, {A(2)}), {A(0)}) + ({A(2)}) - 1 ELSE 0 END)";
                case "REPLICATE": return $"replace(hex(zeroblob({A(1)})), '00', {A(0)})";
                case "SPACE": return $"replace(hex(zeroblob({A(0)})), '00', ' ')";
                case "NEWID": return "lower(hex(randomblob(16)))";
                case "YEAR": return $"CAST(strftime('%Y', {A(0)}) AS INTEGER)";
                case "MONTH": return $"CAST(strftime('%m', {A(0)}) AS INTEGER)";
                case "DAY": return $"CAST(strftime('%d', {A(0)}) AS INTEGER)";
                case "DATEPART":
                {
                    var fmt = new Dictionary<string, string> { ["year"] = "%Y", ["month"] = "%m", ["day"] = "%d", ["week"] = "%W", ["hour"] = "%H", ["minute"] = "%M", ["second"] = "%S", ["weekday"] = "%w" };
                    string part = DatePart(p[0]);
                    return $"(CAST(strftime('{fmt[part]}', {A(1)}) AS INTEGER){(part == "weekday" ? " + 1" : "")})";
                }
                case "DATEADD":
                {
                    string part = DatePart(p[0]), n = A(1);
                    if (part == "week") { part = "day"; n = $"({n}) * 7"; }
                    return $"strftime('%Y-%m-%d %H:%M:%f', {A(2)}, ({n}) || ' {part}s')";
                }
                case "DATEDIFF":
                {
                    string a = A(1), b = A(2);
                    switch (DatePart(p[0]))
                    {
                        case "year": return $"(CAST(strftime('%Y', {b}) AS INTEGER) - CAST(strftime('%Y', {a}) AS INTEGER))";
                        case "month": return $"((CAST(strftime('%Y', {b}) AS INTEGER) - CAST(strftime('%Y', {a}) AS INTEGER)) * 12 + CAST(strftime('%m', {b}) AS INTEGER) - CAST(strftime('%m', {a}) AS INTEGER))";
                        case "day": return $"CAST(round(julianday(date({b})) - julianday(date({a}))) AS INTEGER)";
                        case "hour": return $"CAST(round((julianday(strftime('%Y-%m-%d %H:00', {b})) - julianday(strftime('%Y-%m-%d %H:00', {a}))) * 24) AS INTEGER)";
                        case "minute": return $"CAST(round((julianday(strftime('%Y-%m-%d %H:%M', {b})) - julianday(strftime('%Y-%m-%d %H:%M', {a}))) * 1440) AS INTEGER)";
                        case "second": return $"CAST(round((julianday(strftime('%Y-%m-%d %H:%M:%S', {b})) - julianday(strftime('%Y-%m-%d %H:%M:%S', {a}))) * 86400) AS INTEGER)";
                        default: throw Unsupported("DATEDIFF by week");
                    }
                }
                case "OBJECT_ID":
                    // Tables and views from SQLite's catalogue, procedures from __procedures; "dbo." and brackets are ignored.
                    return "(SELECT id FROM (SELECT rowid AS id, name FROM main.sqlite_master WHERE type IN ('table', 'view') UNION ALL SELECT rowid + 1000000, name FROM main.__procedures)" +
                        $" WHERE name = replace(replace(replace({A(0)}, '[', ''), ']', ''), 'dbo.', '') COLLATE NOCASE LIMIT 1)";
                default: return Tokens(f);
            }
        }

        static string ServerProperty(string name)
        {
            switch (name?.ToUpperInvariant())
            {
                case "ENGINEEDITION": return "3";
                case "PRODUCTVERSION": return Lit("11.0.7001.0");
                case "PRODUCTLEVEL": return Lit("SP4");
                case "PRODUCTMAJORVERSION": return Lit("11");
                case "EDITION": return Lit("Enterprise Edition (64-bit)");
                case "COLLATION": return Lit("SQL_Latin1_General_CP1_CI_AS");
                case "MACHINENAME": case "SERVERNAME": return Lit(Environment.MachineName);
                default: return "NULL";
            }
        }

        // ---------------------------------------------------------------- DDL

        static string TypeText(DataTypeReference t)
        {
            string name = t.Name.BaseIdentifier.Value;
            if (Is(name, "sysname")) return "nvarchar(128)";
            var ps = (t as ParameterizedDataTypeReference)?.Parameters;
            return ps == null || ps.Count == 0 || ps.Any(x => x is MaxLiteral) ? name : name + "(" + string.Join(",", ps.Select(x => x.Value)) + ")";
        }

        /// <summary>CREATE TABLE keeping each declared type name (SQLite reports it back); IDENTITY becomes INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
        public string CreateTable(CreateTableStatement c)
        {
            string name = c.SchemaObjectName.BaseIdentifier.Value, identity = null;
            var defs = new List<string>();
            foreach (var col in c.Definition.ColumnDefinitions)
            {
                string colName = col.ColumnIdentifier.Value;
                if (col.ComputedColumnExpression != null)
                {
                    defs.Add($"{Q(colName)} AS ({X(col.ComputedColumnExpression)})");
                    continue;
                }
                var sb = new StringBuilder(Q(colName)).Append(' ');
                string type = TypeText(col.DataType);
                if (col.IdentityOptions != null)
                {
                    identity = colName;
                    sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
                }
                else
                {
                    sb.Append(type);
                    foreach (var k in col.Constraints)
                        if (k is NullableConstraintDefinition nc && !nc.Nullable) sb.Append(" NOT NULL");
                        else if (k is UniqueConstraintDefinition uc) sb.Append(uc.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
                    if (Types.Map(type) == SqlType.NVarChar) sb.Append(" COLLATE NOCASE");
                }
                if (col.DefaultConstraint != null) sb.Append(" DEFAULT (").Append(X(col.DefaultConstraint.Expression)).Append(')');
                defs.Add(sb.ToString());
            }
            foreach (var u in c.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                if (identity != null && u.IsPrimaryKey && cols.Count == 1 && Is(cols[0], identity)) continue;
                defs.Add((u.IsPrimaryKey && identity == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Q)) + ")");
            }
            return $"CREATE {(name.StartsWith("#") ? "TEMP " : "")}TABLE {Q(name)} ({string.Join(", ", defs)})";
        }

        public string CreateIndex(CreateIndexStatement i)
        {
            string table = i.OnName.BaseIdentifier.Value;
            return $"CREATE {(i.Unique ? "UNIQUE " : "")}INDEX {Q(table + "_" + i.Name.Value)} ON {Q(table)} ({string.Join(", ", i.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value)))})";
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
                    list.Add(new Source
                    {
                        Alias = n.Alias?.Value ?? name,
                        Table = info ? "INFORMATION_SCHEMA_" + name.ToUpperInvariant() : name,
                        Query = ctes.TryGetValue(name, out var cte) ? cte : null
                    });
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
            switch (q)
            {
                case BinaryQueryExpression b: return Outputs(b.FirstQueryExpression);
                case QueryParenthesisExpression p: return Outputs(p.QueryExpression);
            }
            var qs = (QuerySpecification)q;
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
                case ConvertCall c: return Types.Map(c.DataType.Name.BaseIdentifier.Value);
                case TryCastCall c: return Types.Map(c.DataType.Name.BaseIdentifier.Value);
                case TryConvertCall c: return Types.Map(c.DataType.Name.BaseIdentifier.Value);
                case IntegerLiteral i: return long.TryParse(i.Value, out var l) && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                case NumericLiteral _: case MoneyLiteral _: return SqlType.Decimal;
                case RealLiteral _: return SqlType.Float;
                case StringLiteral _: return SqlType.NVarChar;
                case BinaryLiteral _: return SqlType.VarBinary;
                case VariableReference v: return frame.Vars.TryGetValue(v.Name, out var var) ? var.Type : null;
                case GlobalVariableExpression g: return Is(g.Name, "@@VERSION") || Is(g.Name, "@@SERVERNAME") || Is(g.Name, "@@LANGUAGE") ? SqlType.NVarChar : Is(g.Name, "@@IDENTITY") ? SqlType.Decimal : SqlType.Int;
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
                case LeftFunctionCall _: case RightFunctionCall _: return SqlType.NVarChar;
                case ParameterlessCall p: return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? SqlType.DateTime : SqlType.NVarChar;
                case SearchedCaseExpression s: return FirstKnown(s.WhenClauses.Select(w => w.ThenExpression).Append(s.ElseExpression));
                case SimpleCaseExpression s: return FirstKnown(s.WhenClauses.Select(w => w.ThenExpression).Append(s.ElseExpression));
                case CoalesceExpression c: return FirstKnown(c.Expressions);
                case NullIfExpression n: return TypeOf(n.FirstExpression);
                case IIfCall i: return FirstKnown(new[] { i.ThenExpression, i.ElseExpression });
                case ScalarSubquery q: return Outputs(q.QueryExpression).Select(o => o.Type).FirstOrDefault();
                default: return null;
            }
        }

        SqlType? FunctionType(FunctionCall f)
        {
            var first = f.Parameters.Count > 0 ? f.Parameters[0] : null;
            switch (f.FunctionName.Value.ToUpperInvariant())
            {
                case "COUNT": case "LEN": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY":
                case "OBJECT_ID": case "ERROR_NUMBER": case "DATALENGTH": return SqlType.Int;
                case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": return SqlType.BigInt;
                case "SUM": case "AVG":
                    var t = TypeOf(first);
                    return t == SqlType.SmallInt || t == SqlType.TinyInt || t == SqlType.Bit ? SqlType.Int : t;
                case "MIN": case "MAX": case "ABS": case "ROUND": case "FLOOR": case "CEILING": return TypeOf(first);
                case "ISNULL": return FirstKnown(f.Parameters);
                case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": case "SYSUTCDATETIME": return SqlType.DateTime;
                case "DATEADD": return SqlType.DateTime;
                case "SCOPE_IDENTITY": return SqlType.Decimal;
                case "SUBSTRING": case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REPLACE": case "QUOTENAME":
                case "STRING_AGG": case "CONCAT": case "REPLICATE": case "SPACE": case "DB_NAME": case "ERROR_MESSAGE": case "NEWID":
                case "REVERSE": case "CHAR": case "NCHAR": return SqlType.NVarChar;
                default: return null;
            }
        }
    }
}
