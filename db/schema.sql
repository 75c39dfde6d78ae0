-- The tables that the DOL reads and writes. Readers that read by position need the column order kept:
-- 38_City and 38_Province columns 0, 1, 2; SalesRepresentative 0 id, 3 FirstName, 4 LastName, 7 LoginName, 9 EmailAddress.
CREATE TABLE `38_Province` (
	province_id INT AUTO_INCREMENT PRIMARY KEY,
	province_name VARCHAR(255)
);

CREATE TABLE `38_City` (
	city_id INT AUTO_INCREMENT PRIMARY KEY,
	city_name VARCHAR(255),
	province_id INT
);

CREATE TABLE `Admin` (
	AdminID INT AUTO_INCREMENT PRIMARY KEY,
	AdminType VARCHAR(255),
	Title VARCHAR(255),
	FirstName VARCHAR(255),
	LastName VARCHAR(255),
	MiddleName VARCHAR(255),
	LoginName VARCHAR(255),
	Password VARCHAR(255),
	EmailAddress VARCHAR(255),
	BirthYear INT,
	BirthMonth INT,
	BirthDay INT,
	Comments VARCHAR(255),
	Status VARCHAR(255)
);

CREATE TABLE `SalesRepresentative` (
	SalesRepresentativeID INT AUTO_INCREMENT PRIMARY KEY,
	AgentCode INT,
	AdminID INT,
	FirstName VARCHAR(255),
	LastName VARCHAR(255),
	MiddleName VARCHAR(255),
	Title VARCHAR(255),
	LoginName VARCHAR(255),
	Password VARCHAR(255),
	EmailAddress VARCHAR(255),
	BirthYear INT,
	BirthMonth INT,
	BirthDay INT,
	Comments VARCHAR(255),
	Status VARCHAR(255),
	isRESPAgent VARCHAR(255),
	isInsuranceAgent VARCHAR(255)
);

CREATE TABLE `Telemarketer` (
	TelemarketerID INT AUTO_INCREMENT PRIMARY KEY,
	AdminID INT,
	Title VARCHAR(255),
	FirstName VARCHAR(255),
	LastName VARCHAR(255),
	MiddleName VARCHAR(255),
	LoginName VARCHAR(255),
	Password VARCHAR(255),
	EmailAddress VARCHAR(255),
	BirthYear INT,
	BirthMonth INT,
	BirthDay INT,
	Status VARCHAR(255),
	StartYear INT,
	StartMonth INT,
	StartDay INT,
	FullTime VARCHAR(255),
	Comments VARCHAR(255)
);

CREATE TABLE `Lead` (
	LeadID INT AUTO_INCREMENT PRIMARY KEY,
	SalesRepresentativeID INT,
	TelemarkterID INT,
	Title VARCHAR(255),
	FirstName VARCHAR(255),
	LastName VARCHAR(255),
	MiddleName VARCHAR(255),
	HomeNumber VARCHAR(255),
	WorkNumber VARCHAR(255),
	WorkNumberExtension VARCHAR(255),
	CellNumber VARCHAR(255),
	Address VARCHAR(255),
	ApartmentNumber VARCHAR(255),
	City VARCHAR(255),
	Province VARCHAR(255),
	PostalCode VARCHAR(255),
	EmailAddress VARCHAR(255),
	NumberOfChildren INT,
	ChildBirthYear INT,
	ChildBirthMonth INT,
	ChildBirthDay INT,
	ChildGender VARCHAR(255),
	ChildRelationship VARCHAR(255),
	SourceFrom VARCHAR(255),
	BestTimeToCall VARCHAR(255),
	PreferredLanguage VARCHAR(255),
	NextFollowUpYear INT,
	NextFollowUpMonth INT,
	NextFollowUpDay INT,
	Comments VARCHAR(255),
	PostYear INT,
	PostMonth INT,
	PostDay INT
);
