/*
 * Checks paging, and lookup of missing rows, over several DOL types, reading keys by reflection
 * through each type's key property name.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;
using Rallevia = _38_2_Rallevia.CRM.DOL;

namespace _mireLia.DOL.Tests
{
	public class ListingTests
	{
		[Theory]
		[InlineData(typeof(Admin), "AdminID")]
		[InlineData(typeof(Telemarketer), "TelemarketerID")]
		[InlineData(typeof(SalesRepresentative), "SalesRepresentativeID")]
		[InlineData(typeof(Rallevia.SalesRepresentative), "SalesRepresentativeID")]
		[InlineData(typeof(TaLead), "LeadID")]
		public void ListPagesInKeyOrderOrTheOrderAskedFor(Type type, string key)
		{
			string lastName = Rows.Unique("Page");
			for (int i = 1; i <= 5; i++)
			{
				dynamic row = Activator.CreateInstance(type);
				row.FirstName = "P" + i;
				row.LastName = lastName;
				row.Add();
			}
			dynamic lister = Activator.CreateInstance(type);
			string where = "[LastName]=" + Rows.Quoted(lastName);

			// Five rows share a unique last name; pageIndex and pageSize of 0 give the unpaged
			// list, expected in descending key order.
			int[] unpaged = Rows.IDs(lister.List(0, 0, where, null), key);
			Assert.Equal(5, unpaged.Length);
			Assert.Equal(unpaged.OrderByDescending(id => id), unpaged);
			// Page 2 of size 2 skips two rows and takes the next two, so it holds unpaged[2] and
			// unpaged[3].
			int[] page = Rows.IDs(lister.List(2, 2, where, null), key);
			Assert.Equal(new[] { unpaged[2], unpaged[3] }, page);
			// Sorted by FirstName, page 1 holds P1 and P2, the first rows added, which descending
			// keys put last: unpaged[4], then unpaged[3].
			page = Rows.IDs(lister.List(1, 2, where, "[FirstName] ASC"), key);
			Assert.Equal(new[] { unpaged[4], unpaged[3] }, page);

			int[] all = Rows.IDs(lister.List(0, 0, null, null), key);
			page = Rows.IDs(lister.List(2, 2, null, null), key);
			Assert.Equal(new[] { all[2], all[3] }, page);
			// Ascending by key, the first page holds the table's two smallest keys, the last two
			// entries of the descending list, reversed.
			page = Rows.IDs(lister.List(1, 2, null, "[" + key + "] ASC"), key);
			Assert.Equal(new[] { all[all.Length - 1], all[all.Length - 2] }, page);
		}

		[Theory]
		[InlineData(typeof(Province), "ID")]
		[InlineData(typeof(City), "ID")]
		[InlineData(typeof(Admin), "AdminID")]
		[InlineData(typeof(Telemarketer), "TelemarketerID")]
		[InlineData(typeof(SalesRepresentative), "SalesRepresentativeID")]
		[InlineData(typeof(TaLead), "LeadID")]
		[InlineData(typeof(Rallevia.Province), "ID")]
		[InlineData(typeof(Rallevia.City), "ID")]
		[InlineData(typeof(Rallevia.SalesRepresentative), "SalesRepresentativeID")]
		public void MissingRowThrowsAndDoesNotLoad(Type type, string key)
		{
			// A constructor given an ID no row holds throws ApplicationException, which Activator
			// wraps in TargetInvocationException; LoadByID instead returns false.
			Exception thrown = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(type, int.MaxValue));
			Assert.IsType<ApplicationException>(thrown.InnerException);
			dynamic row = Activator.CreateInstance(type);
			type.GetProperty(key).SetValue(row, int.MaxValue);
			Assert.False(row.LoadByID());
		}
	}
}
