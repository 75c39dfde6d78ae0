/*
 * Reads and writes rows of the [Telemarketer] table and checks whether a login name is already
 * used in the Telemarketer, SalesRepresentative or Admin tables. Each method creates its own
 * DataAccess, opens it and runs SQL built by concatenation, with text values passed through
 * EscapeSql and numbers inserted bare. It then closes the reader and the connection; on any
 * exception it closes the connection if still open and rethrows. Inputs come from the object's
 * inherited properties: TelemarketerID for LoadByID, Update and Delete, LoginName for
 * LoadByLoginName and CheckLoginName, and EmailAddress for LoadByEmail. Every load goes through
 * LoadFromReader.
 */
using System;
using System.Data;
using System.Data.OleDb;
using _mireLia.Websharp.Data;
using _mireLia.Components;

namespace _mireLia.DOL
{
	public class Telemarketer:TelemarketerBase
	{
		public Telemarketer()
		{
			
		}


		/// <summary>
		/// Loads the telemarketer with the given id, or throws ApplicationException when no row
		/// matches; the connection is closed before that throw, so the catch only rethrows.
		/// </summary>
		public Telemarketer(int ID)
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				OleDbDataReader reader = dataAccess.ExecuteReader("SELECT * FROM [Telemarketer] WHERE [TelemarketerID] = " + ID);
				if(reader.Read())
				{
					LoadFromReader(reader);
					reader.Close();
					dataAccess.Close();
				}
				else
				{
					if(!reader.IsClosed)
						reader.Close();
					dataAccess.Close();
					throw(new ApplicationException("Currency_Exchange_Message does not exist."));
				}
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Doubles single quotes so a value stays one SQL literal, e.g. D'Arcy becomes D''Arcy;
		/// null gives null, which concatenation writes as ''.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Inserts every field except TelemarketerID and returns the count from ExecuteNonQuery;
		/// the new id is not read back. Text values are quoted and escaped, numbers are not, so
		/// BirthYear 1980 and BirthMonth 5 appear as ,1980,5, in the VALUES list.
		/// </summary>
		public int Add()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				int iRecordsAffected;
				string sqlStatement = "INSERT INTO [Telemarketer](" +
				"[AdminID]," +
				"[Title]," +
				"[FirstName]," +
				"[LastName]," +
				"[MiddleName]," +
				"[LoginName]," +
				"[Password]," +
				"[EmailAddress]," +
				"[BirthYear]," +
				"[BirthMonth]," +
				"[BirthDay]," +
				"[Status]," +
				"[StartYear]," +
				"[StartMonth]," +
				"[StartDay]," +
				"[FullTime]," +
				"[Comments]) VALUES (" +
				AdminID + 
				",'" + EscapeSql(Title) + 
				"','" + EscapeSql(FirstName) + 
				"','" + EscapeSql(LastName) + 
				"','" + EscapeSql(MiddleName) + 
				"','" + EscapeSql(LoginName) + 
				"','" + EscapeSql(Password) + 
				"','" + EscapeSql(EmailAddress) + 
				"'," + BirthYear + 
				"," + BirthMonth + 
				"," + BirthDay + 
				",'" + EscapeSql(Status) + 
				"'," + StartYear + 
				"," + StartMonth + 
				"," + StartDay + 
				",'" + EscapeSql(FullTime) + 
				"','" + EscapeSql(Comments) + 
                "')";
				iRecordsAffected = dataAccess.ExecuteNonQuery(sqlStatement);
				dataAccess.Close();
				return iRecordsAffected;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Overwrites every stored column except TelemarketerID on the row whose id equals
		/// TelemarketerID, writing whatever this object currently holds, so load the record first
		/// when changing only some fields. Returns the count reported by ExecuteNonQuery.
		/// </summary>
		public int Update()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				int iRecordsAffected;
				string sqlStatement = "UPDATE [Telemarketer] SET "+
				"[Password]='" + EscapeSql(Password) +
				"',[Title]='" + EscapeSql(Title) +
				"',[FirstName]='" + EscapeSql(FirstName) + 
				"',[LastName]='" + EscapeSql(LastName) + 
				"',[MiddleName]='" + EscapeSql(MiddleName) + "'," +
				"[EmailAddress]='" + EscapeSql(EmailAddress) + 
				"',[BirthYear]=" + BirthYear + 
				",[BirthMonth]=" + BirthMonth + 
				",[BirthDay]=" + BirthDay + 
				", [Comments]='" + EscapeSql(Comments) +  
				"',[LoginName]='" + EscapeSql(LoginName) + 
				"',[Status]=+'" + EscapeSql(Status) + 
				"',[FullTime]='" + EscapeSql(FullTime) + 
				"',[StartYear]=" + StartYear + 
				",[StartMonth]=" + StartMonth + 
				",[StartDay]=" + StartDay + 
				" WHERE" +
				" [TelemarketerID]=" + TelemarketerID; 
				iRecordsAffected = dataAccess.ExecuteNonQuery(sqlStatement);
				dataAccess.Close();
				return iRecordsAffected;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Deletes the row whose id equals TelemarketerID and returns the count reported by
		/// ExecuteNonQuery.
		/// </summary>
		public int Delete()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				int iRecordsAffected;
				string sqlStatement = "DELETE FROM [Telemarketer] WHERE [TelemarketerID]=" + TelemarketerID;
				iRecordsAffected = dataAccess.ExecuteNonQuery(sqlStatement);
				dataAccess.Close();
				return iRecordsAffected;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Returns false and leaves the properties unchanged when no row has that id; otherwise
		/// fills them from the first row.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				string sqlStatement = "SELECT * FROM [Telemarketer] " +
				" WHERE [TelemarketerID]=" + TelemarketerID;
				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				if(reader.Read())
				{
					LoadFromReader(reader);
				}
				else
				{
					if(!reader.IsClosed)
						reader.Close();
					dataAccess.Close();
					return false;
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return true;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Works like LoadByID but matches LoginName exactly; if several rows share the name, only
		/// the first row read is loaded.
		/// </summary>
		public bool LoadByLoginName()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				string sqlStatement = "SELECT * FROM [Telemarketer] " +
				" WHERE [LoginName]='" + EscapeSql(LoginName) + "'";
				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				if(reader.Read())
				{
					LoadFromReader(reader);
				}
				else
				{
					if(!reader.IsClosed)
						reader.Close();
					dataAccess.Close();
					return false;
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return true;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Matches EmailAddress the same way; with duplicate addresses, the first row read wins.
		/// </summary>
		public bool LoadByEmail()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				string sqlStatement = "SELECT * FROM [Telemarketer] " +
				" WHERE [EmailAddress]='" + EscapeSql(EmailAddress) + "'";
				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				if(reader.Read())
				{
					LoadFromReader(reader);
				}
				else
				{
					if(!reader.IsClosed)
						reader.Close();
					dataAccess.Close();
					return false;
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return true;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

        /// <summary>
        /// Returns true as soon as LoginName is found in Telemarketer, then SalesRepresentative,
        /// then Admin, and false only when all three lookups find nothing. This telemarketer's own
        /// row counts as a match, so an unchanged name on an existing record returns true.
        /// </summary>
        public bool CheckLoginName()
        {
            //Check in the Telemarketer Table
            DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
            try
            {
                dataAccess.Open();
                string sqlStatement = "SELECT * FROM [Telemarketer] " +
                " WHERE [LoginName]='" + EscapeSql(LoginName) + "'";
                OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
                if (reader.Read())
                {
                    if (!reader.IsClosed)
                        reader.Close();
                    dataAccess.Close();
                    return true;
                }
                if (!reader.IsClosed)
                    reader.Close();
                dataAccess.Close();


                //Check in the Sales Representative Table
                dataAccess.Open();
                 // The same DataAccess, fully closed above along with its reader, is reopened for
                 // this lookup, so only one reader is open at a time.
                 sqlStatement = "SELECT * FROM [SalesRepresentative] " +
                " WHERE [LoginName]='" + EscapeSql(LoginName) + "'";
                 reader = dataAccess.ExecuteReader(sqlStatement);
                if (reader.Read())
                {
                    if (!reader.IsClosed)
                        reader.Close();
                    dataAccess.Close();
                    return true;
                }
                if (!reader.IsClosed)
                    reader.Close();
                dataAccess.Close();

                //Check the Admin Table
                dataAccess.Open();
                sqlStatement = "SELECT * FROM [Admin] " +
                " WHERE [LoginName]='" + EscapeSql(LoginName) + "'";
                reader = dataAccess.ExecuteReader(sqlStatement);
                if (reader.Read())
                {
                    if (!reader.IsClosed)
                        reader.Close();
                    dataAccess.Close();
                    return true;
                }
                if (!reader.IsClosed)
                    reader.Close();
                dataAccess.Close();


                return false;
            }
            catch (Exception ex)
            {
                if (!dataAccess.IsClosed)
                    dataAccess.Close();
                throw (ex);

            }

        }




		/// <summary>
		/// With pageIndex or pageSize at 0 or below, returns all matching rows unpaged, ordered by
		/// orderByCondition, or by [TelemarketerID] DESC when that is empty; e.g. List(0, 10, null,
		/// null) runs SELECT * FROM [Telemarketer] ORDER BY [TelemarketerID] DESC. Otherwise
		/// FastPageing builds the page query with TelemarketerID as the key column.
		/// </summary>
		public Telemarketer_Collection List(int pageIndex, int pageSize, string whereClause, string orderByCondition)
		{
			Telemarketer _telemarketer;
			Telemarketer_Collection _telemarketers = new Telemarketer_Collection();
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				String sqlStatement = "";
				if(pageIndex<=0||pageSize<=0)
				{
					if(orderByCondition==null||orderByCondition.Length==0)
						orderByCondition = "[TelemarketerID] DESC";
					if(whereClause==null||whereClause.Length==0)
						sqlStatement = "SELECT * FROM [Telemarketer] "+
							" ORDER BY " + orderByCondition;
					else
						sqlStatement = "SELECT * FROM [Telemarketer] " +
							" WHERE " + whereClause + 
							" ORDER BY " + orderByCondition;
				}
				else
				{
					// Four FastPageing calls cover the empty and non-empty cases of whereClause
					// and orderByCondition; when no order is given, the call passes false in place
					// of the order text, and an empty whereClause is passed as null.
					if(whereClause==null||whereClause.Length==0)
					{
						if(orderByCondition==null||orderByCondition.Length==0)
							sqlStatement = FastPageing.GetPageingSQL(pageSize,pageIndex, "[Telemarketer]", "*", "TelemarketerID", false,null);
						else
							sqlStatement = FastPageing.GetPageingSQL(pageSize,pageIndex, "[Telemarketer]", "*", "TelemarketerID", null,orderByCondition);
					}
					else
					{
						if(orderByCondition==null||orderByCondition.Length==0)
							sqlStatement = FastPageing.GetPageingSQL(pageSize,pageIndex, "[Telemarketer]", "*", "TelemarketerID", false,whereClause);
						else
							sqlStatement = FastPageing.GetPageingSQL(pageSize,pageIndex, "[Telemarketer]", "*", "TelemarketerID", whereClause, orderByCondition);
					}
				}
				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				while(reader.Read())
				{
					_telemarketer = new Telemarketer();
					_telemarketer.LoadFromReader(reader);
					_telemarketers.Add(_telemarketer);
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return _telemarketers;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}


		/// <summary>
		/// Counts rows matching whereClause, or all rows when it is null or empty, and returns 0 if
		/// the count query yields no row; the clause is inserted verbatim after WHERE.
		/// </summary>
		protected int GetRecordCount(string whereClause)
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				int iCount = 0;
				string sqlStatement = "";
				if(whereClause==null||whereClause.Length==0)
					sqlStatement = "SELECT COUNT(*) AS total FROM [Telemarketer]";
				else
					sqlStatement = "SELECT COUNT(*) AS total FROM [Telemarketer] " +
						" WHERE " + whereClause;
				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				if(reader.Read())
				{
					iCount = reader.GetInt32(0);
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return iCount;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}


		/// <summary>
		/// Maps columns by name, so column order does not matter. Text columns go through ToString,
		/// so a null becomes "", while each numeric column is parsed from its text by
		/// Convert.ToInt32, so a null there gives "" and throws FormatException.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{
			if(reader!=null&&!reader.IsClosed)
			{
				this.TelemarketerID=Convert.ToInt32(reader["TelemarketerID"].ToString());
				this.AdminID=Convert.ToInt32(reader["AdminID"].ToString());
				this.Title=reader["Title"].ToString();
				this.FirstName=reader["FirstName"].ToString();
				this.LastName=reader["LastName"].ToString();
				this.MiddleName=reader["MiddleName"].ToString();
				this.LoginName=reader["LoginName"].ToString();
				this.Password=reader["Password"].ToString();
				this.EmailAddress=reader["EmailAddress"].ToString();
				this.BirthYear = Convert.ToInt32(reader["BirthYear"].ToString());
				this.BirthMonth = Convert.ToInt32(reader["BirthMonth"].ToString());
				this.BirthDay = Convert.ToInt32(reader["BirthDay"].ToString());
				this.Status=reader["Status"].ToString();
				this.StartYear = Convert.ToInt32(reader["StartYear"].ToString());
				this.StartMonth = Convert.ToInt32(reader["StartMonth"].ToString());
				this.StartDay = Convert.ToInt32(reader["StartDay"].ToString());
				this.FullTime=reader["FullTime"].ToString();
				this.Comments=reader["Comments"].ToString();
			}
		}
	}
}
