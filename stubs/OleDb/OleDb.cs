// Replacement for the System.Data.OleDb classes that ISCMS.DataAccess calls. Mono's System.Data throws
// "OleDb is not implemented" on every OleDb call, and the NuGet package works on Windows only. This file is
// compiled into the ISCMS assembly, so its types take the place of System.Data's (warning CS0436), and it
// hands the work on to Mono.Data.Sqlite: the connection string is a SQLite one, and as with OleDb the
// parameters are bound by position to the "?" markers of the command text.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbConnection
    {
        internal readonly SqliteConnection _connection;

        public OleDbConnection(string connectionString)
        {
            _connection = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            _connection.Open();
        }

        public void Close()
        {
            _connection.Close();
        }
    }

    internal class OleDbCommand
    {
        readonly SqliteCommand _command = new SqliteCommand();

        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection(_command);
        }

        public OleDbConnection Connection
        {
            set { _command.Connection = value._connection; }
        }

        public string CommandText
        {
            set { _command.CommandText = value; }
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public IDataReader ExecuteReader()
        {
            return _command.ExecuteReader();
        }
    }

    internal class OleDbParameterCollection
    {
        readonly SqliteCommand _command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// Adds the next positional parameter. As with OleDb, the name is not used to bind it.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            _command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }
}
