/*
 * Checks the person types Admin, Telemarketer and SalesRepresentative, plus SendTo, which finds a
 * sales representative as a message recipient. Each test adds rows with unique names, then reads
 * them back by login, email, ID and list. Values carry apostrophes, which every add, load and
 * update must carry through intact.
 */
using System;
using System.Linq;
using Xunit;
using Rallevia = _38_2_Rallevia.CRM.DOL;

namespace _mireLia.DOL.Tests
{
	public class PeopleTests
	{
		[Theory]
		[InlineData(typeof(Admin), "AdminID")]
		[InlineData(typeof(Telemarketer), "TelemarketerID")]
		[InlineData(typeof(SalesRepresentative), "SalesRepresentativeID")]
		[InlineData(typeof(Rallevia.SalesRepresentative), "SalesRepresentativeID")]
		public void PersonIsAddedLoadedUpdatedListedAndDeleted(Type type, string key)
		{
			dynamic person = Activator.CreateInstance(type);
			person.LoginName = Rows.Unique("o'login");
			person.EmailAddress = person.LoginName + "@example.com";
			person.LastName = "O'Brien";
			person.Status = "active";
			Assert.Equal(1, person.Add());

			dynamic byLogin = Activator.CreateInstance(type);
			byLogin.LoginName = person.LoginName;
			Assert.True(byLogin.LoadByLoginName());
			dynamic byEmail = Activator.CreateInstance(type);
			byEmail.EmailAddress = person.EmailAddress;
			Assert.True(byEmail.LoadByEmail());
			// The key property's name differs per type, so it is read by reflection; login and
			// email lookups must find the same row.
			int id = Rows.ID(byLogin, key);
			Assert.Equal(id, Rows.ID(byEmail, key));

			dynamic loaded = Activator.CreateInstance(type, id);
			Assert.Equal("O'Brien", loaded.LastName);
			loaded.FirstName = "D'Arcy";
			Assert.Equal(1, loaded.Update());
			// byLogin already holds the key from its login lookup, so LoadByID rereads the row and
			// should see the new first name with Status kept.
			Assert.True(byLogin.LoadByID());
			Assert.Equal("D'Arcy", byLogin.FirstName);
			Assert.Equal("active", byLogin.Status);

			// Telemarketer lists only through List(pageIndex, pageSize, where, order).
			bool overloads = type != typeof(Telemarketer);
			string where = "[LoginName]=" + Rows.Quoted(person.LoginName);
			// The login filter matches only this row; an unfiltered list has it first, as the
			// newest key in descending order.
			Assert.Equal(new[] { id }, Rows.IDs(overloads ? loaded.List(where) : loaded.List(0, 0, where, null), key));
			Assert.Equal(id, Rows.IDs(overloads ? loaded.List() : loaded.List(0, 0, null, null), key)[0]);

			Assert.Equal(1, loaded.Delete());
			Assert.False(byLogin.LoadByID());
		}

		[Fact]
		public void LoginNameIsTakenInAnyOfTheThreeTables()
		{
			Telemarketer telemarketer = new Telemarketer();
			telemarketer.LoginName = Rows.Unique("o'telemarketer");
			telemarketer.Add();
			SalesRepresentative representative = new SalesRepresentative();
			representative.LoginName = Rows.Unique("o'representative");
			representative.Add();
			Admin admin = new Admin();
			admin.LoginName = Rows.Unique("o'admin");
			admin.Add();

			// CheckLoginName is true when the name exists in any of the three tables, whichever
			// type asks, and false for a fresh name.
			foreach (Type type in new[] { typeof(Admin), typeof(Telemarketer), typeof(SalesRepresentative) })
			{
				dynamic checker = Activator.CreateInstance(type);
				foreach (string taken in new[] { telemarketer.LoginName, representative.LoginName, admin.LoginName })
				{
					checker.LoginName = taken;
					Assert.True(checker.CheckLoginName(), type.Name + " misses " + taken);
				}
				checker.LoginName = Rows.Unique("free");
				Assert.False(checker.CheckLoginName(), type.Name);
			}
		}

		[Fact]
		public void SalesRepresentativeIsFoundAsMessageRecipient()
		{
			SalesRepresentative representative = new SalesRepresentative();
			representative.Title = "Ms";
			representative.FirstName = "Ann";
			representative.MiddleName = "Marie";
			representative.LastName = "O'Brien";
			representative.LoginName = Rows.Unique("ann");
			representative.Password = "secret";
			representative.EmailAddress = representative.LoginName + "@example.com";
			representative.Add();
			// Reloading by login name fills SalesRepresentativeID, the key each SendTo is compared
			// against.
			representative.LoadByLoginName();

			SendTo byLogin = new SendTo(representative.LoginName);
			SendTo byID = new SendTo();
			byID.newSendTo(representative.SalesRepresentativeID);
			// The list is cast to SendTo and must hold exactly one entry with this ID.
			SendTo listed = new SendTo().List().Cast<SendTo>().Single(to => to.ID == representative.SalesRepresentativeID);
			foreach (SendTo to in new[] { byLogin, byID, listed })
			{
				Assert.Equal(representative.SalesRepresentativeID, to.ID);
				Assert.Equal("Ann", to.FirstName);
				Assert.Equal("O'Brien", to.LastName);
				Assert.Equal(representative.LoginName, to.LoginName);
				Assert.Equal(representative.EmailAddress, to.Email);
			}

			// Lookups by an unknown login or ID throw ApplicationException directly, with no
			// reflection wrapper here.
			Assert.Throws<ApplicationException>(() => new SendTo(Rows.Unique("nobody")));
			Assert.Throws<ApplicationException>(() => new SendTo().newSendTo(int.MaxValue));
		}
	}
}
