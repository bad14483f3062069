-- Masterdaten: Firmen, Benutzer, Tabellen, Version
-- Wird von DAL.Masterdaten.MasterDaten mit den Tabellennamen der Firma ausgeführt (Database.ExecuteSQLScript).

CREATE TABLE Firmen (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Bezeichnung nvarchar(50) DEFAULT '',
	TabellenPräfix nvarchar(10) DEFAULT '',
	Konstantentabelle nvarchar(50) DEFAULT '',
	Adresstabelle nvarchar(50) DEFAULT '',
	Artikeltabelle nvarchar(50) DEFAULT '',
	Textbausteintabelle nvarchar(50) DEFAULT '',
	Lizenz nvarchar(max) DEFAULT ''
)
GO
CREATE TABLE Benutzer (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Benutzername nvarchar(35) DEFAULT '',
	Passwort nvarchar(35) DEFAULT ''
)
GO
CREATE TABLE Tabellen (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Name nvarchar(50) DEFAULT '',
	Typ int DEFAULT 0,
	Konstantentabelle nvarchar(50) DEFAULT ''
)
GO
CREATE TABLE Version (
	Version nvarchar(20) NOT NULL,
	Datum datetime NOT NULL
)
GO
INSERT INTO Version (Version, Datum) VALUES ('1.0', '2026-12-10')
GO
CREATE TABLE TabellenVersion (
	Tabellenname nvarchar(50) NOT NULL PRIMARY KEY,
	Version int NOT NULL
)
GO
