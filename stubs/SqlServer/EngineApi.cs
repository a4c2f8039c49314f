// Stand-in for SQL Server (not the real product): the types shared by the TDS front end
// (Tds*.cs) and the T-SQL engine that runs the work on SQLite (Engine*.cs).
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    /// <summary>SQL types as they travel over TDS.</summary>
    public enum SqlType { Int, SmallInt, TinyInt, BigInt, Float, Decimal, NVarChar, DateTime, Bit, VarBinary }

    public sealed class ColumnInfo
    {
        public string Name;
        public SqlType Type;
        /// <summary>Character length for NVarChar (-1 = max); ignored for the others.</summary>
        public int Length = -1;
    }

    /// <summary>A parameter of an RPC call or of sp_executesql (name with its leading '@').</summary>
    public sealed class SqlParam
    {
        public string Name;
        public SqlType Type;
        public object Value; // null for SQL NULL; int/short/byte/long/double/decimal/string/DateTime/bool/byte[]
        public bool IsOutput;
    }

    /// <summary>One statement's outcome: a result set (Columns not null) and/or a row count.</summary>
    public sealed class StatementResult
    {
        public List<ColumnInfo> Columns;
        public List<object[]> Rows = new List<object[]>();
        public long RowCount;
        public bool HasRowCount;
    }

    public sealed class BatchResult
    {
        public List<StatementResult> Statements = new List<StatementResult>();
        /// <summary>Return status of a procedure call (RPC), if any.</summary>
        public int? ReturnStatus;
        /// <summary>Values of output parameters after an RPC, in the order they were sent.</summary>
        public List<SqlParam> OutputParams = new List<SqlParam>();
    }

    /// <summary>A failing statement: sent back as a TDS ERROR token with this number and message.</summary>
    public sealed class SqlServerException : Exception
    {
        public int Number;
        public SqlServerException(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>One client connection's state (variables are per batch; the transaction per session).</summary>
    public interface ISession : IDisposable
    {
        BatchResult ExecuteBatch(string sql);
        /// <summary>sp_executesql: the statement text and its typed parameters.</summary>
        BatchResult ExecuteSql(string sql, IList<SqlParam> parameters);
        /// <summary>A stored procedure called by name (RPC or CommandType.StoredProcedure).</summary>
        BatchResult ExecuteProcedure(string name, IList<SqlParam> parameters);
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
    }
}
