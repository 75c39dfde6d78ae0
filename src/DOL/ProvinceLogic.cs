using System;
using System.Collections.Specialized;
using _mireLia.Websharp.Data;

namespace _mireLia.DOL
{
	/// <summary>
	/// Represents a Province record.
	/// </summary>
	public class Province: ProvinceBase
	{
		/// <summary>
		/// Constructs a new Province.
		/// </summary>
		public Province()
		{
		}
/// <summary>
/// Constructs a new Province given a ID.
/// </summary>
/// <param name="ID">The primary key</param>
/// <returns>A new recordset with the specified record data.</returns>	
		public Province(int ID)
		{
			DataAccess db = DataAccessFactory.CreateDataAccess();
			try
			{
				db.Open();
				System.Data.OleDb.OleDbDataReader reader = db.ExecuteReader("SELECT * FROM 38_Province WHERE province_id = " + ID.ToString());
				if(reader.Read())	
					LoadFromReader(reader);
				else {
					if (!reader.IsClosed)
						reader.Close();
					if (!db.IsClosed)
						db.Close();
					// The reader and connection are closed before throwing. The catch below closes
					// db again only if it is still open.
					throw(new ApplicationException("38_Province does not exist."));
				}
				reader.Close();
				db.Close();
			}
			catch (Exception e)
			{
				// Any failure closes the connection before the exception is passed on.
				if (!db.IsClosed) db.Close();
				throw(e);
			}
		}
		
		/// <summary>
		/// Adds Province.
		/// </summary>
		/// <returns>Number of rows affected.</returns>		
		public int Add() 
		{
			DataAccess db = DataAccessFactory.CreateDataAccess();
			try
			{
				db.Open();
				int ret;
				string SQL = "INSERT INTO 38_Province(province_name) VALUES (";
				// Single quotes are doubled so that a name containing an apostrophe stays one SQL
				// string literal. A null name is stored as an empty string.
				SQL += "'" + (ProvinceName ?? "").Replace("'", "''") + "')";
				ret = db.ExecuteNonQuery(SQL);
				db.Close();
				return ret;								
			}
			catch (Exception e)
			{
				if (!db.IsClosed) db.Close();
				throw(e);
			}
		}

		/// <summary>
		/// Updates the Province.
		/// </summary>
		/// <returns>Number of rows affected.</returns>
		public int Update()
		{
			DataAccess db = DataAccessFactory.CreateDataAccess();
			try
			{
				db.Open();
				int ret;
				// Quoting and the null rule match Add. The row is chosen by the ID already loaded
				// into this object.
				string SQL = "UPDATE 38_Province SET province_name = '" + (ProvinceName ?? "").Replace("'", "''") + "' WHERE province_id = " + ID;
				ret = db.ExecuteNonQuery(SQL);
				db.Close();
				return ret;
			}
			catch (Exception e)
			{
				if (!db.IsClosed) db.Close();
				throw(e);
			}			
		}

		/// <summary>
		/// Deletes the Province.
		/// </summary>
		/// <returns>Number of rows affected.</returns>
		public int Delete()
		{
			DataAccess db = DataAccessFactory.CreateDataAccess();
			try
			{
				db.Open();
				int ret;
				string SQL = "DELETE FROM 38_Province WHERE province_id=" + ID;
				ret = db.ExecuteNonQuery(SQL); 
				db.Close();
				return ret;
			}
			catch (Exception e)
			{
				if (!db.IsClosed) db.Close();
				throw(e);
			}						
		}
		
		/// <summary>
		/// Loads a Province given its primary key.
		/// </summary>
		/// <returns>True if successful, false if otherwise.</returns>		
		public bool LoadByID()
		{
			DataAccess db = DataAccessFactory.CreateDataAccess();
			try
			{
				db.Open();
				string SQL = "SELECT * FROM 38_Province WHERE province_id=" + ID;
				
				System.Data.OleDb.OleDbDataReader reader =  db.ExecuteReader(SQL);
				if (reader.Read())
				{
					LoadFromReader(reader);					
				}	
				else
				{
					if (!reader.IsClosed)
						reader.Close();
					db.Close();
					// A missing row returns false here, while the ID constructor throws.
					return false;
				}
				if (!reader.IsClosed)
					reader.Close();
				db.Close();
				return true;
			}
			catch (Exception e)
			{
				if (!db.IsClosed) db.Close();
				throw(e);
			}						
		}
		
		/// <summary>
		/// Loads a NameValueCollection of Provinces.
		/// </summary>
		/// <returns>NameValueCollection.</returns>		
		public NameValueCollection LoadNameValueCollectionList()
		{
			NameValueCollection retNV = new NameValueCollection();
			
			DataAccess db = DataAccessFactory.CreateDataAccess();
			try
			{
				db.Open();
				string SQL;
				// Ids become string keys in ascending order, for example 7 becomes "7". List() has
				// no ORDER BY, so its order is whatever the database returns.
				SQL = "SELECT * FROM [38_Province] ORDER BY [province_id] ASC";

				System.Data.OleDb.OleDbDataReader reader = db.ExecuteReader(SQL);
				while (reader.Read()) 
				{
					retNV.Add(reader["province_id"].ToString(), reader["province_name"].ToString()); 
				}

				if (!reader.IsClosed)
					reader.Close();
				db.Close();
				return retNV;
			}
			catch (Exception e)
			{
				if (!db.IsClosed) db.Close();
				throw(e);
			}						
		}
		
		/// <summary>
		/// Loads a collection of Province records.
		/// </summary>
		/// <returns>Returns the loaded collection.</returns>		
		public Province_Collection List()
		{
			Province a_Province;			
			Province_Collection col = new Province_Collection();
			
			DataAccess db = DataAccessFactory.CreateDataAccess();
			try
			{
				db.Open();
				string SQL;
				SQL = "SELECT * FROM 38_Province";
	
				System.Data.OleDb.OleDbDataReader reader = db.ExecuteReader(SQL);
				while (reader.Read()) 
				{
					a_Province = new Province();
					a_Province.LoadFromReader(reader);
					col.Add(a_Province); 
				}

				if (!reader.IsClosed)
					reader.Close();
				db.Close();
				return col;
			}
			catch (Exception e)
			{
				if (!db.IsClosed) db.Close();
				throw(e);
			}		
		}
		
		/// <summary>
		/// Loads a Province from a reader.
		/// </summary>
		/// <param name="reader">The reader object from which to load.</param>
		protected void LoadFromReader(System.Data.OleDb.OleDbDataReader reader)
		{
			// A null or closed reader leaves every field unchanged.
			if (reader != null && !reader.IsClosed)
			{
				// Column 0 is read as the integer key and column 1 as the name, so the SELECT *
				// queries rely on that column order.
				_id =  reader.GetInt32(0);
				// A NULL name leaves _province_name as it was before this call.
				if (!reader.IsDBNull(1)) _province_name = reader.GetString(1);
			}
		}

	}
	
	/// <summary>
	/// A strongly typed collection of Province objects.
	/// </summary> 
	public class Province_Collection : System.Collections.ArrayList
	{
		public void Add(Province record)
		{
			base.Add(record);
		}
		
		public Province this[int nIndex]
		{
			get
			{
				return (Province)(base[nIndex]);
			}
		}
	}
}
