using System;
using Xunit;
using Rallevia = _38_2_Rallevia.CRM.DOL;

// The tests share one database: one at a time, so that a paged list is not read while another test adds rows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _mireLia.DOL.Tests
{
	/// <summary>
	/// Runs one add, list, load and delete scenario against both City types.
	/// </summary>
	public class CityTests
	{
		// The program's City and the other version's do the same job.
		[Theory]
		[InlineData(typeof(City))]
		[InlineData(typeof(Rallevia.City))]
		public void AddedCitiesListBackUnderTheirProvince(Type type)
		{
			int provinceID = Rows.AddProvince(Rows.Unique("Province"));
			dynamic first = Activator.CreateInstance(type);
			// The apostrophe checks that the name is escaped on insert.
			first.CityName = Rows.Unique("O'Leary");
			first.ProvinceID = provinceID;
			dynamic second = Activator.CreateInstance(type);
			second.CityName = Rows.Unique("Ottawa");
			second.ProvinceID = provinceID;
			Assert.Equal(1, first.Add());
			Assert.Equal(1, second.Add());

			dynamic cities = first.List("[province_id]=" + provinceID);
			Assert.Equal(2, cities.Count);
			// Relies on List(where) sorting by city_id and on ids growing with each insert.
			Assert.Equal(first.CityName, cities[0].CityName);
			Assert.Equal(second.CityName, cities[1].CityName);
			int id = cities[1].ID;
			dynamic all = first.List();
			Assert.Equal(id, all[all.Count - 1].ID);
			Assert.Equal(second.CityName, first.LoadNameValueCollectionList()[id.ToString()]);
			// Activator reaches the ID constructor, which throws if the row is missing.
			dynamic loaded = Activator.CreateInstance(type, id);
			Assert.Equal(provinceID, loaded.ProvinceID);

			Assert.Equal(1, loaded.Delete());
			Assert.False(loaded.LoadByID());
		}
	}
}
