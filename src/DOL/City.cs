/*
 * Reads and writes rows of the [38_City] table and maps each row onto the ID, CityName and
 * ProvinceID fields inherited from CityBase. Each method creates its own DataAccess, opens it,
 * runs one SQL statement built by string concatenation, then closes the reader and the connection.
 * On any exception it closes the connection if it is still open and rethrows. LoadFromReader is
 * the one row-to-object mapping, used by the loading constructor, LoadByID and both List
 * overloads. Instance methods take their input from the object's own properties, so ID must be set
 * before Delete or LoadByID.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using _mireLia.Websharp.Data;
using _mireLia.Components;

namespace _mireLia.DOL
{
	public class City:CityBase
	{
		public City()
		{
			
		}


		/// <summary>
		/// Loads the city with the given id, or throws ApplicationException when no row matches;
		/// the not-found branch closes the connection itself, so the catch finds it closed and only
		/// rethrows.
		/// </summary>
		public City(int ID)
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				OleDbDataReader reader = dataAccess.ExecuteReader("SELECT * FROM [38_City] WHERE [city_id] = " + ID);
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
					throw(new ApplicationException("38_City does not exist."));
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
		/// Doubles each single quote so a value stays one SQL string literal, e.g. O'Neil becomes
		/// O''Neil; null returns null, which string concatenation writes as an empty literal ''.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Inserts CityName and ProvinceID as a new row and returns the count reported by
		/// ExecuteNonQuery; the new city_id is not read back, so ID keeps its old value.
		/// </summary>
		public int Add()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				int iRecordsAffected;
				string sqlStatement = "INSERT INTO [38_City](" +
				"[city_name]," +
				"[province_id]" +
				") VALUES (" +
				"'" + EscapeSql(CityName) + "'" +
				",'" + ProvinceID + "'" +
                ")";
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


		public int Delete()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				int iRecordsAffected;
				string sqlStatement = "DELETE FROM [38_City] WHERE [city_id]=" + ID;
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
		/// Returns false and leaves the fields untouched when no row has city_id equal to ID; on a
		/// match it fills them from the first row.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				string sqlStatement = "SELECT * FROM [38_City]" +
				" WHERE [city_id]=" + ID;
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
		/// Maps each city_id, as text, to its city_name in ascending id order; if a key repeated,
		/// NameValueCollection would join its values with commas.
		/// </summary>
		public NameValueCollection LoadNameValueCollectionList()
		{
			NameValueCollection nvc=new NameValueCollection();
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				string sqlStatement = "SELECT [city_id]," +
				"[city_name] FROM [38_City] ORDER BY [city_id] ASC";
				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				while(reader.Read())
				{
					nvc.Add(reader["city_id"].ToString(),reader["city_name"].ToString());
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return nvc;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// Same result as List with an empty clause: every city, in ascending city_id order.
		/// </summary>
		public City_Collection List()
		{
			City city;
			City_Collection cities = new City_Collection();
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				string sqlStatement = "SELECT * FROM [38_City] ORDER BY [city_id] ASC";
				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				while(reader.Read())
				{
					city = new City();
					city.LoadFromReader(reader);
					cities.Add(city);
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return cities;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}

		/// <summary>
		/// A null or empty clause lists every city; otherwise it is placed verbatim after WHERE,
		/// e.g. "[province_id]=3" gives SELECT * FROM [38_City] WHERE [province_id]=3 ORDER BY
		/// [city_id] ASC.
		/// </summary>
		public City_Collection List(string whereClause)
		{
			City city;
			City_Collection cities = new City_Collection();
			DataAccess dataAccess = DataAccessFactory.CreateDataAccess();
			try
			{
				dataAccess.Open();
				string sqlStatement = "";
				if(whereClause==""||whereClause==null)
					sqlStatement = "SELECT * FROM [38_City] ORDER BY [city_id] ASC";
				else
					sqlStatement = "SELECT * FROM [38_City] WHERE " + whereClause + " ORDER BY [city_id] ASC";

				OleDbDataReader reader = dataAccess.ExecuteReader(sqlStatement);
				while(reader.Read())
				{
					city = new City();
					city.LoadFromReader(reader);
					cities.Add(city);
				}
				if(!reader.IsClosed)
					reader.Close();
				dataAccess.Close();
				return cities;
			}
			catch(Exception ex)
			{
				if(!dataAccess.IsClosed)
					dataAccess.Close();
				throw(ex);
			}
		}


		/// <summary>
		/// Reads by column position, so the row must hold city_id, city_name and province_id as
		/// columns 0 to 2. A null name or province keeps the current value (empty string and 0 on a
		/// new object), while a null id throws.
		/// </summary>
		protected void LoadFromReader(System.Data.OleDb.OleDbDataReader reader)
		{
			if ((reader != null)&&(!reader.IsClosed))
			{
				_id=reader.GetInt32(0);
				if (!reader.IsDBNull(1)) _city_name=reader.GetString(1);
				if (!reader.IsDBNull(2)) _province_id=reader.GetInt32(2);
			}

		}		
	}
}
