using System;

namespace _mireLia.Websharp.Data
{
	/// <summary>
	/// Makes the DataAccess that every DOL class works through.
	/// </summary>
	public sealed class DataAccessFactory
	{
		/// <summary>
		/// The setting (an environment variable) that holds the connection string.
		/// </summary>
		public const string ConnectionStringSetting = "DOL_CONNECTION_STRING";

		private DataAccessFactory()
		{
		}

		public static DataAccess CreateDataAccess()
		{
			return new DataAccess(Environment.GetEnvironmentVariable(ConnectionStringSetting));
		}
	}
}
