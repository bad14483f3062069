-- Adresstabelle
-- Wird von DAL.Masterdaten.MasterDaten mit den Tabellennamen der Firma ausgeführt (Database.ExecuteSQLScript).

CREATE TABLE $ADRESSEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Nummer int DEFAULT 0,
	MatchCode nvarchar(45) DEFAULT '',
	Titel nvarchar(35) DEFAULT '',
	Anrede nvarchar(35) DEFAULT '',
	Zuname nvarchar(35) DEFAULT '',
	Vorname nvarchar(35) DEFAULT '',
	Strasse nvarchar(35) DEFAULT '',
	Land nvarchar(3) DEFAULT '',
	PLZ nvarchar(8) DEFAULT '',
	Ort nvarchar(30) DEFAULT '',
	Name2 nvarchar(35) DEFAULT '',
	Name3 nvarchar(35) DEFAULT '',
	Telefon nvarchar(35) DEFAULT '',
	Telefon2 nvarchar(35) DEFAULT '',
	Mobiltelefon nvarchar(35) DEFAULT '',
	FAX nvarchar(35) DEFAULT '',
	eMail nvarchar(50) DEFAULT '',
	Homepage nvarchar(50) DEFAULT '',
	PersönlicheAnrede nvarchar(40) DEFAULT '',
	Gruppe nvarchar(20) DEFAULT '',
	Art nvarchar(20) DEFAULT '',
	Bemerkung nvarchar(max) DEFAULT '',
	WerbeCodes nvarchar(50) DEFAULT '',
	WichtigeBemerkung bit DEFAULT 0,
	Gelöscht bit DEFAULT 0,
	FibuKZ bit DEFAULT 0
)
GO
INSERT INTO $ADRESSEN$ (ID, Nummer) VALUES ('{00000000-0000-0000-0000-000000000000}', 0)
GO
INSERT INTO TabellenVersion (Tabellenname, Version) VALUES ('$ADRESSEN$', 1)
GO
CREATE TRIGGER $ADRESSEN$_Version ON $ADRESSEN$ AFTER INSERT, UPDATE, DELETE AS
	UPDATE TabellenVersion SET Version = Version + 1 WHERE Tabellenname = '$ADRESSEN$'
GO
