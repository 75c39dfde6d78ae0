using System.Data;
using System.Data.OleDb;

namespace _mireLia.Websharp.Data
{
	/// <summary>
	/// One connection to the database, through OLE DB, and the SQL run on it.
	/// </summary>
	public class DataAccess
	{
		private OleDbConnection _connection;

		public DataAccess(string connectionString)
		{
			_connection = new OleDbConnection(connectionString);
		}

		public bool IsClosed
		{
			get { return _connection.State == ConnectionState.Closed; }
		}

		public void Open()
		{
			_connection.Open();
		}

		public void Close()
		{
			_connection.Close();
		}

		/// <summary>
		/// Runs an INSERT, UPDATE or DELETE.
		/// </summary>
		/// <returns>Number of rows affected.</returns>
		public int ExecuteNonQuery(string sql)
		{
			return new OleDbCommand(sql, _connection).ExecuteNonQuery();
		}

		/// <summary>
		/// Runs a SELECT; the caller closes the reader before the connection.
		/// </summary>
		public OleDbDataReader ExecuteReader(string sql)
		{
			return new OleDbCommand(sql, _connection).ExecuteReader();
		}
	}
}
