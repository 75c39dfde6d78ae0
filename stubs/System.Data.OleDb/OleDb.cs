// Stand-in for the System.Data.OleDb provider, whose Microsoft Access (Jet/ACE) calls work on Windows only.
// It holds only the members that the DOL calls and hands each command to MariaDB through MySqlConnector.
// On open it sets sql_mode='MSSQL', so that the Access-style [bracketed] names parse.
using MySqlConnector;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection
	{
		internal readonly MySqlConnection Connection;

		public OleDbConnection(string connectionString)
		{
			Connection = new MySqlConnection(connectionString);
		}

		public ConnectionState State
		{
			get { return Connection.State; }
		}

		public void Open()
		{
			Connection.Open();
			using (MySqlCommand command = new MySqlCommand("SET SESSION sql_mode='MSSQL'", Connection))
				command.ExecuteNonQuery();
		}

		public void Close()
		{
			Connection.Close();
		}
	}

	public sealed class OleDbCommand
	{
		private readonly MySqlCommand _command;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			_command = new MySqlCommand(cmdText, connection.Connection);
		}

		public int ExecuteNonQuery()
		{
			return _command.ExecuteNonQuery();
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(_command.ExecuteReader());
		}
	}

	public sealed class OleDbDataReader
	{
		private readonly MySqlDataReader _reader;

		internal OleDbDataReader(MySqlDataReader reader)
		{
			_reader = reader;
		}

		public bool IsClosed
		{
			get { return _reader.IsClosed; }
		}

		public object this[string name]
		{
			get { return _reader[name]; }
		}

		public bool Read()
		{
			return _reader.Read();
		}

		public void Close()
		{
			_reader.Close();
		}

		public bool IsDBNull(int ordinal)
		{
			return _reader.IsDBNull(ordinal);
		}

		public int GetInt32(int ordinal)
		{
			return _reader.GetInt32(ordinal);
		}

		public string GetString(int ordinal)
		{
			return _reader.GetString(ordinal);
		}
	}
}
