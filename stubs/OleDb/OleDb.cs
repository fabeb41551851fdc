/*
 * Stand-in for the System.Data.OleDb classes that the program calls. The database is Microsoft
 * Access through the Jet OLE DB provider, which this machine cannot have, so these classes hand
 * every call on to SQLite through Mono.Data.Sqlite. The connection string's Data Source names the
 * file (km{KmId}\db.mdb keeps its name; it is a SQLite database made from src/schema.sql), "?"
 * parameters bind by position whatever their names, and Jet's "select @@identity" answers the id
 * of the last row inserted on that connection. Only the members the program uses are here; they
 * are compiled into the program, where they take the place of the framework's own types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Binary, Date, Decimal, Integer, LongVarChar, VarChar
    }

    public class OleDbConnection : IDbConnection
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }

        public void Open()
        {
            string file = Regex.Match(ConnectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            Sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
            Sqlite.Open();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this);
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Close();
        }

        public void Dispose()
        {
            if (Sqlite != null) Sqlite.Dispose();
        }

        IDbTransaction IDbConnection.BeginTransaction() { return BeginTransaction(); }
        /// <summary>
        /// The isolation level is ignored here, whereas the framework's OleDbConnection passes it
        /// on to the provider.
        /// </summary>
        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) { return BeginTransaction(); }
        IDbCommand IDbConnection.CreateCommand() { return new OleDbCommand("", this); }
        /// <summary>
        /// ChangeDatabase throws here, and ConnectionTimeout is fixed at 0, whereas the framework's
        /// OleDbConnection defaults the timeout to 15 seconds.
        /// </summary>
        void IDbConnection.ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        int IDbConnection.ConnectionTimeout { get { return 0; } }
        string IDbConnection.Database { get { return ""; } }
    }

    public class OleDbTransaction : IDbTransaction
    {
        internal readonly SqliteTransaction Sqlite;
        private readonly OleDbConnection _connection;

        internal OleDbTransaction(OleDbConnection connection)
        {
            _connection = connection;
            Sqlite = connection.Sqlite.BeginTransaction();
        }

        public OleDbConnection Connection { get { return _connection; } }
        public void Commit() { Sqlite.Commit(); }
        public void Rollback() { Sqlite.Rollback(); }
        public void Dispose() { Sqlite.Dispose(); }

        IDbConnection IDbTransaction.Connection { get { return _connection; } }
        IsolationLevel IDbTransaction.IsolationLevel { get { return Sqlite.IsolationLevel; } }
    }

    public class OleDbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, OleDbType type)
        {
            ParameterName = name;
            OleDbType = type;
        }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : IEnumerable<OleDbParameter>
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        public OleDbParameter this[int index] { get { return _items[index]; } }
        public int Count { get { return _items.Count; } }

        public OleDbParameter Add(OleDbParameter parameter)
        {
            _items.Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string name, OleDbType type)
        {
            return Add(new OleDbParameter(name, type));
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter { ParameterName = name, Value = value });
        }

        public void Clear() { _items.Clear(); }
        public IEnumerator<OleDbParameter> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class OleDbCommand : IDbCommand
    {
        private static readonly Regex Identity = new Regex(@"^\s*select\s+@@identity\s*;?\s*$", RegexOptions.IgnoreCase);
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand(string commandText, OleDbConnection connection) : this(commandText, connection, null) { }

        public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
        {
            CommandText = commandText;
            Connection = connection;
            Transaction = transaction;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return _parameters; } }

        /// <summary>
        /// A SQLite command for the current text and parameter values, bound by position.
        /// </summary>
        private SqliteCommand Build()
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            command.CommandText = Identity.IsMatch(CommandText) ? "select last_insert_rowid()" : CommandText;
            if (Transaction != null) command.Transaction = Transaction.Sqlite;
            foreach (OleDbParameter p in _parameters)
            {
                // The declared OleDbType of each parameter is not used, so SQLite gets the value
                // with its own runtime type, whereas the framework's class converts it to the
                // declared type.
                SqliteParameter sp = command.CreateParameter();
                sp.Value = p.Value ?? DBNull.Value;
                command.Parameters.Add(sp);
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build()) return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Build()) return command.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Build().ExecuteReader(behavior));
        }

        public void Dispose() { }

        IDbConnection IDbCommand.Connection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
        IDbTransaction IDbCommand.Transaction { get { return Transaction; } set { Transaction = (OleDbTransaction)value; } }
        /// <summary>
        /// Through the interface, Parameters and CreateParameter throw in this stub, whereas the
        /// framework's OleDbCommand returns its collection and a new parameter, so callers must use
        /// the class's own Parameters.
        /// </summary>
        IDataParameterCollection IDbCommand.Parameters { get { throw new NotSupportedException(); } }
        IDataReader IDbCommand.ExecuteReader() { return ExecuteReader(); }
        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
        IDbDataParameter IDbCommand.CreateParameter() { throw new NotSupportedException(); }
        /// <summary>
        /// Timeout, command type and UpdatedRowSource are fixed values whose setters drop what is
        /// given, whereas the framework's class defaults the timeout to 30 seconds and honours the
        /// command type that is set.
        /// </summary>
        int IDbCommand.CommandTimeout { get { return 0; } set { } }
        CommandType IDbCommand.CommandType { get { return CommandType.Text; } set { } }
        UpdateRowSource IDbCommand.UpdatedRowSource { get { return UpdateRowSource.None; } set { } }
        void IDbCommand.Cancel() { }
        void IDbCommand.Prepare() { }
    }

    /// <summary>
    /// Reads through a SQLite reader; integers come back as Int64 there and are converted on
    /// request, and column names match ignoring case as they do in Jet.
    /// </summary>
    public class OleDbDataReader : DbDataReader
    {
        private readonly DbDataReader _reader;

        internal OleDbDataReader(DbDataReader reader) { _reader = reader; }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < _reader.FieldCount; i++)
                if (string.Equals(_reader.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        /// <summary>
        /// The typed getters convert whatever SQLite returned, so an Int64 or text cell can be read
        /// as Int32 or DateTime, whereas the framework's OleDbDataReader throws
        /// InvalidCastException when the column's type differs.
        /// </summary>
        public override int GetInt32(int i) { return Convert.ToInt32(_reader.GetValue(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(_reader.GetValue(i)); }
        public override short GetInt16(int i) { return Convert.ToInt16(_reader.GetValue(i)); }
        public override bool GetBoolean(int i) { return Convert.ToBoolean(_reader.GetValue(i)); }
        public override byte GetByte(int i) { return Convert.ToByte(_reader.GetValue(i)); }
        public override string GetString(int i) { return Convert.ToString(_reader.GetValue(i)); }
        public override DateTime GetDateTime(int i) { return Convert.ToDateTime(_reader.GetValue(i)); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(_reader.GetValue(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(_reader.GetValue(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(_reader.GetValue(i)); }
        public override object GetValue(int i) { return _reader.GetValue(i); }
        public override int GetValues(object[] values) { return _reader.GetValues(values); }
        public override bool IsDBNull(int i) { return _reader.IsDBNull(i); }
        public override string GetName(int i) { return _reader.GetName(i); }
        public override string GetDataTypeName(int i) { return _reader.GetDataTypeName(i); }
        public override Type GetFieldType(int i) { return _reader.GetFieldType(i); }
        public override char GetChar(int i) { return _reader.GetChar(i); }
        public override Guid GetGuid(int i) { return _reader.GetGuid(i); }
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) { return _reader.GetBytes(i, offset, buffer, bufferOffset, length); }
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) { return _reader.GetChars(i, offset, buffer, bufferOffset, length); }
        public override object this[int i] { get { return _reader.GetValue(i); } }
        public override object this[string name] { get { return _reader.GetValue(GetOrdinal(name)); } }
        public override int FieldCount { get { return _reader.FieldCount; } }
        public override int Depth { get { return _reader.Depth; } }
        public override bool HasRows { get { return _reader.HasRows; } }
        public override bool IsClosed { get { return _reader.IsClosed; } }
        public override int RecordsAffected { get { return _reader.RecordsAffected; } }
        public override bool Read() { return _reader.Read(); }
        public override bool NextResult() { return _reader.NextResult(); }
        public override IEnumerator GetEnumerator() { return _reader.GetEnumerator(); }
        public override void Close() { _reader.Close(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _reader.Dispose();
            base.Dispose(disposing);
        }
    }
}
