using System;
using Xunit;

// The tests share one database: one at a time, so that a paged list is not read while another test adds rows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _mireLia.DOL.Tests
{
	public class CityTests
	{
		[Fact]
		public void AddedCitiesListBackUnderTheirProvince()
		{
			int provinceID = Rows.AddProvince(Rows.Unique("Province"));
			City first = new City();
			first.CityName = Rows.Unique("Toronto");
			first.ProvinceID = provinceID;
			City second = new City();
			second.CityName = Rows.Unique("Ottawa");
			second.ProvinceID = provinceID;
			Assert.Equal(1, first.Add());
			Assert.Equal(1, second.Add());

			City_Collection cities = new City().List("[province_id]=" + provinceID);

			Assert.Equal(2, cities.Count);
			Assert.Equal(first.CityName, cities[0].CityName);
			Assert.Equal(second.CityName, cities[1].CityName);
			Assert.Equal(provinceID, cities[1].ProvinceID);
		}
	}
}
