/*
 * Runs one lead through add, lookup by its unique last name, load by LeadID, update, reload and
 * delete, checking each step's row count or loaded fields.
 */
using Xunit;

namespace _mireLia.DOL.Tests
{
	public class LeadTests
	{
		[Fact]
		public void LeadIsAddedLoadedUpdatedListedAndDeleted()
		{
			TaLead lead = new TaLead();
			lead.LastName = Rows.Unique("O'Brien");
			lead.SalesRepresentativeID = 7;
			lead.TelemarkterID = 9;
			lead.NumberOfChildren = 2;
			Assert.Equal(1, lead.Add());

			TaLead added = (TaLead)Assert.Single(lead.List("[LastName]=" + Rows.Quoted(lead.LastName)));
			// The unfiltered list puts the largest LeadID first, and with tests run one at a time
			// the lead just added holds it.
			Assert.Equal(added.LeadID, lead.List()[0].LeadID);
			TaLead loaded = new TaLead(added.LeadID);
			Assert.Equal(lead.LastName, loaded.LastName);
			Assert.Equal(9, loaded.TelemarkterID);
			Assert.Equal(2, loaded.NumberOfChildren);
			loaded.SalesRepresentativeID = 8;
			loaded.FirstName = "D'Arcy";
			Assert.Equal(1, loaded.Update());
			Assert.True(added.LoadByID());
			Assert.Equal(8, added.SalesRepresentativeID);
			Assert.Equal("D'Arcy", added.FirstName);

			Assert.Equal(1, added.Delete());
			Assert.False(added.LoadByID());
		}
	}
}
