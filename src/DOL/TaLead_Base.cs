/*
 * Holds the fields of one lead record: contact details, address, one child's details, and
 * follow-up and post dates, behind properties that read and write them without checks. Text fields
 * start as empty strings and numbers as 0, so an unset value reads as "" or 0 rather than null.
 */
namespace _mireLia.DOL
{
	public class TaLeadBase
	{
		protected int _leadid;

		/// <summary>
		/// _sid backs SalesRepresentativeID and _tid backs TelemarkterID; both start at 0.
		/// </summary>
		protected int _sid;

		protected int _tid;

		protected string _title=string.Empty;

		protected string _firstname=string.Empty;

		protected string _lastname=string.Empty;

		protected string _middlename=string.Empty;

		protected string _homenumber=string.Empty;

		protected string _worknumber=string.Empty;

		protected string _worknumberext=string.Empty;

		protected string _cellnumber=string.Empty;

		protected string _address=string.Empty;

		protected string _aptn=string.Empty;

		/// <summary>
		/// City and province are kept as strings here, unlike the integer province id in CityBase,
		/// so callers holding integer ids must convert them to text.
		/// </summary>
		protected string _cityid=string.Empty;

		protected string _provinceid=string.Empty;

		protected string _postalcode=string.Empty;

		protected string _email=string.Empty;

		protected int _numberofchildren;

		/// <summary>
		/// The child's birth date is split into separate year, month and day integers, each
		/// starting at 0, and nothing here checks that they form a real date.
		/// </summary>
		protected int _cbyear;

		protected int _cbmonth;

		protected int _cbday;

		protected string _cgender=string.Empty;

		protected string _crelationship=string.Empty;

		protected string _sourcefrom=string.Empty;

		protected string _bttcall=string.Empty;

		protected string _planguage=string.Empty;

		/// <summary>
		/// Next follow-up date, stored in the same split year, month and day form as the child's
		/// birth date.
		/// </summary>
		protected int _nfuyear;

		protected int _nfumonth;

		protected int _nfuday;

		protected string _comments=string.Empty;

		/// <summary>
		/// Post date, also split into year, month and day, each 0 until set.
		/// </summary>
		protected int _postyear;

		protected int _postmonth;

		protected int _postday;

		public TaLeadBase()
		{
			
		}

		public int LeadID
		{
			get{return _leadid;}
			set{_leadid=value;}
		}

		public int SalesRepresentativeID
		{
			get{return _sid;}
			set{_sid=value;}
		}

		public int TelemarkterID
		{
			get{return _tid;}
			set{_tid=value;}
		}

		public string Title
		{
			get{return _title;}
			set{_title=value;}
		}

		public string FirstName
		{
			get{return _firstname;}
			set{_firstname=value;}
		}

		public string LastName
		{
			get{return _lastname;}
			set{_lastname=value;}
		}

		public string MiddleName
		{
			get{return _middlename;}
			set{_middlename=value;}
		}

		public string HomeNumber
		{
			get{return _homenumber;}
			set{_homenumber=value;}
		}

		public string WorkNumber
		{
			get{return _worknumber;}
			set{_worknumber=value;}
		}

		public string WorkNumberExtension
		{
			get{return _worknumberext;}
			set{_worknumberext=value;}
		}

		public string CellNumber
		{
			get{return _cellnumber;}
			set{_cellnumber=value;}
		}

		public string Address
		{
			get{return _address;}
			set{_address=value;}
		}

		public string ApartmentNumber
		{
			get{return _aptn;}
			set{_aptn=value;}
		}

		/// <summary>
		/// City returns the text in _cityid and Province the text in _provinceid; neither is
		/// resolved to a City or ProvinceBase object here.
		/// </summary>
		public string City
		{
			get{return _cityid;}
			set{_cityid=value;}
		}

		public string Province
		{
			get{return _provinceid;}
			set{_provinceid=value;}
		}

		public string PostalCode
		{
			get{return _postalcode;}
			set{_postalcode=value;}
		}

		public string EmailAddress
		{
			get{return _email;}
			set{_email=value;}
		}

		public int NumberOfChildren
		{
			get{return _numberofchildren;}
			set{_numberofchildren=value;}
		}

		public int ChildBirthYear
		{
			get{return _cbyear;}
			set{_cbyear=value;}
		}

		public int ChildBirthMonth
		{
			get{return _cbmonth;}
			set{_cbmonth=value;}
		}

		public int ChildBirthDay
		{
			get{return _cbday;}
			set{_cbday=value;}
		}

		public string ChildGender
		{
			get{return _cgender;}
			set{_cgender=value;}
		}

		public string ChildRelationship
		{
			get{return _crelationship;}
			set{_crelationship=value;}
		}

		public string SourceFrom
		{
			get{return _sourcefrom;}
			set{_sourcefrom=value;}
		}

		public string BestTimeToCall
		{
			get{return _bttcall;}
			set{_bttcall=value;}
		}

		public string PreferredLanguage
		{
			get{return _planguage;}
			set{_planguage=value;}
		}

		public int NextFollowUpYear
		{
			get{return _nfuyear;}
			set{_nfuyear=value;}
		}

		public int NextFollowUpMonth
		{
			get{return _nfumonth;}
			set{_nfumonth=value;}
		}

		public int NextFollowUpDay
		{
			get{return _nfuday;}
			set{_nfuday=value;}
		}
		public string Comments
		{
			get{return _comments;}
			set{_comments=value;}
		}

		public int PostYear
		{
			get{return _postyear;}
			set{_postyear=value;}
		}

		public int PostMonth
		{
			get{return _postmonth;}
			set{_postmonth=value;}
		}

		public int PostDay
		{
			get{return _postday;}
			set{_postday=value;}
		}

	}
}
