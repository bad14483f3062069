-- Artikeltabelle
-- Wird von DAL.Masterdaten.MasterDaten mit den Tabellennamen der Firma ausgeführt (Database.ExecuteSQLScript).

CREATE TABLE $ARTIKEL$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Artikelnummer nvarchar(20) DEFAULT '',
	MatchCode nvarchar(45) DEFAULT '',
	Teilenummer nvarchar(15) DEFAULT '',
	Siehenummer nvarchar(15) DEFAULT '',
	Bezeichnung nvarchar(1000) DEFAULT '',
	Kassabezeichnung nvarchar(20) DEFAULT '',
	Warengruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lager uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lagerplatz nvarchar(6) DEFAULT '',
	Verpackungsmenge float DEFAULT 0,
	VerpackungsmengeEinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Nachkommastellen int DEFAULT 0,
	Rabatt bit DEFAULT 0,
	Verkaufspreis float DEFAULT 0,
	Verkaufspreisdatum datetime,
	Verrechnungsmenge float DEFAULT 0,
	VerrechnungsmengeEinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Umsatzsteuerschlüssel uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Erlöskonto uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Hersteller bit DEFAULT 0,
	Lagerartikel bit DEFAULT 0,
	Teillieferung bit DEFAULT 0,
	Rückstand bit DEFAULT 0,
	Seriennummer bit DEFAULT 0,
	Etikettendruck bit DEFAULT 0,
	Etikettenformular uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	BN_Verkaufspreis bit DEFAULT 0,
	BN_Einkaufspreis bit DEFAULT 0,
	Einkaufspreis float DEFAULT 0,
	Einstandspreis float DEFAULT 0,
	Währung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	EK_Faktor float DEFAULT 0,
	Aktiv bit DEFAULT 0,
	Wareneinkaufskontogruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Garantierpreis float DEFAULT 0,
	Preiscode uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Batchnummer int DEFAULT 0,
	ESTVERW bit DEFAULT 0,
	CENR bit DEFAULT 0,
	Katalog nvarchar(20) DEFAULT '',
	Text uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Bemerkung nvarchar(max) DEFAULT '',
	Gelöscht bit DEFAULT 0,
	Internetartikel bit DEFAULT 0,
	EinzelstueckVerwaltung bit DEFAULT 0,
	Biersteuer float DEFAULT 0,
	ArtikelCode nvarchar(20) DEFAULT '',
	WichtigeBemerkung bit DEFAULT 0,
	Statistik uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Litermenge float DEFAULT 0
)
GO
INSERT INTO $ARTIKEL$ (ID, Artikelnummer) VALUES ('{00000000-0000-0000-0000-000000000000}', '00000000000000000000')
GO
INSERT INTO TabellenVersion (Tabellenname, Version) VALUES ('$ARTIKEL$', 1)
GO
CREATE TRIGGER $ARTIKEL$_Version ON $ARTIKEL$ AFTER INSERT, UPDATE, DELETE AS
	UPDATE TabellenVersion SET Version = Version + 1 WHERE Tabellenname = '$ARTIKEL$'
GO
