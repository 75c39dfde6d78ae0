/*
 * Holds a city's id, name and province id in protected fields that City fills from the database;
 * the properties read and write them without checks.
 */
using System.Data.OleDb;
using _mireLia.Websharp.Data;
using _mireLia.Components;

namespace _mireLia.DOL
{
	public class CityBase
	{
		protected int _id;

		protected int _province_id;

		protected string _city_name=string.Empty;


		public CityBase()
		{
			
		}

		public int ID
		{
			get{return _id;}
			set{_id=value;}
		}

		public string CityName
		{
			get{return _city_name;}
			set{_city_name=value;}
		}

		public int ProvinceID
		{
			get{return _province_id;}
			set{_province_id=value;}
		}






	}
}
