-- Template project database (Default.sdf): the schema the data layer reads and its seed rows.
-- Built with: sqlite3 Default.sdf < Default.sql (see MidaTra.RoleManagerTool.Data.csproj).
CREATE TABLE Project (__singleton int PRIMARY KEY DEFAULT 0, [Authentication Method] nvarchar(32) NOT NULL DEFAULT 'Local',
  [LDAP Server] nvarchar(256) DEFAULT '', [LDAP Server Type] nvarchar(32) NOT NULL DEFAULT 'None', [Domain Type] nvarchar(32) NOT NULL DEFAULT 'None',
  Accounting bit NOT NULL DEFAULT 0, [User Name Attribute] nvarchar(256) DEFAULT '', [CardId As User] bit NOT NULL DEFAULT 0,
  [LDAP Server Port] int NOT NULL DEFAULT 389);
CREATE TABLE Domains (Name nvarchar(256) COLLATE NOCASE PRIMARY KEY, PDC nvarchar(256), BDC nvarchar(256), [Domain Type] nvarchar(32));
CREATE TABLE UserData ([Key] nvarchar(256) PRIMARY KEY, Value image);
CREATE TABLE Users (UserId int NOT NULL, UserIdClass tinyint NOT NULL, Username nvarchar(256) COLLATE NOCASE NOT NULL UNIQUE,
  Password nvarchar(256), Domainname nvarchar(256), [Panel Language] nchar(16) NOT NULL DEFAULT 'en-US', [Card ID] nvarchar(256),
  PINCODE nvarchar(216), [Panel Keyboard] nvarchar(32) NOT NULL DEFAULT 'None', BuiltIn bit NOT NULL DEFAULT 0, PasswordSecure nvarchar(256),
  AuthType tinyint NOT NULL DEFAULT 0, LdapServerName nvarchar(256), OneTimeUser bit NOT NULL DEFAULT 0, HomeDirectory nvarchar(216),
  EmailAddress nvarchar(216), SoftDisplayKeyboard bit NOT NULL DEFAULT 1, PRIMARY KEY (UserId, UserIdClass));
CREATE TABLE Groups (GroupId int NOT NULL, GroupIdClass tinyint NOT NULL, Name nvarchar(256) COLLATE NOCASE NOT NULL UNIQUE,
  BuiltIn bit NOT NULL DEFAULT 0, PRIMARY KEY (GroupId, GroupIdClass));
CREATE TABLE Roles (RoleId int NOT NULL, RoleIdClass tinyint NOT NULL, Name nvarchar(256) COLLATE NOCASE NOT NULL UNIQUE,
  Permissions image NOT NULL DEFAULT (zeroblob(1024)), BuiltIn bit NOT NULL DEFAULT 0, LdapMap nvarchar(2048) DEFAULT '', [Default] bit NOT NULL DEFAULT 0,
  PRIMARY KEY (RoleId, RoleIdClass));
CREATE TABLE MembershipsUser (GroupId int NOT NULL, GroupIdClass tinyint NOT NULL, UserId int NOT NULL, UserIdClass tinyint NOT NULL,
  PRIMARY KEY (GroupId, GroupIdClass, UserId, UserIdClass));
CREATE TABLE MembershipsGroup (ParentGroupId int NOT NULL, ParentGroupIdClass tinyint NOT NULL, ChildGroupId int NOT NULL,
  ChildGroupIdClass tinyint NOT NULL, PRIMARY KEY (ParentGroupId, ParentGroupIdClass, ChildGroupId, ChildGroupIdClass));
CREATE TABLE AssignmentsUser (UserId int NOT NULL, UserIdClass tinyint NOT NULL, RoleId int NOT NULL, RoleIdClass tinyint NOT NULL,
  PRIMARY KEY (UserId, UserIdClass, RoleId, RoleIdClass));
CREATE TABLE AssignmentsGroup (GroupId int NOT NULL, GroupIdClass tinyint NOT NULL, RoleId int NOT NULL, RoleIdClass tinyint NOT NULL,
  PRIMARY KEY (GroupId, GroupIdClass, RoleId, RoleIdClass));
CREATE TABLE Counters (UserId int NOT NULL, UserIdClass tinyint NOT NULL, Type int NOT NULL, [Page Size] int NOT NULL, Value int NOT NULL DEFAULT 0,
  PRIMARY KEY (UserId, UserIdClass, Type, [Page Size]));
CREATE TABLE Quotas (UserId int NOT NULL, UserIdClass tinyint NOT NULL, Type nvarchar(32) NOT NULL, [Default] float NOT NULL DEFAULT 0,
  [Current] float NOT NULL DEFAULT 0, QuotaSetting bit NOT NULL DEFAULT 0, PRIMARY KEY (UserId, UserIdClass, Type));
CREATE TABLE Departments (Id nchar(64) NOT NULL, UserId int NOT NULL, UserIdClass tinyint NOT NULL, PRIMARY KEY (Id, UserId, UserIdClass));

INSERT INTO Project (__singleton) VALUES (0);
INSERT INTO Users (UserId, UserIdClass, Username, BuiltIn) VALUES (10001, 1, 'undefined', 1), (10002, 1, 'admin', 1),
  (10003, 1, 'service', 1), (10004, 1, 'auditor', 1), (10005, 1, 'faxope', 1), (10006, 1, 'guest', 1), (10007, 1, 'printope', 1),
  (10008, 1, 'Remote-access-service', 1);
INSERT INTO Roles (RoleId, RoleIdClass, Name, BuiltIn, [Default]) VALUES (1, 1, 'Administrator', 1, 0), (2, 1, 'Auditor', 1, 0),
  (3, 1, 'User', 1, 1), (4, 1, 'Guest', 1, 0), (117, 1, 'AddressBookRemoteOperator', 1, 0);
