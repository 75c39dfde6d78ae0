/*
 * Holds three kinds of user records (sales representatives, here read as SendTo, admins and
 * telemarketers) and the code that reads and writes the SalesRepresentative and Admin tables
 * through a DataAccess from DataAccessFactory. Every database method follows one pattern: create a
 * DataAccess, open it, build one SQL string by concatenation, copy rows into fields through a
 * LoadFromReader, close the reader and then the connection, and on any exception close the
 * connection if it is still open and rethrow. The base classes carry only fields and properties.
 * SendTo and Admin add the loading and saving, and the _Collection classes give ArrayList a typed
 * Add and indexer.
 */
namespace _mireLia.DOL {
 using System;
 using System.Data;
 using System.Data.OleDb;
	using System.Collections; 
 using _mireLia.Websharp.Data;
 using _mireLia.Components;
 
	/// <summary>
	/// Fields of one SalesRepresentative row as SendTo reads them. Strings start as string.Empty,
	/// so a column that is skipped as NULL reads back as empty, not null.
	/// </summary>
	public		class SendToBase
	{
	
	

  #region Private field
 		protected int  			 _sendtoid; 
		protected string 			 _loginname=string.Empty;
		protected string 			 _firstname=string.Empty;
		protected string 			 _lastname=string.Empty;
		protected string 			 _email=string.Empty;

  #endregion

		public	SendToBase() {}

		#region Public Properties

		public int ID
		{
			get { return _sendtoid; }
			set { _sendtoid = value; }
		}

		public string Email
		{
			get { return _email; }
			set { _email = value; }
		}

		public string LoginName
		{
			get { return _loginname;}
			set { _loginname = value;}
		}
	
		public string FirstName
		{
			get { return _firstname; }
			set { _firstname = value; }
		}

		public string LastName
		{
			get { return _lastname; }
			set { _lastname = value; }
		}


		#endregion



	}
	

	/// <summary>
	/// Adds database loading to SendToBase: by login name in the constructor, by ID through
	/// newSendTo, or every row through List.
	/// </summary>
	public class SendTo : SendToBase
	{
		public SendTo()
			: base()
		{
		}
		/// <summary>
		/// Loads the first SalesRepresentative row whose LoginName equals the argument. If none
		/// matches, it closes the reader and connection and throws ApplicationException, so a
		/// SendTo built this way never returns with unloaded fields.
		/// </summary>
		public SendTo(string LoginName)
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();
				OleDbDataReader reader;
				// The login name goes through SqlText.Escape and is wrapped in single quotes to
				// form a string literal.
				reader=myDataAccess.ExecuteReader("SELECT * FROM [SalesRepresentative] WHERE [LoginName] = '"+SqlText.Escape(LoginName)+"'");
				if (reader.Read()) 
				{
					LoadFromReader(reader);
					reader.Close();
					myDataAccess.Close();
				}
				else 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					// This throw is inside the try, so the catch below receives it too. The
					// connection is already closed by then, and the IsClosed check there skips a
					// second Close.
					throw (new ApplicationException("SalesRepresentative does not exist."));
				}
			}
			catch(Exception ex)
			{
				// Every failure, including the not-found exception above, ends here. The
				// connection is closed if still open and the same exception object is rethrown.
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}
		}
		/// <summary>
		/// Same lookup as the constructor, but keyed by SalesRepresentativeID and run on an
		/// existing instance, whose fields are overwritten. The int is appended unquoted, so ID 12
		/// gives "... = 12".
		/// </summary>
		public void newSendTo(int ID)
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();
				OleDbDataReader reader;
				reader=myDataAccess.ExecuteReader("SELECT * FROM [SalesRepresentative] WHERE [SalesRepresentativeID] = "+ID );
				if (reader.Read()) 
				{
					LoadFromReader(reader);
					reader.Close();
					myDataAccess.Close();
				}
				else 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					throw (new ApplicationException("SalesRepresentative does not exist."));
				}
			}
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Reads by column ordinal, so it depends on the column order of SalesRepresentative: 0 is
		/// the ID, 3 and 4 are the first and last name, 7 is the login name and 9 is the email.
		/// Only 3 and 4 are checked for DBNull, and a NULL in 0, 7 or 9 makes GetInt32 or GetString
		/// throw. A null or closed reader leaves every field unchanged.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{
			if (reader!=null && !reader.IsClosed)
			{
				_loginname=reader.GetString(7);
				// When the column is NULL the field keeps its previous value, which is
				// string.Empty on a new object.
				if(!reader.IsDBNull(3))this._firstname=reader.GetString(3);
				if(!reader.IsDBNull(4))this._lastname=reader.GetString(4);
				this._sendtoid=reader.GetInt32(0);
				this._email=reader.GetString(9);
			}
		}


		
		/// <summary>
		/// Returns one new SendTo per SalesRepresentative row. The caller's own fields are not
		/// used, so any instance can call it. An empty table yields an empty collection, not null.
		/// </summary>
		public  SendTo_Collection List()
		{
			SendTo mSendTo;
			SendTo_Collection mList= new SendTo_Collection();
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			
			try
			{
				myDataAccess.Open();

				string mSqlQuery="SELECT * FROM SalesRepresentative";
				OleDbDataReader reader=myDataAccess.ExecuteReader(mSqlQuery);
				while(reader.Read()) 
				{
					mSendTo=new SendTo();
					mSendTo.LoadFromReader(reader);

					mList.Add(mSendTo);
				}				

				
				// The reader is closed before its connection.
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();				
				return mList;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			
		}
	}


 #region SendTo_Collection
	/// <summary>
	/// The indexer casts each element. An item added through ArrayList's own Add(object) as another
	/// type makes this indexer throw InvalidCastException.
	/// </summary>
	public		class SendTo_Collection:ArrayList
	{
		public		void Add(_mireLia.DOL.SendTo record)
		{
			base.Add(record);
		}

		public SendTo this[int nIndex]
		{
			get{ return (SendTo)base[nIndex];}
		}
	}
 #endregion

 #region AdminBase
	/// <summary>
	/// Fields of one Admin row. The birth date is kept as three separate ints, and AdminType and
	/// Status are free strings.
	/// </summary>
	public		class AdminBase
	{
		//Private field
 		protected int			_adminid; 
		protected string			_admintype=string.Empty;
		protected int 			_birthyear; 
		protected int 			_birthmonth; 
		protected int 			_birthday; 
		protected string			_loginame =string.Empty;
		protected string 			_password =string.Empty;
		protected string 			_firstname =string.Empty;
		protected string 			_lastname =string.Empty;
		protected string 			_middlename =string.Empty;
		protected string 			 _title =string.Empty;
		protected string 			_emailaddress =string.Empty;
		protected string 			_comments =string.Empty;
		protected string			_status=string.Empty;


		public	AdminBase(){}

		//Public Properties

		public int AdminID
		{
			get { return _adminid; }
			set { _adminid = value; }
		}
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}
		public	string Status 
		{
			get { return _status; }
			set { _status = value; }
		}
		public string FirstName
		{
			get { return _firstname; }
			set { _firstname = value; }
		}
		public string LastName
		{
			get { return _lastname; }
			set { _lastname = value; }
		}
		public string MiddleName
		{
			get {return _middlename;}
			set { _middlename = value; }
		}
		public string LoginName
		{
			get {return _loginame;}
			set { _loginame = value; }
		}
		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
		public string EmailAddress
		{
			get { return _emailaddress; }
			set { _emailaddress = value; }
		}
		public int BirthYear
		{
			get { return _birthyear; }
			set { _birthyear = value; }
		}
		public int BirthMonth
		{
			get { return _birthmonth; }
			set { _birthmonth = value; }
		}
		public int BirthDay
		{
			get { return _birthday; }
			set { _birthday = value; }
		}
		public string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
		public string AdminType
		{
			get { return _admintype; }
			set { _admintype = value; }
		}
	}

 #endregion

	/// <summary>
	/// Database operations on Admin. Instance methods read the current fields, so set AdminID
	/// before LoadByID, Update or Delete, EmailAddress before LoadByEmail, and LoginName before
	/// LoadByLoginName or CheckLoginName.
	/// </summary>
	public		class Admin:AdminBase
	{
		public Admin():base()
		{
		}
		/// <summary>
		/// Like SendTo(string): throws ApplicationException when no Admin row has this ID.
		/// </summary>
		public Admin(int ID)
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();
				OleDbDataReader reader;
				reader=myDataAccess.ExecuteReader("SELECT * FROM [Admin] WHERE [AdminID] = "+ ID.ToString());
				if (reader.Read()) 
				{
					LoadFromReader(reader);
					reader.Close();
					myDataAccess.Close();
				}
				else 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					throw (new ApplicationException("Admin does not exist."));
				}
			}
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}
		}


		/// <summary>
		/// Inserts a row from the current fields and returns ExecuteNonQuery's result. AdminID is
		/// not in the column list, so whatever key the new row gets is not copied back into
		/// _adminid.
		/// </summary>
		public int Add()
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();

				int nResult;
				// The value order must match the column list. Strings are escaped and
				// single-quoted, and the three birth parts are appended as bare ints: 1980, 5 and
				// 3 become "1980,5,3".
				string mSqlQuery="INSERT INTO [Admin]([AdminType],[Title],[FirstName],[LastName],[MiddleName],[LoginName],[Password],[EmailAddress],[BirthYear],[BirthMonth],[BirthDay],[Comments],[Status]) VALUES ("+
					"'"+SqlText.Escape(_admintype)+"','"+
					SqlText.Escape(_title)+"','"+
					SqlText.Escape(_firstname)+"','"+
					SqlText.Escape(_lastname)+"','"+
					SqlText.Escape(_middlename)+"','"+
					SqlText.Escape(_loginame)+"','"+
					SqlText.Escape(_password)+"','"+
					SqlText.Escape(_emailaddress)+"',"+
					_birthyear+","+
					_birthmonth+","+
					_birthday+",'"+
					SqlText.Escape(_comments)+"','"+
					SqlText.Escape(_status)+"')";
				nResult = myDataAccess.ExecuteNonQuery(mSqlQuery);
			
				myDataAccess.Close();
				return nResult;
			}
			catch (Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Writes every column except AdminID on the row whose AdminID equals _adminid. Fields the
		/// caller never set go in as empty strings or 0, so load the row first to change only some
		/// columns.
		/// </summary>
		public int Update()
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();

				int nResult;
				string mSqlQuery="UPDATE [Admin] SET [Status]='"+SqlText.Escape(_status)+"',"+
					"[Password]='"+SqlText.Escape(_password)+"',"+
					"[Title]='"+SqlText.Escape(_title)+"',[FirstName]='"+SqlText.Escape(_firstname)+"',[LastName]='"+SqlText.Escape(_lastname)+
					"',[MiddleName]='"+SqlText.Escape(_middlename)+"',"+
					"[EmailAddress]='"+SqlText.Escape(_emailaddress)+"'"+
					",[BirthYear]="+_birthyear+",[BirthMonth]="+_birthmonth+",[BirthDay]="+
					_birthday+", [Comments]='"+SqlText.Escape(_comments)+"',"+
					"[LoginName]='"+SqlText.Escape(_loginame)+"',"+
					"[AdminType]='"+SqlText.Escape(_admintype)+"' WHERE [AdminID]="+_adminid;
				

				nResult = myDataAccess.ExecuteNonQuery(mSqlQuery);
			
				myDataAccess.Close();
				return nResult;
			}
			catch (Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Only _adminid is used, and every other field is ignored.
		/// </summary>
		public int Delete()
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();

				int nResult;
				string mSqlQuery="DELETE FROM [Admin] WHERE [AdminID]="+_adminid;

				nResult = myDataAccess.ExecuteNonQuery(mSqlQuery);
			
				myDataAccess.Close();
				return nResult;
			}
			catch (Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Unlike the Admin(int) constructor, a missing row returns false instead of throwing, and
		/// the fields stay as they were.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();
				
				OleDbDataReader reader;
				string mSqlQuery="SELECT * FROM [Admin] " +" WHERE [AdminID]="+AdminID;
				reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					LoadFromReader(reader);
				}
				else 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					return false;
				}
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();
				return true;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			
		}
		/// <summary>
		/// Matches EmailAddress exactly. If several rows share it, only the first row returned is
		/// loaded.
		/// </summary>
		public bool LoadByEmail()
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{
				myDataAccess.Open();
				
				OleDbDataReader reader;
				string mSqlQuery="SELECT * FROM [Admin] "+" WHERE [EmailAddress]='"+SqlText.Escape(EmailAddress)+"'";
				reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					LoadFromReader(reader);
				}
				else 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					return false;
				}
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();
				return true;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			
		}
		/// <summary>
		/// Same as LoadByEmail, matching LoginName instead.
		/// </summary>
		public bool LoadByLoginName()
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{		myDataAccess.Open();
				
				OleDbDataReader reader;
				string mSqlQuery="SELECT * FROM [Admin] "+" WHERE [LoginName]='"+SqlText.Escape(LoginName)+"'";
				reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					LoadFromReader(reader);
				}
				else 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					return false;
				}
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();
				return true;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			
		}

		/// <summary>
		/// Returns true if the login name exists in Telemarketer, SalesRepresentative or Admin,
		/// checked in that order and stopping at the first hit. The reader and connection are
		/// closed and the connection reopened before each next query. False means no table holds
		/// the name.
		/// </summary>
		public bool CheckLoginName()
		{
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			try
			{		myDataAccess.Open();
				
				OleDbDataReader reader;
				string mSqlQuery="SELECT * FROM [Telemarketer] "+" WHERE [LoginName]='"+SqlText.Escape(LoginName)+"'";
				reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					return true;
				}
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();
				myDataAccess.Open();
				mSqlQuery="SELECT * FROM [SalesRepresentative] "+" WHERE [LoginName]='"+SqlText.Escape(LoginName)+"'";
				reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					return true;
				}
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();
				myDataAccess.Open();
				mSqlQuery="SELECT * FROM [Admin] "+" WHERE [LoginName]='"+SqlText.Escape(LoginName)+"'";
				reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					if (!reader.IsClosed) reader.Close();
					myDataAccess.Close();
					return true;
				}

				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();
				return false;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			
		}

		/// <summary>
		/// whereClause and orderByCondition are pasted into the SQL verbatim, so they must be valid
		/// fragments over Admin's columns. Without paging, all matching rows come back, ordered by
		/// orderByCondition or by default [AdminID] DESC. With paging, FastPageing.GetPageingSQL
		/// builds the query keyed on AdminID, and the four calls differ only in whether the last
		/// two arguments carry false or null or the caller's strings.
		/// </summary>
		public Admin_Collection List(int pageIndex, int pageSize, string whereClause, string orderByCondition)
		{
			Admin mAdmin;
			Admin_Collection mList= new Admin_Collection();
			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			

			try
			{
				myDataAccess.Open();

			
				string mSqlQuery="";
				// Paging applies only when both values are positive. pageIndex 0 with pageSize 20
				// still returns every matching row.
				if (pageIndex<=0 || pageSize<=0) 
				{
					//No Paging required   
					if (orderByCondition==null || orderByCondition.Length==0)
						orderByCondition="[AdminID] DESC";
					if (whereClause==null  || whereClause.Length==0)
						mSqlQuery="SELECT * FROM [Admin] "+" ORDER BY "+orderByCondition;
					else
						mSqlQuery="SELECT * FROM [Admin] "+" WHERE "+whereClause+" ORDER BY "+orderByCondition;
				}
				else
				{
					//Paging is required.
					if (whereClause==null || whereClause.Length==0) 
					{
						if (orderByCondition==null || orderByCondition.Length==0)
						//No Specific order is required, just use the default
							mSqlQuery=FastPageing.GetPageingSQL(
								pageSize, pageIndex, "[Admin]", "*", "AdminID", false, null);
						else
						//Specific order is required
							mSqlQuery=FastPageing.GetPageingSQL(
								pageSize, pageIndex, "[Admin]", "*", "AdminID", null, orderByCondition);
					}
					else
					{
						if (orderByCondition==null || orderByCondition.Length==0)
						//No Specific order is required, just use the default
							mSqlQuery=FastPageing.GetPageingSQL(
								pageSize, pageIndex, "[Admin]", "*", "AdminID", false, whereClause);
						else
						//Specific order is required
							mSqlQuery=	FastPageing.GetPageingSQL(
								pageSize, pageIndex, "[Admin]", "*", "AdminID", whereClause, orderByCondition);
					}
				}


				// One new Admin is built per row. No matching rows gives an empty collection.
				OleDbDataReader reader=myDataAccess.ExecuteReader(mSqlQuery);
				while(reader.Read()) 
				{
					mAdmin=new Admin();
					mAdmin.LoadFromReader(reader);

					mList.Add(mAdmin);
				}				

				
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();
				
				return mList;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			
		}
		/// <summary>
		/// Reads by column name, so unlike SendTo.LoadFromReader the column order does not matter.
		/// String columns go through ToString, so a DBNull becomes "". The int columns are parsed
		/// from their text, so a NULL birth part gives "" and Convert.ToInt32 throws
		/// FormatException.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{
			if (reader!=null && !reader.IsClosed)
			{
				this.AdminID= Convert.ToInt32(reader["AdminID"].ToString());
				this.Title= reader["Title"].ToString();
				this.FirstName= reader["FirstName"].ToString();
				this.LastName= reader["LastName"].ToString();
				this.MiddleName= reader["MiddleName"].ToString();
				this.LoginName= reader["LoginName"].ToString();
				this.Password= reader["Password"].ToString();
				this.EmailAddress= reader["EmailAddress"].ToString();
				this.BirthYear= Convert.ToInt32(reader["BirthYear"].ToString());
				this.BirthMonth= Convert.ToInt32(reader["BirthMonth"].ToString());
				this.BirthDay= Convert.ToInt32(reader["BirthDay"].ToString());
				this.Comments= reader["Comments"].ToString();
				this.AdminType= reader["AdminType"].ToString();
				this.Status= reader["Status"].ToString();
			}
		}
		
		/// <summary>
		/// Passes a null order, so paged calls take the default-order branch and unpaged ones sort
		/// by [AdminID] DESC.
		/// </summary>
		public Admin_Collection List(int pageIndex, int pageSize, string whereClause)
		{
			return (List(pageIndex, pageSize, whereClause, null));
		}
		
		/// <summary>
		/// Every Admin row, unpaged, sorted by [AdminID] DESC.
		/// </summary>
		public Admin_Collection List()
		{
			return (List(0, 0, null, null));
		}
		/// <summary>
		/// Unpaged and filtered by whereClause verbatim, sorted by [AdminID] DESC.
		/// </summary>
		public Admin_Collection List(string whereClause)
		{
			return (List(0, 0, whereClause, null));
		}
		
		/// <summary>
		/// Counts the Admin rows that match whereClause, inserted verbatim. It returns 0 if no row
		/// is read. GetInt32 requires the provider to return the count as a 32-bit integer.
		/// </summary>
		protected int GetRecordCount(string whereClause)
		{

			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			
			try
			{
				myDataAccess.Open();

			
				int nResult=0;
				string mSqlQuery="";

				if (whereClause==null  || whereClause.Length==0)
					mSqlQuery="SELECT COUNT(*) AS total FROM [Admin]";
				else
					mSqlQuery="SELECT COUNT(*) AS total FROM [Admin] "+" WHERE "+whereClause;

				OleDbDataReader reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					nResult=reader.GetInt32(0);
				}
				
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();			
				
				return nResult;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			

		}
		/// <summary>
		/// Same pattern as GetRecordCount, counting every RespAgreement row with no filter.
		/// </summary>
		protected int Getagreementnumber()
		{

			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			
			try
			{
				myDataAccess.Open();

			
				int nResult=0;
				string mSqlQuery="";

				mSqlQuery="SELECT COUNT(*) AS total FROM [RespAgreement]";

				OleDbDataReader reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					nResult=reader.GetInt32(0);
				}
				
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();			
				
				return nResult;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			

		}


		/// <summary>
		/// The inner query reduces RespClient to one row per distinct HomeNumber, and the outer
		/// COUNT(*) counts those rows. Under standard SQL, NULL home numbers form one distinct row
		/// and are counted once. Example: numbers A, A, B gives 2.
		/// </summary>
		protected int Getfamilynumber()
		{

			DataAccess myDataAccess=DataAccessFactory.CreateDataAccess();
			
			try
			{
				myDataAccess.Open();

			
				int nResult=0;
				string mSqlQuery="";

				mSqlQuery="select count(*) from (select distinct HomeNumber from RespClient)";

				OleDbDataReader reader=myDataAccess.ExecuteReader(mSqlQuery);
				if (reader.Read()) 
				{
					nResult=reader.GetInt32(0);
				}
				
				if (!reader.IsClosed) reader.Close();
				myDataAccess.Close();			
				
				return nResult;
			}	
			catch(Exception ex)
			{
				if (!myDataAccess.IsClosed) myDataAccess.Close();
				throw(ex);
			}			

		}


	}

	/// <summary>
	/// Typed wrapper like SendTo_Collection. The indexer casts, so only Admin objects should be
	/// added.
	/// </summary>
	public		class Admin_Collection:ArrayList
	{
		public		void Add(Admin message)
		{
			base.Add(message);
		}

		public Admin this[int nIndex]
		{
			get{ return (Admin)base[nIndex];}
		}

	}

 #region SalesRepresentativeBase
	/// <summary>
	/// Fields and properties only, with no database code. AdminID is separate from
	/// SalesRepresentativeID. isRESPAgent and isInsuranceAgent are strings, not bools, and default
	/// to string.Empty.
	/// </summary>
	public		class SalesRepresentativeBase
	{
		//Private field
 		protected int			_adminid; 
		protected int			_salesRepresentativeid; 
		protected int			_agentcode; 
		protected int 			_birthyear; 
		protected int 			_birthmonth; 
		protected int 			_birthday; 
		protected string			_loginame =string.Empty;
		protected string 			_password =string.Empty;
		protected string 			_firstname =string.Empty;
		protected string 			_lastname =string.Empty;
		protected string 			_middlename =string.Empty;
		protected string			_title=string.Empty;
		protected string 			_emailaddress =string.Empty;
		protected string			_status =string.Empty;
		protected string 			_comments =string.Empty;
		protected string			_isRESPAgent=string.Empty;
		protected string			_isInsuranceAgent=string.Empty;


		public	SalesRepresentativeBase(){}

		//Public Properties

		public int AdminID
		{
			get { return _adminid; }
			set { _adminid = value; }
		}

		public int SalesRepresentativeID
		{
			get { return _salesRepresentativeid; }
			set { _salesRepresentativeid = value; }
		}
		public int AgentCode
		{
			get { return _agentcode; }
			set { _agentcode = value; }
		}

		public	string isRESPAgent
		{
			get { return  _isRESPAgent; }
			set { _isRESPAgent = value;}
		}


		public	string isInsuranceAgent
		{
			get { return  _isInsuranceAgent; }
			set { _isInsuranceAgent = value;}
		}

		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}
		public string FirstName
		{
			get { return _firstname; }
			set { _firstname = value; }
		}
		public string LastName
		{
			get { return _lastname; }
			set { _lastname = value; }
		}
		public string MiddleName
		{
			get {return _middlename;}
			set { _middlename = value; }
		}
		public string LoginName
		{
			get {return _loginame;}
			set { _loginame = value; }
		}
		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
		public string EmailAddress
		{
			get { return _emailaddress; }
			set { _emailaddress = value; }
		}
		public int BirthYear
		{
			get { return _birthyear; }
			set { _birthyear = value; }
		}
		public int BirthMonth
		{
			get { return _birthmonth; }
			set { _birthmonth = value; }
		}
		public int BirthDay
		{
			get { return _birthday; }
			set { _birthday = value; }
		}
		public string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
	}
 #endregion



 #region TelemarketerBase
	/// <summary>
	/// Fields and properties only. The start date, like the birth date, is three separate ints that
	/// default to 0.
	/// </summary>
	public		class TelemarketerBase
	{
		//Private field
 		protected int 			_telemarketerid; 
		protected int			_adminid; 
		protected int 			_birthyear; 
		protected int 			_birthmonth; 
		protected int 			_birthday; 
		
		
		protected int 			_startyear; 
		protected int 			_startmonth; 
		protected int 			_startday; 
		protected string			_title=string.Empty;
		protected string 			_firstname=string.Empty;
		protected string 			_lastname =string.Empty;
		protected string 			_middlename=string.Empty;
		protected string 			_loginame=string.Empty;
		protected string 			_password =string.Empty;
		protected string 			_emailaddress=string.Empty;
		/// <summary>
		/// Starts as "inactive", while every other string field in the file starts as string.Empty.
		/// </summary>
		protected string 			_status ="inactive";
		protected string 			_fulltime=string.Empty;
		protected string 			_comments=string.Empty;

		public	TelemarketerBase(){}

		//Public Properties

		public int TelemarketerID
		{
			get { return _telemarketerid; }
			set { _telemarketerid = value; }
		}
		public int AdminID
		{
			get { return _adminid; }
			set { _adminid = value; }
		}
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}
		public string FirstName
		{
			get { return _firstname; }
			set { _firstname = value; }
		}
		public string LastName
		{
			get { return _lastname; }
			set { _lastname = value; }
		}
		public string MiddleName
		{
			get {return _middlename;}
			set { _middlename = value; }
		}
		public string LoginName
		{
			get {return _loginame;}
			set { _loginame = value; }
		}
		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
		public string EmailAddress
		{
			get { return _emailaddress; }
			set { _emailaddress = value; }
		}
		public int BirthYear
		{
			get { return _birthyear; }
			set { _birthyear = value; }
		}
		public int BirthMonth
		{
			get { return _birthmonth; }
			set { _birthmonth = value; }
		}
		public int BirthDay
		{
			get { return _birthday; }
			set { _birthday = value; }
		}
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}

		public int StartYear
		{
			get { return _startyear; }
			set { _startyear = value; }
		}
		public int StartMonth
		{
			get { return _startmonth; }
			set { _startmonth = value; }
		}
		public int StartDay
		{
			get { return _startday; }
			set { _startday = value; }
		}
		public string FullTime
		{
			get { return _fulltime; }
			set { _fulltime = value; }
		}
		public string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
	}

 #endregion

}
