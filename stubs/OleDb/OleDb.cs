// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono lacks. Compiled into
// DataClass on builds that are not for Windows; it hands the work to SQLite through
// Mono.Data.Sqlite. Data Source is read from the connection string ('\' taken as a path
// separator), the Jet password is ignored, and a missing database file is created from the
// schema file data.sql beside it. Where DATATRANSFER_DB_DIR is set (the tests, whose host program
// lies elsewhere), the database file is taken from that folder instead.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDbConnection
    {
        internal SqliteConnection Inner;
        private string m_Path;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            foreach (string part in connectionString.Split(';'))
            {
                string[] kv = part.Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    m_Path = kv[1].Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            string dir = Environment.GetEnvironmentVariable("DATATRANSFER_DB_DIR");
            if (!string.IsNullOrEmpty(dir))
                m_Path = Path.Combine(dir, Path.GetFileName(m_Path));
            Inner = new SqliteConnection("Data Source=" + m_Path);
        }

        public string ConnectionString { get; set; }
        public int ConnectionTimeout => 0;
        public string Database => m_Path;
        public ConnectionState State => Inner.State;

        public void Open()
        {
            bool isNew = !File.Exists(m_Path);
            string schema = Path.Combine(Path.GetDirectoryName(m_Path), "data.sql");
            if (isNew && !File.Exists(schema))
                throw new FileNotFoundException("No database and no schema", schema);
            Inner.Open();
            if (isNew)
            {
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(schema), Inner))
                    cmd.ExecuteNonQuery();
            }
        }

        public void Close() => Inner.Close();
        public void Dispose() => Inner.Dispose();
        public IDbCommand CreateCommand() => new OleDbCommand(this);
        public IDbTransaction BeginTransaction() => Inner.BeginTransaction();
        public IDbTransaction BeginTransaction(IsolationLevel il) => Inner.BeginTransaction(il);
        public void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
    }

    /// <summary>
    /// A command that takes the stand-in's own connection and runs on its SQLite connection.
    /// </summary>
    public class OleDbCommand : IDbCommand
    {
        private readonly SqliteCommand m_Cmd = new SqliteCommand();
        private OleDbConnection m_Conn;

        public OleDbCommand(OleDbConnection conn)
        {
            Connection = conn;
        }

        public IDbConnection Connection
        {
            get => m_Conn;
            set { m_Conn = (OleDbConnection)value; m_Cmd.Connection = m_Conn.Inner; }
        }

        public string CommandText { get => m_Cmd.CommandText; set => m_Cmd.CommandText = value; }
        public int CommandTimeout { get => m_Cmd.CommandTimeout; set => m_Cmd.CommandTimeout = value; }
        public CommandType CommandType { get => m_Cmd.CommandType; set => m_Cmd.CommandType = value; }
        public IDataParameterCollection Parameters => m_Cmd.Parameters;
        public IDbTransaction Transaction { get => m_Cmd.Transaction; set => m_Cmd.Transaction = (SqliteTransaction)value; }
        public UpdateRowSource UpdatedRowSource { get => m_Cmd.UpdatedRowSource; set => m_Cmd.UpdatedRowSource = value; }

        public void Cancel() => m_Cmd.Cancel();
        public IDbDataParameter CreateParameter() => m_Cmd.CreateParameter();
        public int ExecuteNonQuery() => m_Cmd.ExecuteNonQuery();
        public IDataReader ExecuteReader() => m_Cmd.ExecuteReader();
        public IDataReader ExecuteReader(CommandBehavior behavior) => m_Cmd.ExecuteReader(behavior);
        public object ExecuteScalar() => m_Cmd.ExecuteScalar();
        public void Prepare() => m_Cmd.Prepare();
        public void Dispose() => m_Cmd.Dispose();
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new SqliteCommand(selectCommandText, selectConnection.Inner);
        }
    }
}
