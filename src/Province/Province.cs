/*
 * Maps rows of the 38_Province table, an integer id and a name, to objects, and each method opens
 * its own connection from DataAccessFactory and closes it before returning. On failure the catch
 * block closes any connection still open and rethrows. The id/name constructor loads one row or
 * throws, while LoadByID reports a missing row by returning false. Add, Update and Delete build
 * SQL from the current properties, and List and LoadNameValueCollectionList read every row.
 */
using System;
using _mireLia.Websharp.Data;
using _mireLia.Components;
using System.Collections.Specialized;
using System.Text;
using System.Security.Permissions;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;



namespace _38_2_Rallevia.CRM.DOL
{
	#region ProvinceBase Class

	/// <summary>
	/// Holds a province's id and name; the name starts as an empty string, so it is never null
	/// unless set to null.
	/// </summary>
	public class ProvinceBase
	{
		#region Protected variables

		protected int 		_id;
		protected string 	_province_name = string.Empty;

		#endregion

		#region Constructors

		public ProvinceBase() {}

		#endregion

		#region Public Properties
		
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public string ProvinceName
		{
			get { return _province_name; }
			set { _province_name = value; }
		}

		#endregion

	}

	#endregion

	#region Province Class

	public class Province : ProvinceBase
	{
		#region Constructors

		public Province() {}

		/// <summary>
		/// Loads the row whose province_id equals ID, or throws ApplicationException("38_Province
		/// does not exist.") when none matches. That exception is raised inside the try, so the
		/// catch closes the connection and rethrows it.
		/// </summary>
		public Province( int ID)
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();

			try
			{
				dataAccess.Open();
				OleDbDataReader reader = dataAccess.ExecuteReader("SELECT * FROM 38_Province WHERE province_id = "+ID.ToString());
	
				if(reader.Read())
				{
					LoadFromReader(reader);
					reader.Close();
					dataAccess.Close();
				}
				else
				{
					if(!reader.IsClosed) reader.Close();
					if(!dataAccess.IsClosed) dataAccess.Close();	
					throw new ApplicationException("38_Province does not exist.");
				}
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed) dataAccess.Close();
				throw ex;
			}
		}

		#endregion

		#region Insert Function

		/// <summary>
		/// Inserts only the name and leaves province_id to the database, so ID is not read or
		/// changed here. It returns whatever ExecuteNonQuery reports.
		/// </summary>
		public int Add()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			
      
			try
			{
				dataAccess.Open();
				int returnValue;
				String sql = "INSERT INTO 38_Province(province_name) VALUES (";
				// A null name is stored as an empty string, and each quote is doubled so it stays
				// inside the literal: O'Neil becomes 'O''Neil'.
				sql += "'" + (ProvinceName ?? string.Empty).Replace("'", "''") + "')";
							
				returnValue = dataAccess.ExecuteNonQuery(sql);
				dataAccess.Close();
				return returnValue;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed) dataAccess.Close();
				throw ex;
			}
		}

		#endregion

		#region Update Function

		/// <summary>
		/// Writes ProvinceName, escaped the same way as in Add, to the row matching the current ID.
		/// </summary>
		public int Update()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			
      
			try
			{
				dataAccess.Open();
				int returnValue;
				String sql = "UPDATE 38_Province SET province_name = '" + (ProvinceName ?? string.Empty).Replace("'", "''") + "' WHERE province_id = " + ID;
				
				returnValue = dataAccess.ExecuteNonQuery(sql);
				dataAccess.Close();
				return returnValue;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed) dataAccess.Close();
				throw ex;
			}
		}

		#endregion

		#region Delete Function

		/// <summary>
		/// Removes the row matching the current ID and returns ExecuteNonQuery's result.
		/// </summary>
		public int Delete()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			
      
			try
			{
				dataAccess.Open();
				int returnValue;
				String sql = "DELETE FROM 38_Province WHERE province_id=" + ID;
				returnValue = dataAccess.ExecuteNonQuery(sql);
				dataAccess.Close();
				return returnValue;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed) dataAccess.Close();
				throw ex;
			}
		}

		#endregion

		#region LoadByID Function

		/// <summary>
		/// Refreshes this object from the row matching the current ID. When no row matches it
		/// returns false and leaves the fields as they were.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{   
				dataAccess.Open();
				String selectQuery = "SELECT * FROM 38_Province WHERE province_id=" + ID;
				OleDbDataReader rdr = dataAccess.ExecuteReader(selectQuery);
			
				if(rdr.Read()) 
				{
					LoadFromReader(rdr);
				}
				else
				{
					if(!rdr.IsClosed) rdr.Close();
					dataAccess.Close();	
					return false;
				}

				if(!rdr.IsClosed) rdr.Close();
				dataAccess.Close();	

				return true;
			}
			catch(Exception ex) 
			{
				if(!dataAccess.IsClosed) dataAccess.Close();
				throw ex;
			}
		}
		#endregion



		#region LoadByUser_NameValueCollection

		/// <summary>
		/// Builds a map from province_id text to province name, in ascending id order, for example
		/// "3" mapped to "North".
		/// </summary>
		public NameValueCollection LoadNameValueCollectionList()
		{
			NameValueCollection nameValueCollection = new NameValueCollection();
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			
			try
			{   
				dataAccess.Open();
				String selectQuery = "SELECT * FROM [38_Province] ORDER BY [province_id] ASC";
				OleDbDataReader rdr = dataAccess.ExecuteReader(selectQuery);
			
				while(rdr.Read()) 
				{
					nameValueCollection.Add(rdr["province_id"].ToString(),rdr["province_name"].ToString());
				}
				if(!rdr.IsClosed) rdr.Close();
				dataAccess.Close();	
				return nameValueCollection;
			}
			catch(Exception ex) 
			{
				if(!dataAccess.IsClosed) dataAccess.Close();
				throw ex;
			}
		}

		#endregion

		#region List Function

		/// <summary>
		/// Creates a new Province for each row and returns the rows in the order the database
		/// gives, since the query has no ORDER BY.
		/// </summary>
		public Province_Collection List()
		{
			Province info;
			Province_Collection list = new Province_Collection();
		
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			
			try
			{   
				dataAccess.Open();
				string selectQuery = "SELECT * FROM 38_Province";
				OleDbDataReader reader = dataAccess.ExecuteReader(selectQuery);
			
				while(reader.Read())
				{
					info = new Province();
					info.LoadFromReader(reader);
					list.Add(info);
				}
			
				if(!reader.IsClosed) reader.Close();
				dataAccess.Close();
				return list;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed) dataAccess.Close();
				throw ex;
			}
		}

		#endregion

		#region Misc. Functions

		/// <summary>
		/// Reads by position, so SELECT * must return province_id first and province_name second. A
		/// null name leaves the previous ProvinceName unchanged. A null or closed reader does
		/// nothing.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{
			if(reader!=null && !reader.IsClosed)
			{
				_id		= reader.GetInt32(0);
				if (!reader.IsDBNull(1)) ProvinceName = reader.GetString(1);
			
			}
		}

		#endregion
	}
    #endregion

    #region Province_Collection
	
	/// <summary>
	/// Adds a Province-typed Add and a read-only indexer on top of ArrayList. The indexer casts
	/// each item, so a non-Province added through ArrayList's own Add makes it throw
	/// InvalidCastException.
	/// </summary>
	public class Province_Collection : ArrayList
	{
		public void Add(Province record)
		{
			base.Add(record);
		}

		public new Province this[int nIndex] { get { return (Province)base[nIndex]; } }
		
	}
	#endregion
}
