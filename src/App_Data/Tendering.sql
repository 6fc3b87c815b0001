-- Database of the online tendering site: T-SQL that SQLite also runs (the SQL Server stand-in loads it).
CREATE TABLE Admin_Login (EmailId nvarchar(50), Password nvarchar(50));
CREATE TABLE User_Profile (CompanyName nvarchar(100), FirstName nvarchar(50), LastName nvarchar(50), Gender nvarchar(10),
    Address nvarchar(200), StateId int, CityId int, MobileNo nvarchar(20), UserImage nvarchar(200), EmailId nvarchar(50),
    Password nvarchar(50), HintQuestion nvarchar(100), HintAnswer nvarchar(100), Type nvarchar(10), IsBlock bit);
CREATE TABLE Feedback (Name nvarchar(50), EmailId nvarchar(50), Company nvarchar(100), Feedback nvarchar(1000));
CREATE TABLE State (StateId int PRIMARY KEY, StateName nvarchar(50));
CREATE TABLE City (CityId int PRIMARY KEY, CityName nvarchar(50), StateId int);
CREATE TABLE Category (CategoryId int PRIMARY KEY, CategoryName nvarchar(50));
CREATE TABLE Tender (Title nvarchar(200), CompanyName nvarchar(100), CategoryId int, CityId int,
    StartDate datetime, EndDate datetime);
INSERT INTO State VALUES (1, 'Gujarat'), (2, 'Maharashtra'), (3, 'Rajasthan');
INSERT INTO City VALUES (1, 'Ahmedabad', 1), (2, 'Surat', 1), (3, 'Mumbai', 2), (4, 'Pune', 2), (5, 'Jaipur', 3), (6, 'Udaipur', 3);
INSERT INTO Category VALUES (1, 'Construction'), (2, 'Electrical'), (3, 'IT Services'), (4, 'Supplies');
