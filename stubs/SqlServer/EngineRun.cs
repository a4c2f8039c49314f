// Stand-in for SQL Server (not the real product): the T-SQL statements the engine runs itself —
// variables, SET, IF, BEGIN/END, EXEC of procedures and strings, sp_executesql, RETURN and the DDL
// (procedures, views, tables); queries and DML go on to SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>
    /// Parses T-SQL with ScriptDom and runs it statement by statement in a Frame of variables.
    /// Variables, SET, IF, blocks, EXEC and the DDL are handled here, while expressions, queries
    /// and DML are rewritten for SQLite and run there. Procedures are kept as text in a
    /// __procedures table. Statement types outside the switch, SELECT … INTO and DROP TABLE raise
    /// error 50000, where SQL Server would run them.
    /// </summary>
    sealed class Var
    {
        public SqlType? Type;
        public object Value; // SQLite form: long, double, string, byte[] or null
    }

    /// <summary>The variables and control state of one batch, procedure call or dynamic statement.</summary>
    sealed class Frame
    {
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public BatchResult Result;
        public int? ReturnValue;
        public bool Returned;
    }

    /// <summary>An argument of a procedure call (Name null when positional).</summary>
    sealed class Arg
    {
        public string Name;
        public object Value;
        public bool Output;
        public string Param;
    }

    sealed partial class Session
    {
        internal static TSqlFragment Parse(string sql)
        {
            var fragment = new TSql160Parser(true).Parse(new StringReader(sql), out IList<ParseError> errors);
            if (errors.Count > 0) throw new SqlServerException(102, errors[0].Message);
            return fragment;
        }

        /// <summary>Runs T-SQL text; each GO-separated batch gets fresh variables when newBatches is set.</summary>
        void RunText(string sql, Frame f, bool newBatches)
        {
            foreach (var batch in ((TSqlScript)Parse(sql)).Batches)
            {
                var frame = newBatches ? new Frame { Result = f.Result } : f;
                RunList(batch.Statements, frame);
                if (frame.Returned) { f.ReturnValue = frame.ReturnValue; return; }
            }
        }

        void RunList(IEnumerable<TSqlStatement> statements, Frame f)
        {
            foreach (var st in statements)
            {
                Run(st, f);
                if (f.Returned) return;
            }
        }

        void Run(TSqlStatement st, Frame f)
        {
            switch (st)
            {
                case SelectStatement s: RunSelect(s, f); break;
                case InsertStatement _: case UpdateStatement _: case DeleteStatement _: RunDml(st, f); break;
                case DeclareVariableStatement d:
                    foreach (var e in d.Declarations)
                    {
                        var type = Types.Map(e.DataType.Name.BaseIdentifier.Value);
                        f.Vars[e.VariableName.Value] = new Var { Type = type, Value = e.Value == null ? null : Types.Coerce(Eval(e.Value, f), type) };
                    }
                    break;
                case SetVariableStatement sv:
                {
                    var v = GetVar(f, sv.Variable.Name);
                    v.Value = Types.Coerce(Eval(sv.Expression, f), v.Type);
                    break;
                }
                case IfStatement i:
                    if (Condition(i.Predicate, f)) Run(i.ThenStatement, f);
                    else if (i.ElseStatement != null) Run(i.ElseStatement, f);
                    break;
                case BeginEndBlockStatement b: RunList(b.StatementList.Statements, f); break;
                case ReturnStatement r:
                    f.ReturnValue = r.Expression == null ? 0 : (int)((long?)Types.Coerce(Eval(r.Expression, f), SqlType.Int) ?? 0);
                    f.Returned = true;
                    break;
                case ExecuteStatement e: RunExecute(e.ExecuteSpecification, f); break;
                case ProcedureStatementBody p: SaveProcedure(p); break;
                case ViewStatementBody v: CreateView(v, f); break;
                case CreateTableStatement c: Ddl(new SqlWriter(this, f).CreateTable(c)); break;
                case DropObjectsStatement d: Drop(d); break;
                default: throw new SqlServerException(50000, $"The SQL Server stand-in does not support {st.GetType().Name}.");
            }
        }

        internal Var GetVar(Frame f, string name) =>
            f.Vars.TryGetValue(name, out var v) ? v : throw new SqlServerException(137, $"Must declare the scalar variable \"{name}\".");

        /// <summary>The value of a scalar expression (literals and variables directly, the rest through SQLite).</summary>
        internal object Eval(ScalarExpression e, Frame f)
        {
            switch (e)
            {
                case IntegerLiteral i: return long.Parse(i.Value);
                case StringLiteral s: return s.Value;
                case NullLiteral _: return null;
                case VariableReference v: return GetVar(f, v.Name).Value;
            }
            var w = new SqlWriter(this, f);
            var r = RunSql("SELECT " + w.X(e), w.Args);
            return r.Rows.Count > 0 ? r.Rows[0][0] : null;
        }

        bool Condition(BooleanExpression b, Frame f)
        {
            var w = new SqlWriter(this, f);
            var r = RunSql("SELECT CASE WHEN " + w.X(b) + " THEN 1 ELSE 0 END", w.Args);
            return r.Rows[0][0] is long l && l == 1;
        }

        void RunSelect(SelectStatement s, Frame f)
        {
            if (s.Into != null) throw new SqlServerException(50000, "The SQL Server stand-in does not support SELECT … INTO.");
            if (s.QueryExpression is QuerySpecification q && q.SelectElements.Any(e => e is SelectSetVariable))
            {
                AssignSelect(s, q, f);
                return;
            }
            var w = new SqlWriter(this, f);
            var raw = RunSql(w.Select(s), w.Args);
            RowCount = raw.Rows.Count;
            f.Result.Statements.Add(ToResult(raw, w.Outputs(s.QueryExpression)));
        }

        /// <summary>SELECT @v = … : the last row's values go to the variables.</summary>
        void AssignSelect(SelectStatement s, QuerySpecification q, Frame f)
        {
            var sets = q.SelectElements.Cast<SelectSetVariable>().ToList();
            var w = new SqlWriter(this, f);
            var raw = RunSql(w.Select(s), w.Args);
            RowCount = raw.Rows.Count;
            if (raw.Rows.Count == 0) return;
            for (int c = 0; c < sets.Count; c++)
            {
                var v = GetVar(f, sets[c].Variable.Name);
                v.Value = Types.Coerce(raw.Rows[raw.Rows.Count - 1][c], v.Type);
            }
        }

        void RunDml(TSqlStatement st, Frame f)
        {
            var w = new SqlWriter(this, f);
            string sql = st is InsertStatement i ? w.Insert(i.InsertSpecification)
                : st is UpdateStatement u ? w.Update(u.UpdateSpecification) : w.Delete(((DeleteStatement)st).DeleteSpecification);
            var raw = RunSql(sql, w.Args);
            RowCount = raw.Changes;
            // Identity takes SQLite's last rowid after any insert that changed rows, even on a
            // table with no IDENTITY column. Because it is held by the session, an insert inside a
            // called procedure also sets it for the caller. SQL Server's SCOPE_IDENTITY differs:
            // it is NULL without an identity column and is kept per scope.
            if (st is InsertStatement && raw.Changes > 0) Identity = SQLitePCL.raw.sqlite3_last_insert_rowid(db);
            f.Result.Statements.Add(new StatementResult { RowCount = raw.Changes, HasRowCount = true });
        }

        void RunExecute(ExecuteSpecification spec, Frame f)
        {
            switch (spec.ExecutableEntity)
            {
                case ExecutableStringList list:
                    // EXEC(N'…' + @x): a batch of its own that shares no variables with the caller.
                    RunText(string.Concat(list.Strings.Select(x => Convert.ToString(Eval(x, f)))), new Frame { Result = f.Result }, false);
                    break;
                case ExecutableProcedureReference pr:
                    string name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
                    // The OUTPUT keyword on an argument is not recorded, because Output stays
                    // false. So EXEC from T-SQL never writes a value back into the caller's
                    // variable, unlike SQL Server.
                    var args = pr.Parameters.Select(p => new Arg { Name = p.Variable?.Name, Value = Eval(p.ParameterValue, f) }).ToList();
                    if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecuteSqlProc(args, f.Result); else CallProcedure(name, args, f.Result);
                    break;
                default: throw new SqlServerException(50000, "The SQL Server stand-in does not support this EXEC form.");
            }
        }

        /// <summary>Binds the arguments to the parameters (named, positional, defaults) in a new frame.</summary>
        Frame Bind(string proc, IList<ProcedureParameter> ps, List<Arg> args, BatchResult result)
        {
            var f = new Frame { Result = result };
            // Only the leading positional arguments are bound. A positional argument after a named
            // one is dropped without error, whereas SQL Server rejects such a call.
            int positional = args.TakeWhile(a => a.Name == null).Count();
            if (positional > ps.Count) throw new SqlServerException(8144, $"Procedure or function {proc} has too many arguments specified.");
            foreach (var a in args.Where(a => a.Name != null))
                if (!ps.Any(p => p.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlServerException(8145, $"{a.Name} is not a parameter for procedure {proc}.");
            for (int i = 0; i < ps.Count; i++)
            {
                string name = ps[i].VariableName.Value;
                var a = i < positional ? args[i] : args.FirstOrDefault(x => name.Equals(x.Name, StringComparison.OrdinalIgnoreCase));
                var type = Types.Map(ps[i].DataType.Name.BaseIdentifier.Value);
                object value;
                if (a != null) value = a.Value;
                else if (ps[i].Value != null) value = Eval(ps[i].Value, f);
                else throw new SqlServerException(201, $"Procedure or function '{proc}' expects parameter '{name}', which was not supplied.");
                if (a != null) a.Param = name;
                f.Vars[name] = new Var { Type = type, Value = Types.Coerce(value, type) };
            }
            return f;
        }

        void CopyOutputs(Frame f, List<Arg> args)
        {
            foreach (var a in args.Where(a => a.Output && a.Param != null)) a.Value = f.Vars[a.Param].Value;
        }

        internal int CallProcedure(string name, List<Arg> args, BatchResult result)
        {
            var proc = LoadProcedure(name) ?? throw new SqlServerException(2812, $"Could not find stored procedure '{name}'.");
            var f = Bind(name, proc.Parameters, args, result);
            RunList(proc.StatementList.Statements, f);
            CopyOutputs(f, args);
            return f.ReturnValue ?? 0;
        }

        /// <summary>sp_executesql @stmt, N'@a int, @b nvarchar(50) OUTPUT', @a = …, @b = … OUTPUT</summary>
        int ExecuteSqlProc(List<Arg> args, BatchResult result)
        {
            if (args.Count == 0 || args[0].Value == null) throw new SqlServerException(50000, "sp_executesql needs the statement as its first parameter.");
            string declaration = args.Count > 1 ? Convert.ToString(args[1].Value) : "";
            var ps = string.IsNullOrWhiteSpace(declaration) ? new List<ProcedureParameter>()
                : ((TSqlScript)Parse("CREATE PROCEDURE __sp_executesql " + declaration + " AS RETURN")).Batches[0].Statements.OfType<ProcedureStatementBody>().Single().Parameters.ToList();
            var rest = args.Skip(2).ToList();
            var f = Bind("sp_executesql", ps, rest, result);
            RunText(Convert.ToString(args[0].Value), f, false);
            CopyOutputs(f, rest);
            return f.ReturnValue ?? 0;
        }

        ProcedureStatementBody LoadProcedure(string name)
        {
            lock (Engine.ProcCache)
                if (Engine.ProcCache.TryGetValue(name, out var cached)) return cached;
            var r = RunSql("SELECT body FROM __procedures WHERE name = ?1", new List<object> { name });
            if (r.Rows.Count == 0) return null;
            var proc = ((TSqlScript)Parse((string)r.Rows[0][0])).Batches[0].Statements.OfType<ProcedureStatementBody>().Single();
            lock (Engine.ProcCache) Engine.ProcCache[name] = proc;
            return proc;
        }

        void SaveProcedure(ProcedureStatementBody p)
        {
            // ALTER PROCEDURE and CREATE OR ALTER PROCEDURE also reach this method as
            // ProcedureStatementBody. When the procedure already exists they fail with 2714 here,
            // where SQL Server would replace the body.
            string name = p.ProcedureReference.Name.BaseIdentifier.Value;
            bool exists = RunSql("SELECT 1 FROM __procedures WHERE name = ?1", new List<object> { name }).Rows.Count > 0;
            if (exists) throw new SqlServerException(2714, $"There is already an object named '{name}' in the database.");
            RunSql("INSERT INTO __procedures(name, body) VALUES (?1, ?2)", new List<object> { name, Text(p) });
            Engine.SchemaChanged();
        }

        static string Text(TSqlFragment f) =>
            string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));

        /// <summary>CREATE VIEW: the rewritten SELECT goes to SQLite; the T-SQL type of each column is kept in __viewcols.</summary>
        void CreateView(ViewStatementBody v, Frame f)
        {
            string name = v.SchemaObjectName.BaseIdentifier.Value;
            var w = new SqlWriter(this, f);
            string select = w.Select(v.SelectStatement);
            if (w.Args.Count > 0) throw new SqlServerException(50000, "A view cannot use variables or parameters.");
            Ddl($"CREATE VIEW {SqlWriter.Q(name)} AS {select}");
            var outputs = w.Outputs(v.SelectStatement.QueryExpression);
            var probe = RunSql($"SELECT * FROM {SqlWriter.Q(name)} LIMIT 0", null);
            RunSql("DELETE FROM __viewcols WHERE vname = ?1", new List<object> { name });
            for (int c = 0; c < probe.Names.Length; c++)
            {
                var type = Types.Map(probe.DeclTypes[c]) ?? (outputs.Count == probe.Names.Length ? outputs[c].Type
                    : outputs.FirstOrDefault(o => string.Equals(o.Name, probe.Names[c], StringComparison.OrdinalIgnoreCase)).Type);
                RunSql("INSERT INTO __viewcols(vname, cname, ctype) VALUES (?1, ?2, ?3)", new List<object> { name, probe.Names[c], Types.Name(type) });
            }
            Engine.SchemaChanged();
        }

        void Drop(DropObjectsStatement d)
        {
            foreach (var o in d.Objects)
            {
                string name = o.BaseIdentifier.Value;
                switch (d)
                {
                    case DropViewStatement _:
                        Ddl($"DROP VIEW {SqlWriter.Q(name)}");
                        RunSql("DELETE FROM __viewcols WHERE vname = ?1", new List<object> { name });
                        break;
                    case DropProcedureStatement _:
                        var r = RunSql("DELETE FROM __procedures WHERE name = ?1", new List<object> { name });
                        // IF EXISTS on DROP PROCEDURE is not checked, so dropping a missing
                        // procedure raises 3701 even with IF EXISTS. SQL Server skips it silently.
                        if (r.Changes == 0)
                            throw new SqlServerException(3701, $"Cannot drop the procedure '{name}', because it does not exist or you do not have permission.");
                        break;
                    default: throw new SqlServerException(50000, $"The SQL Server stand-in does not support {d.GetType().Name}.");
                }
            }
            Engine.SchemaChanged();
        }

        void Ddl(string sql)
        {
            RunSql(sql, null);
            Engine.SchemaChanged();
        }
    }
}
