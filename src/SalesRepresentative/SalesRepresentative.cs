/*
 * Maps rows of the SalesRepresentative table to SalesRepresentative objects, using the same open,
 * run one concatenated SQL string, close pattern through DataAccess. The catch blocks close an
 * open connection and rethrow. Every row read goes through LoadFromReader, which copies columns by
 * name into the inherited properties. The load methods fill the current instance, while the List
 * overloads create one object per row in a SalesRepresentative_Collection. Text values pass
 * through EscapeQuotes and are placed between quotes, while integer fields are concatenated
 * unquoted. CheckLoginName also consults the Telemarketer and Admin tables.
 */
using System;
using _mireLia.Websharp.Data;
using _mireLia.DOL;
using _mireLia.Components;
using System.Collections;
using System.Data.OleDb;

namespace _38_2_Rallevia.CRM.DOL
{

	public class SalesRepresentative : SalesRepresentativeBase
	{
		#region Builder

		public SalesRepresentative()
		{

		}
		/// <summary>
		/// Loads by key. After closing the reader and connection, it throws ApplicationException
		/// when no row matches.
		/// </summary>
		public SalesRepresentative(int ID)
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();

				OleDbDataReader reader = da.ExecuteReader(
					"SELECT * FROM [" +
					"SalesRepresentative" +
					"] WHERE [SalesRepresentativeID] = " + ID.ToString());
				if (reader.Read())
				{
					LoadFromReader(reader);
					reader.Close();
					da.Close();
				}
				else
				{
				    if (!reader.IsClosed)
				        reader.Close();
					da.Close();
					throw (new ApplicationException("Admin does not exist."));
				}
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}

		#endregion

		#region Method

		/// <summary>
		/// Doubles each single quote so the value can sit inside a SQL string literal, so O'Neil
		/// becomes O''Neil. Null stays null, and concatenation turns it into nothing, giving ''.
		/// </summary>
		private static string EscapeQuotes(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Inserts every column except SalesRepresentativeID and returns the affected-row count.
		/// Integer fields such as _agentcode and _birthyear are written bare, e.g. 1980, while text
		/// fields are escaped and quoted.
		/// </summary>
		public int Add()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue = da.ExecuteNonQuery(
					@"INSERT INTO [SalesRepresentative]"+
					"([isRESPAgent],[isInsuranceAgent],[Status],[AgentCode],[AdminID],[Title],[FirstName],[LastName],[MiddleName],[LoginName],[Password],"+
				"[EmailAddress],[BirthYear],[BirthMonth],[BirthDay],[Comments])" +
					" VALUES (" +
					"'"+  EscapeQuotes(_isRESPAgent) 	+ "','"+
					EscapeQuotes(isInsuranceAgent)	+ "','"+
					  EscapeQuotes(_status) 	+ "',"+
					 _agentcode 	+ ","+
					 _adminid 	+ ",'"+
					EscapeQuotes(_title) 	+ "','"+
					EscapeQuotes(_firstname) 	+ "','"+
					EscapeQuotes(_lastname) 	+ "','"+
					 EscapeQuotes(_middlename) 	+ "','"+
					EscapeQuotes(_loginame) 	+ "','"+
					EscapeQuotes(_password) 	+ "','"+
					 EscapeQuotes(_emailaddress) 	+ "',"+
					 _birthyear 	+ ","+
					 _birthmonth 	+ ","+
					 _birthday 	+ ",'"+
					 EscapeQuotes(_comments) 	+ "')"
					);
				da.Close();
				return returnValue;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}


		}

		/// <summary>
		/// Rewrites the editable columns of the row whose key is _salesRepresentativeid, leaving
		/// AdminID unchanged. Returns the affected-row count, 0 when no row has that key.
		/// </summary>
		public int Update()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue = da.ExecuteNonQuery(
					"UPDATE [" +
					"SalesRepresentative" +
					"] SET "+" [isRESPAgent]='"+  EscapeQuotes(_isRESPAgent) 	+ "', " +
					" [isInsuranceAgent]='"+  	EscapeQuotes(isInsuranceAgent) 	+ "',"+"[Password]='"+
					EscapeQuotes(_password) 	+ "',"+
					"[Title]='"+
					EscapeQuotes(_title) 	+ "',"+
					"[FirstName]='"+
					EscapeQuotes(_firstname) 	+ "',"+
					"[LastName]='"+
					EscapeQuotes(_lastname) 	+ "',"+
					"[MiddleName]='"+
					 EscapeQuotes(_middlename) 	+ "',"+
					"[EmailAddress]='"+
					 EscapeQuotes(_emailaddress) 	+ "',"+
					"[BirthYear]="+
					 _birthyear 	+ ","+
					"[BirthMonth]="+
					 _birthmonth 	+ ","+
					"[BirthDay]="+
					 _birthday 	+ ","+
					" [Comments]='"+
					 EscapeQuotes(_comments) 	+ "',"+
					"[LoginName]='"+
					EscapeQuotes(_loginame) 	+ "'," +
					"[Status]=+'"+
					   EscapeQuotes(_status) 	+ "',"+
					"[AgentCode]="+
					 _agentcode 	+ " WHERE [SalesRepresentativeID]="+
					 _salesRepresentativeid);
				da.Close();
				return returnValue;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}

		/// <summary>
		/// Removes the row keyed by _salesRepresentativeid and returns how many rows were deleted.
		/// </summary>
		public int Delete()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue = da.ExecuteNonQuery(
					"DELETE FROM [" +
					"SalesRepresentative" +
					"] WHERE [SalesRepresentativeID]=" + 
					_salesRepresentativeid);
				da.Close();
				return returnValue;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}

		}

		/// <summary>
		/// Uses the SalesRepresentativeID property as the key. False leaves the object untouched,
		/// and true means the row's values were copied in.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string query;
			OleDbDataReader reader;
			try
			{
				da.Open();
				query = "SELECT * FROM [" +
					"SalesRepresentative" +
					"] " +
					" WHERE [SalesRepresentativeID]=" + SalesRepresentativeID;
				reader = da.ExecuteReader(query);
				if (reader.Read())
				{
					LoadFromReader(reader);
				}
				else
				{
					if (!reader.IsClosed)
						reader.Close();
					da.Close();
					return false;
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();
				return true;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}

		/// <summary>
		/// Looks up by the current LoginName. When several rows share it, only the first row the
		/// reader returns is loaded.
		/// </summary>
		public bool LoadByLoginName()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string query;
			OleDbDataReader reader;
			try
			{
				da.Open();
				query = "SELECT * FROM [" +
					"SalesRepresentative" +
					"] " +
					" WHERE [LoginName]='" + EscapeQuotes(LoginName) + "'";
				reader = da.ExecuteReader(query);
				if (reader.Read())
				{
					LoadFromReader(reader);
				}
				else
				{
					if (!reader.IsClosed)
						reader.Close();
					da.Close();
					return false;
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();
				return true;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}
		/// <summary>
		/// Same lookup by EmailAddress. A null address escapes to nothing, so it only matches rows
		/// whose address is ''.
		/// </summary>
		public bool LoadByEmail()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string query;
			OleDbDataReader reader;
			try
			{
				da.Open();
				query = "SELECT * FROM [" +
					"SalesRepresentative" +
					"] " +
					" WHERE [EmailAddress]='" + EscapeQuotes(EmailAddress) + "'";
				reader = da.ExecuteReader(query);
				if (reader.Read())
				{
					LoadFromReader(reader);
				}
				else
				{
					if (!reader.IsClosed)
						reader.Close();
					da.Close();
					return false;
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();
				return true;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}


		/// <summary>
		/// Returns true when LoginName exists in Telemarketer, SalesRepresentative or Admin,
		/// checked in that order, stopping at the first hit. It returns false only after all three
		/// find nothing. The connection is closed after each query and reopened for the next, so
		/// every exit leaves it closed.
		/// </summary>
		public bool CheckLoginName()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string query;
			OleDbDataReader reader;
			try
			{
				da.Open();
				query = "SELECT * FROM [" +
					"Telemarketer" +
					"] " +
					" WHERE [LoginName]='" + EscapeQuotes(LoginName) + "'";
				reader = da.ExecuteReader(query);
				if (reader.Read())
				{
					if (!reader.IsClosed)
						reader.Close();
					da.Close();
					return true;
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();


				// Reached only when no Telemarketer row uses the name.
				da.Open();
				query = "SELECT * FROM [" +
					"SalesRepresentative" +
					"] " +
					" WHERE [LoginName]='" + EscapeQuotes(LoginName) + "'";
				reader = da.ExecuteReader(query);
				if (reader.Read())
				{
					if (!reader.IsClosed)
						reader.Close();
					da.Close();
					return true;
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();


				da.Open();
				query = "SELECT * FROM [" +
					"Admin" +
					"] " +
					" WHERE [LoginName]='" + EscapeQuotes(LoginName) + "'";
				reader = da.ExecuteReader(query);
				if (reader.Read())
				{
					if (!reader.IsClosed)
						reader.Close();
					da.Close();
					return true;
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();
				return false;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}



		/// <summary>
		/// When pageIndex or pageSize is zero or below, all matching rows come back in one query.
		/// They are ordered by orderByCondition, or newest key first when that is empty. Otherwise
		/// the SQL comes from FastPageing.GetPageingSQL, with SalesRepresentativeID as the key
		/// column.
		/// </summary>
		public SalesRepresentative_Collection List(int pageIndex, int pageSize, string whereClause,
													 string orderByCondition)
		{
			SalesRepresentative salesRepresentative;
			SalesRepresentative_Collection myColl = new SalesRepresentative_Collection();
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string query;
			OleDbDataReader reader;
			try
			{
				da.Open();
				query = "";
			  
				if (pageIndex <= 0 || pageSize <= 0)
				{
					if (orderByCondition == null || orderByCondition.Length == 0)
						orderByCondition = "[SalesRepresentativeID] DESC";
					if (whereClause == null || whereClause.Length == 0)
						query = "SELECT * FROM [" +
						"SalesRepresentative" +
						"]  ORDER BY " + orderByCondition;
					else
						query = "SELECT * FROM [" +
						"SalesRepresentative" +
						"] " +
						" WHERE " + whereClause + " " +
				 		"ORDER BY " + orderByCondition;


				}
				else
				{
					// Each combination of empty and non-empty whereClause and orderByCondition
					// picks its own argument list. With no ordering, false precedes the filter or
					// null. With an ordering, the filter or null precedes orderByCondition.
					if (whereClause == null || whereClause.Length == 0)
						if (orderByCondition == null || orderByCondition.Length == 0)
							query = FastPageing.GetPageingSQL(pageSize, pageIndex, "[" +
							"SalesRepresentative" +
							"]", "*", "SalesRepresentativeID", false, null);
						else
							query = FastPageing.GetPageingSQL(pageSize, pageIndex, "[" +
							"SalesRepresentative" +
							"]", "*", "SalesRepresentativeID", null, orderByCondition);
					else
						if (orderByCondition == null || orderByCondition.Length == 0)
						query = FastPageing.GetPageingSQL(pageSize, pageIndex, "[" +
						   "SalesRepresentative" +
						   "]", "*", "SalesRepresentativeID", false, whereClause);
					else
					query = FastPageing.GetPageingSQL(pageSize, pageIndex, "[" +
						   "SalesRepresentative" +
						   "]", "*", "SalesRepresentativeID", whereClause, orderByCondition);

				}

				reader = da.ExecuteReader(query);
				while (reader.Read())
				{
					salesRepresentative = new SalesRepresentative();
					salesRepresentative.LoadFromReader(reader);
					myColl.Add(salesRepresentative);
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();
				return myColl;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}
	


		/// <summary>
		/// Reads columns by name, so column order does not matter. Integer columns go through
		/// ToString and Convert.ToInt32, so a NULL in AgentCode, AdminID or a birth field becomes
		/// "" and raises FormatException. NULL text columns become empty strings.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{
			if (!(reader == null || reader.IsClosed))
			{
				SalesRepresentativeID = Convert.ToInt32(reader["SalesRepresentativeID"].ToString());
				AgentCode = Convert.ToInt32(reader["AgentCode"].ToString());
				AdminID = Convert.ToInt32(reader["AdminID"].ToString());
				Title = reader["Title"].ToString();
				FirstName = reader["FirstName"].ToString();
				LastName = reader["LastName"].ToString();
				MiddleName = reader["MiddleName"].ToString();
				LoginName = reader["LoginName"].ToString();
				Password = reader["Password"].ToString();
				EmailAddress = reader["EmailAddress"].ToString();
				BirthYear = Convert.ToInt32(reader["BirthYear"].ToString());
				BirthMonth = Convert.ToInt32(reader["BirthMonth"].ToString());
				BirthDay = Convert.ToInt32(reader["BirthDay"].ToString());
				Comments = reader["Comments"].ToString();
				Status = reader["Status"].ToString();
				isRESPAgent = reader["isRESPAgent"].ToString();
				isInsuranceAgent = reader["isInsuranceAgent"].ToString();
			}
		}
		/// <summary>
		/// Paged list with the default ordering.
		/// </summary>
		public SalesRepresentative_Collection List(int pageIndex, int pageSize, string whereClause)
		{
			return List(pageIndex, pageSize, whereClause, null);
		}

		/// <summary>
		/// Returns every row, newest SalesRepresentativeID first.
		/// </summary>
		public SalesRepresentative_Collection List()
		{
			return List(0, 0, null,null);
		}

		/// <summary>
		/// Returns every row matching whereClause, newest key first.
		/// </summary>
		public SalesRepresentative_Collection List(string whereClause)
		{
			return List(0, 0, whereClause,null);
		}

		/// <summary>
		/// Counts rows matching whereClause, or all rows when it is null or empty. Returns 0 if the
		/// query yields no row, and reads the count as a 32-bit integer.
		/// </summary>
		protected int GetRecordCount(string whereClause)
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int count = 0;
				string query = "";
				if (whereClause == null || whereClause.Length == 0)
					query = "SELECT COUNT(*) AS total FROM [" +
						"SalesRepresentative" +
						"]";
				else
					query = "SELECT COUNT(*) AS total FROM [" +
					"SalesRepresentative" +
					"] " +
						" WHERE " + whereClause;
				OleDbDataReader reader = da.ExecuteReader(query);
				if (reader.Read())
				{
					count = reader.GetInt32(0);
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();
				return count;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}
		#endregion
	}


	/// <summary>
	/// Typed ArrayList for List results. The indexer casts each element back to
	/// SalesRepresentative.
	/// </summary>
	public class SalesRepresentative_Collection : ArrayList
	{
		public void Add(SalesRepresentative message)
		{
			base.Add(message);
		}

		public SalesRepresentative this[int nIndex]
		{
			get
			{
				return (SalesRepresentative)base[nIndex];
			}
		}
	}
}
