/*
 * Adds a province under a unique name, finds its ID in the list by that name since Add returns the
 * row count, then renames, reloads and deletes it.
 */
using System;
using Xunit;
using Rallevia = _38_2_Rallevia.CRM.DOL;

namespace _mireLia.DOL.Tests
{
	public class ProvinceTests
	{
		// The program's Province and the other version's do the same job.
		[Theory]
		[InlineData(typeof(Province))]
		[InlineData(typeof(Rallevia.Province))]
		public void ProvinceIsAddedRenamedListedAndDeleted(Type type)
		{
			dynamic province = Activator.CreateInstance(type);
			province.ProvinceName = Rows.Unique("Ontario");
			Assert.Equal(1, province.Add());
			foreach (dynamic listed in province.List())
				if (listed.ProvinceName == province.ProvinceName)
					province.ID = listed.ID;
			Assert.NotEqual(0, province.ID);

			dynamic loaded = Activator.CreateInstance(type, province.ID);
			Assert.Equal(province.ProvinceName, loaded.ProvinceName);
			// The new name adds an apostrophe; reloading by ID and the ID-keyed name collection
			// must both return it.
			loaded.ProvinceName = "O'Brien " + loaded.ProvinceName;
			Assert.Equal(1, loaded.Update());
			Assert.True(province.LoadByID());
			Assert.Equal(loaded.ProvinceName, province.ProvinceName);
			Assert.Equal(loaded.ProvinceName, province.LoadNameValueCollectionList()[province.ID.ToString()]);

			Assert.Equal(1, province.Delete());
			Assert.False(province.LoadByID());
		}
	}
}
