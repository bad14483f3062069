-- Firma: die Tabellen mit dem Präfix der Firma
-- Wird von DAL.Masterdaten.MasterDaten mit den Tabellennamen der Firma ausgeführt (Database.ExecuteSQLScript).

CREATE TABLE $BERECHTIGUNGEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Benutzername nvarchar(35) DEFAULT '',
	Benutzerrolle nvarchar(35) DEFAULT '',
	Kontakt uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}'
)
GO
CREATE TABLE $TEXTBAUSTEINE$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Kennung nvarchar(15) DEFAULT '',
	Nummer int DEFAULT 0,
	Warengruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Umsatzsteuerschlüssel uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Erlöskonto uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Mengeneinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Text nvarchar(max) DEFAULT '',
	Bezeichnung nvarchar(50) DEFAULT ''
)
GO
CREATE TABLE $PROGRAMMEINSTELLUNGEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Kennung nvarchar(15) DEFAULT '',
	Bezeichnung nvarchar(100) DEFAULT '',
	Wert nvarchar(4000) DEFAULT '',
	Nummer int DEFAULT 0
)
GO
CREATE TABLE $AKTIVITÄTEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ErfassungsDatum datetime,
	Erfasser uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Beschreibung nvarchar(35) DEFAULT '',
	Termin datetime,
	Status uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Verantwortlicher uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Bemerkung nvarchar(max) DEFAULT '',
	Kontakt uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}'
)
GO
CREATE TABLE $KUNDENZUSATZDATEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KontaktID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Preisliste uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Branche uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Kundengruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Verkaufsgebiet uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Versandart uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lieferbedingung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Zahlungsbedingung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Währung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Anzahl_Rechnungen int DEFAULT 0,
	Anzahl_Auftragsbest int DEFAULT 0,
	Anzahl_Lieferscheine int DEFAULT 0,
	Anzahl_Angebote int DEFAULT 0,
	Vertreter1ID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Vertreter2ID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	VerrechnungskontoFIBU int DEFAULT 0,
	Sprache uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	UID_NR nvarchar(15) DEFAULT '',
	Bankverbindungstext uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	BLZ int DEFAULT 0,
	Konto nvarchar(15) DEFAULT '',
	Kreditlimit int DEFAULT 0,
	Rechnungsart uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Erlöskontogruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Umsatzsteuergruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Umsatzsteuerbefreiungstext uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	PfandBerechnen bit DEFAULT 0,
	HogastMNR int DEFAULT 0,
	HogastGLN nvarchar(20) DEFAULT '',
	BN_Preis bit DEFAULT 0,
	FASteuernummer nvarchar(30) DEFAULT '',
	Abgabenkonto nvarchar(30) DEFAULT '',
	Vollmacht nvarchar(30) DEFAULT ''
)
GO
CREATE TABLE $LIEFERANTENZUSATZDATEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KontaktID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Preisliste uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Branche uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lieferantengruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Versandart uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lieferbedingung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Zahlungsbedingung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Währung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	VerrechnungskontoFIBU int DEFAULT 0,
	Sprache uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	AnzahlBestellformulare int DEFAULT 0,
	Umsatzsteuergruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Kundennummer varchar(10) DEFAULT '',
	Erlöskontogruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}'
)
GO
CREATE TABLE $MITARBEITERZUSATZDATEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KontaktID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Kürzel nvarchar(10) DEFAULT ''
)
GO
CREATE TABLE $ANSPRECHPARTNER$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KontaktID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	AnsprechpartnerID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}'
)
GO
CREATE TABLE $RECHNUNGSANSCHRIFTEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KundenID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	AnschriftID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Anrede nvarchar(35) DEFAULT '',
	Zuname nvarchar(35) DEFAULT '',
	Vorname nvarchar(35) DEFAULT '',
	Name2 nvarchar(35) DEFAULT '',
	Name3 nvarchar(35) DEFAULT '',
	Strasse nvarchar(35) DEFAULT '',
	Land nvarchar(3) DEFAULT '',
	PLZ nvarchar(8) DEFAULT '',
	Ort nvarchar(30) DEFAULT '',
	UID_NR nvarchar(15) DEFAULT ''
)
GO
CREATE TABLE $KUNDENINFO$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KundenID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Rechnungsempfänger uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	PLZ nvarchar(8) DEFAULT '',
	Rechnungsdatum datetime,
	Rechnungsnummer int DEFAULT 0,
	Lieferscheinnummer int DEFAULT 0,
	Auftragsart uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Rechnungsart uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Positionsnummer int DEFAULT 0,
	Artikelnummer nvarchar(20) DEFAULT '',
	Bezeichnung nvarchar(1000) DEFAULT '',
	Menge float DEFAULT 0,
	Währung nvarchar(3) DEFAULT '',
	Einzelpreis float DEFAULT 0,
	Positionswert float DEFAULT 0,
	Sonderrabatt float DEFAULT 0,
	Konditionenrabatt float DEFAULT 0
)
GO
CREATE TABLE $ARTIKELZUSATZDATEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Gewicht float DEFAULT 0,
	Mindestbestand float DEFAULT 0,
	Höchstbestand float DEFAULT 0,
	Bestellrhytmus int DEFAULT 0,
	EAN_Nummer nvarchar(15) DEFAULT '',
	Tarifnummer nvarchar(15) DEFAULT '',
	Kalkulatinszeit float DEFAULT 0,
	VAR_Kosten float DEFAULT 0,
	Vollkosten float DEFAULT 0,
	Nettopreis float DEFAULT 0,
	Materialzusammensetzung1 nvarchar(29) DEFAULT '',
	Materialzusammensetzung2 nvarchar(29) DEFAULT '',
	Gewichteinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Gewichtmengeneinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Breite float DEFAULT 0,
	Ursprung nvarchar(20) DEFAULT '',
	TextcaAndrucken bit DEFAULT 0,
	Bonus bit DEFAULT 0,
	StueckProME float DEFAULT 0,
	Stueckmengeneinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	GiftKlasse nvarchar(2) DEFAULT '',
	Materialart uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Oberflaeche uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Abriebgruppe uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Frostbestaendig bit DEFAULT 0,
	HogastWarengruppe int DEFAULT 0
)
GO
CREATE TABLE $ARTIKELBATCHNUMMER$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Batchnummer int DEFAULT 0,
	Artikelnummer nvarchar(20) DEFAULT '',
	MatchCode nvarchar(45) DEFAULT '',
	Bezeichnung nvarchar(1000) DEFAULT '',
	ErstelltAm datetime
)
GO
CREATE TABLE $ARTIKELSTAFFELPREIS$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Ab_Menge1 float DEFAULT 0,
	Preis1 float DEFAULT 0,
	Ab_Menge2 float DEFAULT 0,
	Preis2 float DEFAULT 0,
	Ab_Menge3 float DEFAULT 0,
	Preis3 float DEFAULT 0,
	Ab_Menge4 float DEFAULT 0,
	Preis4 float DEFAULT 0,
	Ab_Menge5 float DEFAULT 0,
	Preis5 float DEFAULT 0,
	Ab_Menge6 float DEFAULT 0,
	Preis6 float DEFAULT 0,
	Ab_Menge7 float DEFAULT 0,
	Preis7 float DEFAULT 0,
	Ab_Menge8 float DEFAULT 0,
	Preis8 float DEFAULT 0,
	Ab_Menge9 float DEFAULT 0,
	Preis9 float DEFAULT 0,
	Ab_Menge10 float DEFAULT 0,
	Preis10 float DEFAULT 0
)
GO
CREATE TABLE $ARTIKELFREMDSPRACHE$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Sprache uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Bezeichnung nvarchar(1000) DEFAULT '',
	VerpackungsmengeEinheit nvarchar(4) DEFAULT '',
	VerrechnungsmengeEinheit nvarchar(4) DEFAULT ''
)
GO
CREATE TABLE $EINKAUFSPREISE$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lieferant uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lieferant_Matchcode nvarchar(45) DEFAULT '',
	Lieferant_Artikelnummer nvarchar(20) DEFAULT '',
	Lieferant_Bezeichnung nvarchar(1000) DEFAULT '',
	Lieferant_Bemerkung nvarchar(50) DEFAULT '',
	Produzent nvarchar(30) DEFAULT '',
	Einkaufspreis float DEFAULT 0,
	Währung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Verrechnungsmenge float DEFAULT 0,
	VerrechnungsmengeEinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	VerrechnungsAMenge float DEFAULT 0,
	Einkaufsfaktor float DEFAULT 0,
	Verkaufsfaktor float DEFAULT 0,
	Einkaufspreisteile float DEFAULT 0,
	Einstandspreisteile float DEFAULT 0,
	Datum datetime,
	EAN_Nummer nvarchar(15) DEFAULT ''
)
GO
CREATE TABLE $PREISLISTEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Preisliste uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	GültikkeitAb datetime,
	Verrechnungsmenge float DEFAULT 0,
	VerrechnungsmengeEinheit uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Verkaufspreis float DEFAULT 0
)
GO
CREATE TABLE $LAGERMENGEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	LagerID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lagerplatz nvarchar(6) DEFAULT '',
	Bestand float DEFAULT 0
)
GO
CREATE TABLE $EINKAUFSKONDITIONEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	LieferantID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	PreislisteID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	WarengruppeID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	GültigVon datetime,
	GültigBis datetime,
	Bis_Menge_1 float DEFAULT 0,
	Bis_Menge_2 float DEFAULT 0,
	Bis_Menge_3 float DEFAULT 0,
	Bis_Menge_4 float DEFAULT 0,
	Bis_Menge_5 float DEFAULT 0,
	Rabatt_1 float DEFAULT 0,
	Rabatt_2 float DEFAULT 0,
	Rabatt_3 float DEFAULT 0,
	Rabatt_4 float DEFAULT 0,
	Rabatt_5 float DEFAULT 0,
	Einkaufspreis_1 float DEFAULT 0,
	Einkaufspreis_2 float DEFAULT 0,
	Einkaufspreis_3 float DEFAULT 0,
	Einkaufspreis_4 float DEFAULT 0,
	Einkaufspreis_5 float DEFAULT 0
)
GO
CREATE TABLE $VERKAUFSKONDITIONEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KundeID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	PreislisteID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	WarengruppeID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	GültigVon datetime,
	GültigBis datetime,
	Bis_Menge_1 float DEFAULT 0,
	Bis_Menge_2 float DEFAULT 0,
	Bis_Menge_3 float DEFAULT 0,
	Bis_Menge_4 float DEFAULT 0,
	Bis_Menge_5 float DEFAULT 0,
	Rabatt_1 float DEFAULT 0,
	Rabatt_2 float DEFAULT 0,
	Rabatt_3 float DEFAULT 0,
	Rabatt_4 float DEFAULT 0,
	Rabatt_5 float DEFAULT 0,
	Verkaufspreis_1 float DEFAULT 0,
	Verkaufspreis_2 float DEFAULT 0,
	Verkaufspreis_3 float DEFAULT 0,
	Verkaufspreis_4 float DEFAULT 0,
	Verkaufspreis_5 float DEFAULT 0
)
GO
CREATE TABLE $VERTRETERPROVISIONEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	VertreterID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	KundeID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	PreislisteID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	WarengruppeID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	GültigVon datetime,
	GültigBis datetime,
	Bis_Menge_1 float DEFAULT 0,
	Bis_Menge_2 float DEFAULT 0,
	Bis_Menge_3 float DEFAULT 0,
	Bis_Menge_4 float DEFAULT 0,
	Bis_Menge_5 float DEFAULT 0,
	Provision_1 float DEFAULT 0,
	Provision_2 float DEFAULT 0,
	Provision_3 float DEFAULT 0,
	Provision_4 float DEFAULT 0,
	Provision_5 float DEFAULT 0
)
GO
CREATE TABLE $INVENTUR$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Datum datetime,
	Stichtag datetime,
	LagerID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Lagerplatz nvarchar(6) DEFAULT '',
	Artikelnummer nvarchar(20) DEFAULT '',
	MatchCode nvarchar(45) DEFAULT '',
	Bezeichnung nvarchar(1000) DEFAULT '',
	Warengruppe int DEFAULT 0,
	Bestand float DEFAULT 0,
	Einstandspreis float DEFAULT 0,
	Inventurbestand float DEFAULT 0,
	InventurPreis float DEFAULT 0,
	Abwertung float DEFAULT 0,
	Bemerkung nvarchar(20) DEFAULT '',
	ProduktionsID nvarchar(30) DEFAULT ''
)
GO
CREATE TABLE $KOPFZEILEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Kopfzeilenart int DEFAULT 0,
	Verwaltungsnummer int DEFAULT 0,
	Datum datetime,
	Lieferdatum datetime,
	AdresseID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}'
)
GO
CREATE TABLE $POSITIONEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	KopfzeileID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Positionsnummer int DEFAULT 0,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Bestellmenge float DEFAULT 0,
	Liefermenge float DEFAULT 0,
	Preis float DEFAULT 0,
	Währung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}'
)
GO
CREATE TABLE $BESTELLVORSCHLÄGE$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Nummer int DEFAULT 0,
	Datum datetime,
	ArtikelID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	LieferantID uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}',
	Vorschlagsmenge float DEFAULT 0,
	Einkaufspreis float DEFAULT 0,
	Währung uniqueidentifier DEFAULT '{00000000-0000-0000-0000-000000000000}'
)
GO
INSERT INTO TabellenVersion (Tabellenname, Version) VALUES ('$BERECHTIGUNGEN$', 1)
GO
CREATE TRIGGER $BERECHTIGUNGEN$_Version ON $BERECHTIGUNGEN$ AFTER INSERT, UPDATE, DELETE AS
	UPDATE TabellenVersion SET Version = Version + 1 WHERE Tabellenname = '$BERECHTIGUNGEN$'
GO
INSERT INTO TabellenVersion (Tabellenname, Version) VALUES ('$TEXTBAUSTEINE$', 1)
GO
CREATE TRIGGER $TEXTBAUSTEINE$_Version ON $TEXTBAUSTEINE$ AFTER INSERT, UPDATE, DELETE AS
	UPDATE TabellenVersion SET Version = Version + 1 WHERE Tabellenname = '$TEXTBAUSTEINE$'
GO
