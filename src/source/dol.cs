/*
 * Maps rows of the [SalesRepresentative] and [Lead] tables to objects and writes them back,
 * building each SQL statement as a string. Every operation gets a connection from
 * DataAccessFactory, opens it, runs one or more statements, then closes any reader and the
 * connection; on any exception it closes the connection if still open and rethrows. Single-row
 * loads and List share LoadFromReader, which copies the current reader row into properties. List
 * puts one object per row into a typed ArrayList wrapper. Text values pass through SqlText.Escape,
 * which doubles single quotes, while numeric values are concatenated directly.
 */
using _mireLia.Websharp.Data;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using _mireLia.Components;

namespace _mireLia.DOL
{
	/// <summary>
	/// SalesRepresentative
	/// </summary>
	public class SalesRepresentative : SalesRepresentativeBase
	{
		/// <summary>
		/// Leaves every property at its base-class default; List uses this before calling
		/// LoadFromReader.
		/// </summary>
		public SalesRepresentative()
		{
		}

		/// <summary>
		/// Loads the row whose [SalesRepresentativeID] equals ID, or throws ApplicationException
		/// when no row matches. That exception passes through the catch below, which rethrows it,
		/// so the caller gets the same exception type.
		/// </summary>
		public SalesRepresentative(int ID) 
		{			
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				// ID is an int, so it is appended unquoted.
				OleDbDataReader reader =  da.ExecuteReader("SELECT * FROM [SalesRepresentative] WHERE [SalesRepresentativeID] = " + ID.ToString());
				if(reader.Read())
				{
					LoadFromReader(reader);
					reader.Close();
					da.Close();
				}
				else
				{
					if(!reader.IsClosed)
						reader.Close();
					da.Close();
					// The connection is closed before throwing, so the catch finds it closed and
					// skips a second Close.
					throw(new System.ApplicationException("Admin does not exist."));
				}
			}
			catch(Exception e)
			{
				// Reached on failures from Open, the query, LoadFromReader's conversions or the
				// not-found throw above. The connection is closed only if it is still open.
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Inserts this object as a new row and returns the count from da.ExecuteNonQuery
		/// unchanged. The column list omits [SalesRepresentativeID], so the object's own ID is
		/// neither written nor set after the insert.
		/// </summary>
		public int Add()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();			
			try
			{
				da.Open();
				int returnValue;
				// Text fields go through SqlText.Escape inside single quotes: a comment such as
				// it's becomes 'it''s'. A null text field gives Escape's null, which concatenation
				// turns into '', an empty string rather than NULL. Agent code, admin ID and the
				// birth parts are appended without quotes, matching the int values LoadFromReader
				// assigns to them.
				string sqlString =  "INSERT INTO [SalesRepresentative]([isRESPAgent],[isInsuranceAgent],[Status],[AgentCode],[AdminID],[Title],[FirstName],[LastName],[MiddleName],[LoginName],[Password],[EmailAddress],[BirthYear],[BirthMonth],[BirthDay],[Comments]) VALUES (" + "'" + SqlText.Escape(_isRESPAgent) + "','" + SqlText.Escape(isInsuranceAgent) + "','" + SqlText.Escape(_status) + "'," +  _agentcode + "," +  _adminid + ",'" +  SqlText.Escape(_title) + "','" +  SqlText.Escape(_firstname) + "','" +  SqlText.Escape(_lastname) + "','" +  SqlText.Escape(_middlename) + "','" +  SqlText.Escape(_loginame) + "','" +  SqlText.Escape(_password) + "','" +  SqlText.Escape(_emailaddress) + "'," +  _birthyear + "," +  _birthmonth + "," +  _birthday + ",'" +  SqlText.Escape(_comments) + "')";
				
				returnValue = da.ExecuteNonQuery(sqlString);
				da.Close();
				return returnValue;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Rewrites the row matching the current SalesRepresentativeID backing field and returns
		/// da.ExecuteNonQuery's count. The ID must already be set, for example by the ID
		/// constructor or LoadByID.
		/// </summary>
		public int Update()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue;
				// [AdminID] is not in the SET list, so a changed AdminID on this object is not
				// written by Update.
				string sqlString =  "UPDATE [SalesRepresentative] SET  [isRESPAgent]='" + SqlText.Escape(_isRESPAgent) + "', [isInsuranceAgent]='" + SqlText.Escape(isInsuranceAgent) + "',[Password]='" +  SqlText.Escape(_password) + "',[Title]='" +  SqlText.Escape(_title) + "',[FirstName]='" +  SqlText.Escape(_firstname) + "',[LastName]='" +  SqlText.Escape(_lastname) + "',[MiddleName]='" +  SqlText.Escape(_middlename) + "'," +  "[EmailAddress]='" +  SqlText.Escape(_emailaddress) + "',[BirthYear]=" +  _birthyear + ",[BirthMonth]=" +  _birthmonth + ",[BirthDay]=" +  _birthday + ", [Comments]='" +  SqlText.Escape(_comments) + "',[LoginName]='" +  SqlText.Escape(_loginame) + "',[Status]=+'" +  SqlText.Escape(_status) + "',[AgentCode]=" +  _agentcode + " WHERE [SalesRepresentativeID]=" +  _salesRepresentativeid + "";

				returnValue = da.ExecuteNonQuery(sqlString);
				da.Close();
				return returnValue;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Deletes by the current SalesRepresentativeID. With an ID that matches no row the
		/// statement still runs, and its count is returned as is.
		/// </summary>
		public int Delete()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue;
				string sqlString =  "DELETE FROM [SalesRepresentative] WHERE [SalesRepresentativeID]=" + _salesRepresentativeid;

				returnValue = da.ExecuteNonQuery(sqlString);
				da.Close();
				return returnValue;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Reads the row for the SalesRepresentativeID already set on this object. On a match it
		/// fills the other properties and returns true; otherwise it returns false and leaves the
		/// properties untouched.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();			
			try
			{
				da.Open();
				
				string sqlString =  "SELECT * FROM [SalesRepresentative]  WHERE [SalesRepresentativeID]=" + SalesRepresentativeID;

				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				if(reader.Read())
				{
					// The reader is still open here; LoadFromReader copies nothing from a closed
					// reader.
					LoadFromReader(reader);	
				}
				else
				{
					if(!reader.IsClosed) 
						reader.Close();
					
					da.Close();
                    return false;

				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
                return true;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Same pattern as LoadByID but matches [LoginName] against the current LoginName. If
		/// several rows share the name, only the first row read is loaded.
		/// </summary>
		public bool LoadByLoginName()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();			
			try
			{
				da.Open();
				
				string sqlString =  "SELECT * FROM [SalesRepresentative]  WHERE [LoginName]='" + SqlText.Escape(LoginName) + "'";

				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				if(reader.Read())
				{
					LoadFromReader(reader);	
				}
				else
				{
					if(!reader.IsClosed) 
						reader.Close();
					
					da.Close();
					return false;

				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
                return true;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}
		/// <summary>
		/// Same pattern keyed on EmailAddress. A null EmailAddress escapes to null and builds WHERE
		/// [EmailAddress]='', so it matches only rows with an empty address.
		/// </summary>
		public bool LoadByEmail()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();			
			try
			{
				da.Open();
				
				string sqlString =  "SELECT * FROM [SalesRepresentative]  WHERE [EmailAddress]='" + SqlText.Escape(EmailAddress) + "'";

				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				if(reader.Read())
				{
					LoadFromReader(reader);	
				}
				else
				{
					if(!reader.IsClosed) 
						reader.Close();
					
					da.Close();
					return false;

				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
                return true;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		  /// <summary>
		  /// Returns true if LoginName exists in [Telemarketer], [SalesRepresentative] or [Admin].
		  /// The tables are checked in that order, stopping at the first hit, and false is returned
		  /// only after all three miss. No columns are read, so this object is not changed.
		  /// </summary>
		  public bool CheckLoginName()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();			
			try
			{
				da.Open();
				
				string sqlString =  "SELECT * FROM [Telemarketer]  WHERE [LoginName]='" + SqlText.Escape(LoginName) + "'";

				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				if(reader.Read())
				{
					if(!reader.IsClosed) 
						reader.Close();
					
					da.Close();
					return true; 

				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
				
				// The connection is reopened for each table lookup, after the previous reader and
				// connection were closed.
				da.Open();
				
				sqlString =  "SELECT * FROM [SalesRepresentative]  WHERE [LoginName]='" + SqlText.Escape(LoginName) + "'";

				reader =  da.ExecuteReader(sqlString);
				if(reader.Read())
				{
					if(!reader.IsClosed) 
						reader.Close();
					
					da.Close();
					return true; 

				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
				
				da.Open();
				
				// [Admin] is checked last; a match here also counts as a name in use.
				sqlString =  "SELECT * FROM [Admin]  WHERE [LoginName]='" + SqlText.Escape(LoginName) + "'";

				reader =  da.ExecuteReader(sqlString);
				if(reader.Read())
				{
					if(!reader.IsClosed) 
						reader.Close();
					
					da.Close();
					return true; 

				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
				return false;

				
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}     
		
		/// <summary>
		/// Returns matching rows as objects. whereClause and orderByCondition are SQL fragments
		/// spliced in as given, without the WHERE and ORDER BY keywords, and null or empty means
		/// none. Paged queries are built by FastPageing.GetPageingSQL.
		/// </summary>
		public SalesRepresentative_Collection List(int pageIndex, int pageSize, string whereClause, string orderByCondition)
		{
			SalesRepresentative salesRepresentative;
			SalesRepresentative_Collection coll = new SalesRepresentative_Collection();
			DataAccess da = DataAccessFactory.CreateDataAccess();	
			try
			{
				da.Open();
				string sqlString =  "";

				// Paging applies only when both values are positive. List(0,0,...) and
				// List(3,0,...) return all rows, while List(2,10,...) passes size 10 and index 2
				// to GetPageingSQL.
				if(pageIndex<=0 || pageSize <=0)
					// no paging
				{
					// Without paging, a missing order defaults to highest ID first: List() runs
					// SELECT * FROM [SalesRepresentative]  ORDER BY [SalesRepresentativeID] DESC.
					if(orderByCondition==null || orderByCondition.Length==0)
						orderByCondition = "[SalesRepresentativeID] DESC";
					if(whereClause==null || whereClause.Length==0)
						sqlString  =  "SELECT * FROM [SalesRepresentative]  ORDER BY " + orderByCondition;
					else
						sqlString  =  "SELECT * FROM [SalesRepresentative]  WHERE " + whereClause + " ORDER BY " + orderByCondition;
				}
				else
				{
	
				// The four branches pick a GetPageingSQL call by which of the filter and the order
				// are present. The key column is passed without brackets, while the table name
				// keeps them.
				if(whereClause==null || whereClause.Length==0)
				{
					if(orderByCondition==null || orderByCondition.Length==0)
						sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[SalesRepresentative]", "*", "SalesRepresentativeID", false, null); 
					else
						sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[SalesRepresentative]", "*", "SalesRepresentativeID", null, orderByCondition); 
				}
				else
				{
					if(orderByCondition==null || orderByCondition.Length==0)
						sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[SalesRepresentative]", "*", "SalesRepresentativeID", false, whereClause); 
				else
					sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[SalesRepresentative]", "*", "SalesRepresentativeID", whereClause, orderByCondition); 
				}
				
				}
				// Every row the query returns is loaded, so an unpaged call with no filter reads
				// the whole table.
				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				while(reader.Read())
				{
					// A new object is needed for each row because the collection stores
					// references; reusing one object would make every entry the same.
					salesRepresentative = new SalesRepresentative(); 
					salesRepresentative.LoadFromReader(reader);
					coll.Add(salesRepresentative);
				}
				if(!reader.IsClosed) 
					reader.Close();				
				da.Close();
				return coll;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Copies one row into properties by column name, so the query must return all of these
		/// columns, as SELECT * does. Integer columns go through ToString and then Convert.ToInt32,
		/// so a NULL becomes an empty string and throws FormatException. A null or closed reader
		/// leaves the object unchanged.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{		
			if(reader!=null && !reader.IsClosed )
			{			
				this.SalesRepresentativeID = Convert.ToInt32(reader["SalesRepresentativeID"].ToString());  
				this.AgentCode = Convert.ToInt32(reader["AgentCode"].ToString());  
				this.AdminID = Convert.ToInt32(reader["AdminID"].ToString());  
				this.Title = reader["Title"].ToString();  
				this.FirstName = reader["FirstName"].ToString();  
				this.LastName = reader["LastName"].ToString();  
				this.MiddleName = reader["MiddleName"].ToString();  
				this.LoginName = reader["LoginName"].ToString();  
				this.Password = reader["Password"].ToString();  
				this.EmailAddress = reader["EmailAddress"].ToString();  
				this.BirthYear = Convert.ToInt32(reader["BirthYear"].ToString());  
				this.BirthMonth = Convert.ToInt32(reader["BirthMonth"].ToString());  
				this.BirthDay = Convert.ToInt32(reader["BirthDay"].ToString());  
				this.Comments = reader["Comments"].ToString();  
				this.Status = reader["Status"].ToString();  
				this.isRESPAgent = reader["isRESPAgent"].ToString();  
				this.isInsuranceAgent = reader["isInsuranceAgent"].ToString();  
				  
			}
			
		}

		/// <summary>
		/// Paged or filtered listing with the default order, because orderByCondition is passed as
		/// null.
		/// </summary>
		public SalesRepresentative_Collection List(int pageIndex, int pageSize, string whereClause)
		{		
			return List(pageIndex, pageSize, whereClause, null);
		}
		
		/// <summary>
		/// All rows, highest ID first, with no paging.
		/// </summary>
		public SalesRepresentative_Collection List()
		{		
			return List(0, 0, null, null);
		}
		/// <summary>
		/// Rows matching whereClause, highest ID first, with no paging.
		/// </summary>
		public SalesRepresentative_Collection List(string whereClause)
		{		
			return List(0, 0, whereClause, null);
		}
	
		
		
		/// <summary>
		/// Counts rows matching whereClause, which is a raw fragment, or all rows when it is null
		/// or empty. GetInt32(0) reads the single COUNT(*) column, and 0 is returned if the query
		/// yields no row.
		/// </summary>
		protected int GetRecordCount(string whereClause)
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();	
			try
			{
				da.Open();
				int count = 0;
				string sqlString =  "";
				if(whereClause==null || whereClause.Length==0)
					sqlString =  "SELECT COUNT(*) AS total FROM [SalesRepresentative]";
				else
					sqlString =  "SELECT COUNT(*) AS total FROM [SalesRepresentative]  WHERE " + whereClause;
				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				
				if(reader.Read())
				{
					count = reader.GetInt32(0);
				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
				return count;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}
	}

	/// <summary>
	/// SalesRepresentative_Collection
	/// </summary>
	public class SalesRepresentative_Collection :System.Collections.ArrayList
	{
		/// <summary>
		/// Typed overload of ArrayList.Add that drops the index the base method returns.
		/// </summary>
		public void Add(SalesRepresentative message)
		{
			base.Add(message);
		}

		/// <summary>
		/// Typed read-only indexer that casts the stored item. An out-of-range index throws
		/// ArgumentOutOfRangeException. An item that is not a SalesRepresentative, added through
		/// the base Add(object), throws InvalidCastException.
		/// </summary>
		public SalesRepresentative this[int nIndex]
		{
			get
			{
				return (SalesRepresentative)base[nIndex];
			}
		}

		public SalesRepresentative_Collection()
		{
		}
	}

	/// <summary>
	/// TaLead
	/// </summary>
	public class TaLead : TaLeadBase
	{
		public TaLead()
		{
		}

		/// <summary>
		/// Loads the [Lead] row whose [LeadID] equals ID, or throws ApplicationException when none
		/// matches. The connection is closed before the exception leaves.
		/// </summary>
		public TaLead(int ID) 
		{			
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				OleDbDataReader reader =  da.ExecuteReader("SELECT * FROM [Lead] WHERE [LeadID] = " + ID.ToString());
				if(reader.Read())
				{
					LoadFromReader(reader);
					reader.Close();
					da.Close();
				}
				else
				{
					if(!reader.IsClosed)
						reader.Close();
					da.Close();
					throw(new System.ApplicationException("Lead does not exist."));
				}
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Inserts this lead and returns the count from da.ExecuteNonQuery. [LeadID] is not in the
		/// column list, so the object's LeadID is neither written nor set afterwards. Unlike
		/// Update, this statement does write [TelemarkterID].
		/// </summary>
		public int Add()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();			
			try
			{
				da.Open();
				int returnValue;
				// IDs, the child count and all date parts are appended unquoted. Text goes through
				// SqlText.Escape inside quotes, so a null text property is stored as ''.
				string sqlString =  "INSERT INTO [Lead]([SalesRepresentativeID],[TelemarkterID],[Title],[FirstName],[LastName],[MiddleName],[HomeNumber],[WorkNumber],[WorkNumberExtension],[CellNumber],[Address],[ApartmentNumber],[City],[Province],[PostalCode],[EmailAddress],[NumberOfChildren],[ChildBirthYear],[ChildBirthMonth],[ChildBirthDay],[ChildGender],[ChildRelationship],[SourceFrom],[BestTimeToCall],[PreferredLanguage],[NextFollowUpYear],[NextFollowUpMonth],[NextFollowUpDay],[Comments],[PostYear],[PostMonth],[PostDay]) VALUES (" +  SalesRepresentativeID + "," +  TelemarkterID + ",'" +  SqlText.Escape(Title) + "','" +  SqlText.Escape(FirstName) + "','" +  SqlText.Escape(LastName) + "','" +  SqlText.Escape(MiddleName) + "','" +  SqlText.Escape(HomeNumber) + "','" +  SqlText.Escape(WorkNumber) + "','" +  SqlText.Escape(WorkNumberExtension) + "','" +  SqlText.Escape(CellNumber) + "','" +  SqlText.Escape(Address) + "','" +  SqlText.Escape(ApartmentNumber) + "','" +  SqlText.Escape(City) + "','" +  SqlText.Escape(Province) + "','" +  SqlText.Escape(PostalCode) + "','" +  SqlText.Escape(EmailAddress) + "'," +  NumberOfChildren + "," +  ChildBirthYear + "," +  ChildBirthMonth + "," +  ChildBirthDay + ",'" +  SqlText.Escape(ChildGender) + "','" +  SqlText.Escape(ChildRelationship) + "','" +  SqlText.Escape(SourceFrom) + "','" +  SqlText.Escape(BestTimeToCall) + "','" +  SqlText.Escape(PreferredLanguage) + "'," +  NextFollowUpYear + "," +  NextFollowUpMonth + "," +  NextFollowUpDay + ",'" +  SqlText.Escape(Comments) + "'," +  PostYear + "," +  PostMonth + "," +  PostDay + ")";
				
				returnValue = da.ExecuteNonQuery(sqlString);
				da.Close();
				return returnValue;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Rewrites the lead whose [LeadID] equals the current _leadid. Every column from the
		/// insert is set except [TelemarkterID], so the stored telemarketer link keeps its value.
		/// </summary>
		public int Update()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue;
				string sqlString =  "UPDATE [Lead] SET [SalesRepresentativeID]=" +  _sid + ",[Title]='" +  SqlText.Escape(_title) + "',[FirstName]='" +  SqlText.Escape(_firstname) + "',[LastName]='" +  SqlText.Escape(_lastname) + "',[MiddleName]='" +  SqlText.Escape(_middlename) + "',[HomeNumber]='" +  SqlText.Escape(_homenumber) + "',[WorkNumber]='" +  SqlText.Escape(_worknumber) + "',[WorkNumberExtension]='" +  SqlText.Escape(_worknumberext) + "',[CellNumber]='" +  SqlText.Escape(_cellnumber) + "',[Address]='" +  SqlText.Escape(_address) + "',[ApartmentNumber]='" +  SqlText.Escape(_aptn) + "',[City]='" +  SqlText.Escape(_cityid) + "',[Province]='" +  SqlText.Escape(_provinceid) + "',[PostalCode]='" +  SqlText.Escape(_postalcode) + "',[EmailAddress]='" +  SqlText.Escape(_email) + "',[NumberOfChildren]=" +  _numberofchildren + ",[ChildBirthYear]=" +  _cbyear + ",[ChildBirthMonth]=" +  _cbmonth + ",[ChildBirthDay]=" +  _cbday + ",[ChildGender]='" +  SqlText.Escape(_cgender) + "',[ChildRelationship]='" +  SqlText.Escape(_crelationship) + "',[SourceFrom]='" +  SqlText.Escape(_sourcefrom) + "',[BestTimeToCall]='" +  SqlText.Escape(_bttcall) + "',[PreferredLanguage]='" +  SqlText.Escape(_planguage) + "',[NextFollowUpYear]=" +  _nfuyear + ",[NextFollowUpMonth]=" +  _nfumonth + ",[NextFollowUpDay]=" +  _nfuday + ",[Comments]='" +  SqlText.Escape(_comments) + "',[PostYear]=" +  _postyear + ",[PostMonth]=" +  _postmonth + ",[PostDay]=" +  _postday +  " WHERE [LeadID]=" +  _leadid + "";

				returnValue = da.ExecuteNonQuery(sqlString);
				da.Close();
				return returnValue;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		public int Delete()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue;
				// Uses the LeadID property, which must be set first.
				string sqlString =  "DELETE FROM [Lead] WHERE [LeadID]=" + LeadID;

				returnValue = da.ExecuteNonQuery(sqlString);
				da.Close();
				return returnValue;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Loads the row for the LeadID already set and returns true, or returns false and leaves
		/// the properties untouched when no row matches.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();			
			try
			{
				da.Open();
				
				string sqlString =  "SELECT * FROM [Lead]  WHERE [LeadID]=" + LeadID;

				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				if(reader.Read())
				{
					LoadFromReader(reader);	
				}
				else
				{
					if(!reader.IsClosed) 
						reader.Close();
					
					da.Close();
                    return false;

				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
                return true;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}
               
		
		/// <summary>
		/// Same listing logic as SalesRepresentative.List, run against [Lead] with LeadID as the
		/// paging key.
		/// </summary>
		public TaLead_Collection List(int pageIndex, int pageSize, string whereClause, string orderByCondition)
		{
			TaLead lead;
			TaLead_Collection coll = new TaLead_Collection();
			DataAccess da = DataAccessFactory.CreateDataAccess();	
			try
			{
				da.Open();
				string sqlString =  "";

				if(pageIndex<=0 || pageSize <=0)
					// no paging
				{
					// Without paging, a missing order defaults to [LeadID] DESC, so List() returns
					// the highest lead IDs first.
					if(orderByCondition==null || orderByCondition.Length==0)
						orderByCondition = "[LeadID] DESC";
					if(whereClause==null || whereClause.Length==0)
						sqlString  =  "SELECT * FROM [Lead]  ORDER BY " + orderByCondition;
					else
						sqlString  =  "SELECT * FROM [Lead]  WHERE " + whereClause + " ORDER BY " + orderByCondition;
				}
				else
				{
	
				if(whereClause==null || whereClause.Length==0)
				{
					if(orderByCondition==null || orderByCondition.Length==0)
						sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[Lead]", "*", "LeadID", false, null); 
					else
						sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[Lead]", "*", "LeadID", null, orderByCondition); 
				}
				else
				{
					if(orderByCondition==null || orderByCondition.Length==0)
						sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[Lead]", "*", "LeadID", false, whereClause); 
				else
					sqlString =  _mireLia.Components.FastPageing.GetPageingSQL(pageSize, pageIndex, "[Lead]", "*", "LeadID", whereClause, orderByCondition); 
				}
				
				}
				// Rows are read one at a time; if LoadFromReader throws on one of them, the catch
				// closes the connection and no collection is returned.
				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				while(reader.Read())
				{
					lead = new TaLead(); 
					lead.LoadFromReader(reader);
					coll.Add(lead);
				}
				if(!reader.IsClosed) 
					reader.Close();				
				da.Close();
				return coll;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}

		/// <summary>
		/// Copies a [Lead] row by column name. Integer columns use int.Parse on the text, so a
		/// NULL, which reads as empty text, throws FormatException. A null or closed reader leaves
		/// the object unchanged.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{		
			if(reader!=null && !reader.IsClosed )
			{			
				this.LeadID = int.Parse(reader["LeadID"].ToString());  
				this.SalesRepresentativeID = int.Parse(reader["SalesRepresentativeID"].ToString());  
				this.TelemarkterID = int.Parse(reader["TelemarkterID"].ToString());  
				this.Title = reader["Title"].ToString();  
				this.FirstName = reader["FirstName"].ToString();  
				this.LastName = reader["LastName"].ToString();  
				this.MiddleName = reader["MiddleName"].ToString();  
				this.HomeNumber = reader["HomeNumber"].ToString();  
				this.WorkNumber = reader["WorkNumber"].ToString();  
				this.WorkNumberExtension = reader["WorkNumberExtension"].ToString();  
				this.CellNumber = reader["CellNumber"].ToString();  
				this.Address = reader["Address"].ToString();  
				this.ApartmentNumber = reader["ApartmentNumber"].ToString();  
				this.City = reader["City"].ToString();  
				this.Province = reader["Province"].ToString();  
				this.PostalCode = reader["PostalCode"].ToString();  
				this.EmailAddress = reader["EmailAddress"].ToString();  
				this.NumberOfChildren = int.Parse(reader["NumberOfChildren"].ToString());  
				this.ChildBirthYear = int.Parse(reader["ChildBirthYear"].ToString());  
				this.ChildBirthMonth = int.Parse(reader["ChildBirthMonth"].ToString());  
				this.ChildBirthDay = int.Parse(reader["ChildBirthDay"].ToString());  
				this.ChildGender = reader["ChildGender"].ToString();  
				this.ChildRelationship = reader["ChildRelationship"].ToString();  
				this.SourceFrom = reader["SourceFrom"].ToString();  
				this.BestTimeToCall = reader["BestTimeToCall"].ToString();  
				this.PreferredLanguage = reader["PreferredLanguage"].ToString();  
				this.NextFollowUpYear = int.Parse(reader["NextFollowUpYear"].ToString());  
				this.NextFollowUpMonth = int.Parse(reader["NextFollowUpMonth"].ToString());  
				this.NextFollowUpDay = int.Parse(reader["NextFollowUpDay"].ToString());  
				this.Comments = reader["Comments"].ToString();  
				this.PostYear = int.Parse(reader["PostYear"].ToString());  
				this.PostMonth = int.Parse(reader["PostMonth"].ToString());  
				this.PostDay = int.Parse(reader["PostDay"].ToString());  
				  
			}
			
		}

		/// <summary>
		/// Paged or filtered listing with the default order.
		/// </summary>
		public TaLead_Collection List(int pageIndex, int pageSize, string whereClause)
		{		
			return List(pageIndex, pageSize, whereClause, null);
		}
		
		/// <summary>
		/// All leads, highest ID first.
		/// </summary>
		public TaLead_Collection List()
		{		
			return List(0, 0, null, null);
		}
		/// <summary>
		/// Leads matching whereClause, highest ID first, with no paging.
		/// </summary>
		public TaLead_Collection List(string whereClause)
		{		
			return List(0, 0, whereClause, null);
		}
	
		
		
		/// <summary>
		/// Counts [Lead] rows matching the raw whereClause, or all rows when it is null or empty,
		/// and returns 0 if no row comes back.
		/// </summary>
		protected int GetRecordCount(string whereClause)
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();	
			try
			{
				da.Open();
				int count = 0;
				string sqlString =  "";
				if(whereClause==null || whereClause.Length==0)
					sqlString =  "SELECT COUNT(*) AS total FROM [Lead]";
				else
					sqlString =  "SELECT COUNT(*) AS total FROM [Lead]  WHERE " + whereClause;
				OleDbDataReader reader =  da.ExecuteReader(sqlString);
				
				if(reader.Read())
				{
					count = reader.GetInt32(0);
				}
				if(!reader.IsClosed) 
					reader.Close();
				
				da.Close();
				return count;
			}
			catch(Exception e)
			{
				if(!da.IsClosed) 
					da.Close();	
				throw e;
			}
		}
	}

	/// <summary>
	/// TaLead_Collection
	/// </summary>
	public class TaLead_Collection :System.Collections.ArrayList
	{
		/// <summary>
		/// Typed overload of ArrayList.Add for leads; the base index result is dropped.
		/// </summary>
		public void Add(TaLead message)
		{
			base.Add(message);
		}

		/// <summary>
		/// Read-only typed indexer. An item of another type, added through the base Add(object),
		/// throws InvalidCastException when read here.
		/// </summary>
		public TaLead this[int nIndex]
		{
			get
			{
				return (TaLead)base[nIndex];
			}
		}

		public TaLead_Collection()
		{
		}
	}

	/// <summary>
	/// Makes a value safe to place inside a quoted SQL string literal.
	/// </summary>
	internal sealed class SqlText
	{
		/// <summary>
		/// The private constructor blocks instances, so Escape is used only as a static method.
		/// </summary>
		private SqlText()
		{
		}

		/// <summary>
		/// Returns null for null; otherwise it returns the value's text with every single quote
		/// doubled, so it can sit inside a quoted SQL literal. For example, it's becomes it''s and
		/// '' becomes ''''. It does not add the surrounding quotes, which callers write themselves.
		/// </summary>
		public static string Escape(object value)
		{
			if(value == null)
				return null;
			return value.ToString().Replace("'", "''");
		}
	}
}
