/*
 * Maps rows of the 38_City table to City objects through a DataAccess from DataAccessFactory. Each
 * method opens its own connection, runs one SQL string built by concatenation, and closes the
 * connection before returning. Rows go through LoadFromReader, which copies columns into the
 * inherited fields by position. The List overloads gather one new City per row into a
 * City_Collection ordered by city_id. On any exception the connection is closed if still open and
 * the exception is rethrown.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;

using _mireLia.Websharp.Data;
using System.Data.OleDb;
using System.Collections.Specialized;
using _mireLia.DOL;

namespace _38_2_Rallevia.CRM.DOL
{
	/// <summary>
	/// Object representation of City table
	/// </summary>
	public class City : CityBase
	{
		public City()
		{
		}

		/// <summary>
		/// Loads one city by key. When no row matches, the reader and connection are closed and an
		/// ApplicationException is thrown, which the catch below passes on.
		/// </summary>
		public City(int ID)
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();

				OleDbDataReader reader = da.ExecuteReader(
					"SELECT * FROM [" +
					"38_City" +
					"] WHERE [city_id] = " + ID.ToString());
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
					throw (new ApplicationException("38_City does not exist."));
				}
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}

		/// <summary>
		/// Inserts a row from CityName and ProvinceID and returns the affected-row count. Single
		/// quotes in the name are doubled, so O'Hara is sent as 'O''Hara'. A null name concatenates
		/// as nothing and is stored as ''. ProvinceID is also wrapped in quotes.
		/// </summary>
		public int Add()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue = da.ExecuteNonQuery(
					"INSERT INTO [" +
					"38_City" +
					"]([city_name],[province_id]) VALUES (" +
					"'" + (CityName == null ? null : CityName.Replace("'", "''")) + "','" + ProvinceID + "')"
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
		/// Deletes by the ID property and returns the number of rows removed, 0 when none matched.
		/// </summary>
		public int Delete()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			try
			{
				da.Open();
				int returnValue = da.ExecuteNonQuery(
					"DELETE FROM [" +
					"38_City" +
					"] WHERE [city_id]=" + ID);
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
		/// Returns false with no fields changed when no row has the current ID, and true after
		/// copying the matching row.
		/// </summary>
		public bool LoadByID()
		{
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string _query;
			OleDbDataReader reader;
			try
			{
				da.Open();
				_query = "SELECT * FROM [" +
					"38_City" +
					"] WHERE [city_id]=" + ID;
				reader = da.ExecuteReader(_query);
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
		/// Builds a lookup keyed by city_id as text with city_name as the value. An empty table
		/// gives an empty collection.
		/// </summary>
		public NameValueCollection LoadNameValueCollectionList()
		{
			NameValueCollection NVC = new NameValueCollection();

			DataAccess da = DataAccessFactory.CreateDataAccess();
			string _query;
			OleDbDataReader reader;
			try
			{

				da.Open();
				_query = "SELECT [city_id],[city_name] FROM [38_City] ORDER BY [city_id] ASC";
				reader = da.ExecuteReader(_query);
				while (reader.Read())
				{
					NVC.Add(reader["city_id"].ToString(), reader["city_name"].ToString());
				}
				if (!reader.IsClosed)
					reader.Close();
				da.Close();
				return NVC;
			}
			catch (Exception e)
			{
				if (!da.IsClosed)
					da.Close();
				throw (e);
			}
		}

		public City_Collection List()
		{
			City city;
			City_Collection myColl = new City_Collection();
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string _query;
			OleDbDataReader reader;
			try
			{

				da.Open();
				_query = "SELECT * FROM [" +
					"38_City" +
					"] ORDER BY [city_id] ASC";
				reader = da.ExecuteReader(_query);
				while (reader.Read())
				{
					city = new City();
					city.LoadFromReader(reader);
					myColl.Add(city);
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
		/// A null or empty whereClause lists every city. Otherwise the text goes after WHERE as
		/// given, so "[province_id]=3" yields ...WHERE [province_id]=3 ORDER BY [city_id] ASC.
		/// </summary>
		public City_Collection List(string whereClause)
		{
			City city;
			City_Collection myColl = new City_Collection();
			DataAccess da = DataAccessFactory.CreateDataAccess();
			string _query;
			OleDbDataReader reader;
			try
			{

				da.Open();
				_query = "";
				if (whereClause == "" || whereClause == null)
					_query = "SELECT * FROM [" +
						"38_City" +
						"] ORDER BY [city_id] ASC";
				else
					_query = "SELECT * FROM [" +
						"38_City" +
						"] WHERE " + whereClause + " ORDER BY [city_id] ASC";

				reader = da.ExecuteReader(_query);
				while (reader.Read())
				{
					city = new City();
					city.LoadFromReader(reader);
					myColl.Add(city);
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
		/// Reads by ordinal, so it relies on SELECT * returning city_id, city_name and province_id
		/// in that order. A NULL name or province keeps the field's previous value, and a null or
		/// closed reader changes nothing.
		/// </summary>
		protected void LoadFromReader(OleDbDataReader reader)
		{
			if (!(reader == null || reader.IsClosed))
			{
				_id = reader.GetInt32(0);
				if (!reader.IsDBNull(1))
					_city_name = reader.GetString(1);
				if (!reader.IsDBNull(2))
					_province_id = reader.GetInt32(2);
			}
		}
	}
	/// <summary>
	/// Typed wrapper over ArrayList. The indexer casts, so an element that is not a City, added
	/// through the inherited Add(object), fails with InvalidCastException when read.
	/// </summary>
	public class City_Collection : ArrayList
	{
		public void Add(City record)
		{
			base.Add(record);
		}

		public City this[int nIndex]
		{
			get
			{
				return (City)base[nIndex];
			}
		}
	}
}
