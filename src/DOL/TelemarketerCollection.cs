/*
 * Typed ArrayList of Telemarketer objects: Add takes a Telemarketer and the indexer casts items
 * back.
 */
using System.Collections;

namespace _mireLia.DOL
{
	public class Telemarketer_Collection : ArrayList
	{
		public void Add(Telemarketer message)
		{
			base.Add(message);	
		}
		public Telemarketer this[int nIndex]
		{
			get
			{
  		
				return (Telemarketer)(base[nIndex]);
			}
		}

	}
}
