// Stand-in for SQL Server (none can be had on this machine): the contract between the TDS front end
// and the engine that runs the program's T-SQL on SQLite.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    public enum SqlType { Int, Bit, VarChar, NVarChar, Text, DateTime }

    public sealed class Column { public string Name; public SqlType Type; public int Length; /* chars for (n)varchar, -1 for max */ public byte Precision; public bool Nullable = true; }

    // values: null/DBNull, int, bool, string, DateTime — matching the Column's type
    public sealed class ResultSet { public List<Column> Columns = new(); public List<object[]> Rows = new(); }

    public enum DoneKind { Select, Insert, Update, Delete, Other }

    public sealed class StatementResult { public ResultSet Rows; /* null when the statement returns no rows */ public long RowCount; public bool HasCount; public DoneKind Kind; }

    public sealed class Param { public string Name; /* with @ */ public SqlType Type; public object Value; /* null = NULL */ }

    public sealed class SqlErrorException : Exception
    {
        public int Number; public byte Class = 16; public byte State = 1; public int LineNumber = 1;
        public List<StatementResult> Before = new();
        public SqlErrorException(int number, string message) : base(message) { Number = number; }
    }

    public sealed class Session { public string Database; public bool InTransaction; public object EngineState; }

    public sealed partial class Engine
    {
        public Engine(string dataFolder) { Init(dataFolder); }
        public Session Open(string database) => OpenCore(database);   // one SQLite file per catalog name in dataFolder, created if missing
        public List<StatementResult> ExecuteBatch(Session s, string sql, IReadOnlyList<Param> parameters) => BatchCore(s, sql, parameters); // a SQL batch (no params) or sp_executesql (params)
        public List<StatementResult> ExecuteProcedure(Session s, string name, IReadOnlyList<Param> parameters) => ProcedureCore(s, name, parameters);
        public void BeginTransaction(Session s) => BeginCore(s);
        public void Commit(Session s) => CommitCore(s);
        public void Rollback(Session s) => RollbackCore(s);
        public void Close(Session s) => CloseCore(s);
    }
}
