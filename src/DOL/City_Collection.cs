/*
 * Typed ArrayList of City objects: Add takes only a City and the indexer casts each item back.
 */
using System.Collections;
using System.Data.OleDb;

namespace _mireLia.DOL
{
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
  		
				return (City)(base[nIndex]);
			}
		}

	}
}
