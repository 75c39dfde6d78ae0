/*
 * Holds a province id and a name that starts empty, exposed through properties that read and write
 * the fields without checks.
 */
using System.Data.OleDb;
using _mireLia.Websharp.Data;
using _mireLia.Components;

namespace _mireLia.DOL
{
	public class ProvinceBase
	{
		protected int _id;

		protected string _province_name=string.Empty;


		public ProvinceBase()
		{
			
		}

		public int ID
		{
			get{return _id;}
			set{_id=value;}
		}

		public string ProvinceName
		{
			get{return _province_name;}
			set{_province_name=value;}
		}



	}
}
