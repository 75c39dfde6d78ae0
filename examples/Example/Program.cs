/*
 * Builds a chain of DOL records in which each one is added and then read back, either by listing
 * or by login name, so that the next record can take its ID. The province's ID goes to the city
 * and the admin's ID goes to the telemarketer and the sales representative. The telemarketer's and
 * representative's IDs, with the city and province names, go to the lead. The run ends with a
 * login-name check, a lookup of a message recipient by login name and the first page of leads.
 */
using System;
using _mireLia.DOL;

// A caller of the DOL: adds a province and a city, an admin, a telemarketer, a sales representative
// and a lead, checks a login name, finds the representative as a message recipient and pages the leads.
class Program
{
	static void Main()
	{
		Province province = new Province();
		province.ProvinceName = "Ontario";
		province.Add();
		// The last listed province named Ontario wins; if none matches, province stays the object
		// built above.
		foreach (Province listed in province.List())
			if (listed.ProvinceName == "Ontario")
				province = listed;
		Console.WriteLine("Province " + province.ID + ": " + province.ProvinceName);

		City city = new City();
		city.CityName = "Toronto";
		city.ProvinceID = province.ID;
		city.Add();
		// With province ID 3, the filter reads "[province_id]=3".
		City_Collection cities = city.List("[province_id]=" + province.ID);
		// The last matching city is taken; with Count 2 that is index 1.
		city = cities[cities.Count - 1];
		Console.WriteLine("City " + city.ID + ": " + city.CityName + ", province " + city.ProvinceID);

		Admin admin = new Admin();
		admin.LoginName = "jsmith";
		admin.FirstName = "Jane";
		admin.LastName = "Smith";
		admin.Status = "active";
		admin.Add();
		admin.LoadByLoginName();
		Console.WriteLine("Admin " + admin.AdminID + ": " + admin.FirstName + " " + admin.LastName);

		Telemarketer telemarketer = new Telemarketer();
		telemarketer.AdminID = admin.AdminID;
		telemarketer.LoginName = "tbrown";
		telemarketer.FirstName = "Tom";
		telemarketer.LastName = "Brown";
		telemarketer.Add();
		telemarketer.LoadByLoginName();
		Console.WriteLine("Telemarketer " + telemarketer.TelemarketerID + ": " + telemarketer.FirstName + " " + telemarketer.LastName + " (" + telemarketer.Status + ")");

		SalesRepresentative representative = new SalesRepresentative();
		representative.AdminID = admin.AdminID;
		representative.LoginName = "rlee";
		representative.FirstName = "Rita";
		representative.LastName = "Lee";
		representative.EmailAddress = "rita.lee@example.com";
		representative.Add();
		representative.LoadByLoginName();
		Console.WriteLine("Sales representative " + representative.SalesRepresentativeID + ": " + representative.FirstName + " " + representative.LastName);

		TaLead lead = new TaLead();
		lead.SalesRepresentativeID = representative.SalesRepresentativeID;
		lead.TelemarkterID = telemarketer.TelemarketerID;
		lead.FirstName = "Sam";
		lead.LastName = "O'Neil";
		lead.City = city.CityName;
		lead.Province = province.ProvinceName;
		lead.Add();

		Admin newAdmin = new Admin();
		// "rlee" is the representative's login name, not an admin's.
		newAdmin.LoginName = "rlee";
		Console.WriteLine("Login name rlee is taken: " + newAdmin.CheckLoginName());

		SendTo recipient = new SendTo("rlee");
		Console.WriteLine("Message recipient " + recipient.ID + ": " + recipient.FirstName + " " + recipient.LastName + " <" + recipient.Email + ">");

		Console.WriteLine("Leads, page 1 of 10 rows:");
		foreach (TaLead listed in new TaLead().List(1, 10, null, null))
			Console.WriteLine("  Lead " + listed.LeadID + ": " + listed.FirstName + " " + listed.LastName + ", " + listed.City + ", " + listed.Province
				+ ", telemarketer " + listed.TelemarkterID + ", sales representative " + listed.SalesRepresentativeID);
	}
}
