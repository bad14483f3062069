-- Konstantentabelle
-- Wird von DAL.Masterdaten.MasterDaten mit den Tabellennamen der Firma ausgeführt (Database.ExecuteSQLScript).

CREATE TABLE $KONSTANTEN$ (
	ID uniqueidentifier NOT NULL PRIMARY KEY,
	Kennung nvarchar(15) DEFAULT '',
	Bezeichnung nvarchar(50) DEFAULT '',
	Wert nvarchar(4000) DEFAULT '',
	Nummer int DEFAULT 0,
	Steuerkonstante bit DEFAULT 0
)
GO
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{00000000-0000-0000-0000-000000000000}', '', 0, '', '', 0)
GO
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{76F2301C-AF2E-56CD-987F-04C4817BC2D4}', 'ADRESSART', 1, 'Kunde', 'K', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{E55C3953-9ADB-5B49-884E-15B153FC8E67}', 'ADRESSART', 2, 'Interessent', 'I', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{A8A1BD9A-E010-51A6-BBA6-D19E9B0818CE}', 'ADRESSART', 3, 'Lieferant', 'L', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{1E13F3BA-80C9-5803-8DCE-7EFD2EE50215}', 'ADRESSART', 4, 'Mitarbeiter', 'M', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{3E114E66-4950-5BF4-8C9E-30E1412AE026}', 'ADRESSART', 5, 'Vertreter', 'V', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{0AE180D4-232B-5163-AD0F-8F3052468DC7}', 'AKTBESCH', 1, 'Anruf', 'Anruf', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{0E79B60C-1BD1-5A29-8037-7D98239A60C3}', 'AKTSTATUS', 1, 'offen', 'offen', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{595CC022-454F-514A-8258-54995C164B5E}', 'AKTSTATUS', 2, 'erledigt', 'erledigt', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{071951BA-B74C-53E3-A1D1-7AFE73C532B8}', 'ANREDE', 1, 'Firma', 'Firma', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{042CB35E-1243-56AE-8D0F-9871FAA6B90E}', 'AUFTRAGART', 1, 'Auftrag', 'Auftrag', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{8A96ECB7-520D-538E-88FC-E2F4BC19F1DC}', 'BVTEXT', 1, 'Bankverbindung', '-', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{19B8D5AC-780D-5D75-A1BB-3B2CBA2C067C}', 'BESTART', 1, 'Bestellung', 'Bestellung', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{5960242D-FC75-55C3-9165-F7581C9FC546}', 'BRANCHE', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{522EA00F-6973-527F-A0B9-48F33EA636E1}', 'BROLLE', 1, 'Administrator', 'A', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{782224D3-18C4-5EC4-9E14-6CC6EF42D9BA}', 'BROLLE', 2, 'Disposition', 'D', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{3C879F12-E94F-549B-BD28-B853A885FEF2}', 'BROLLE', 3, 'Verkauf', 'V', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{36A35D3E-2667-51E6-975A-05EE4651AA4F}', 'ERLKTO', 1, 'Erlöse', '4000', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{4813DB30-6888-51F9-B0FC-7193718DBC61}', 'ERLOESGRP', 1, 'Inland', 'Inland', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{9CC4134C-1576-50F8-9D02-82A97E0322FC}', 'ETIKETTNR', 1, 'Etiketten', '.\etikett.dbf', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{8EDD1F32-06EB-5739-9233-6A3D035910AF}', 'KUNDENGRP', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{78B68F40-26F1-5AF9-8FFD-4D2AF1CA9981}', 'LAGERBEW', 40, 'Warenzugang', 'Zugang', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{500258EC-22DD-5B33-B4CE-44EA03D37B8A}', 'LAGERBEW', 41, 'Warenabgang', 'Abgang', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{D143CB94-9AC7-5F46-A4B5-96B14F4B1B7D}', 'LAGERBEW', 60, 'Inventurdifferenz', 'Inventur', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{AED13C87-C5AC-5386-A409-31C6F1C7DA00}', 'LAGERNR', 1, 'Hauptlager', 'Hauptlager', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{17F72634-0558-5335-B08F-818B00A2327C}', 'LEITKZ', 40, 'Bestellung erfasst', '40', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{F4E1FC1A-0AAE-5C7E-981D-F61C0DD325C9}', 'LEITKZ', 41, 'Bestellung gedruckt', '41', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{5D57CD46-8747-5085-B93B-807326F4E6C3}', 'LIEFBED', 1, 'ab Werk', 'ab Werk', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{493E4906-F719-56F1-9002-69DE7ADF2263}', 'LIEFGRP', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{5D66FD51-136B-5D3D-8E89-7874080F4206}', 'MENGENEINH', 1, 'Stück', 'Stk', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{640628F9-93B1-5308-AF11-594E763F6836}', 'NATION', 1, 'Österreich', 'A', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{9B5BFFFB-8EFB-5E9E-99CE-E37C16AB023B}', 'PREISCODE', 1, 'Stückpreis', '0', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{EF5D85E4-10B2-528F-8981-35022777081A}', 'PREISLISTE', 1, 'Standard', 'Standard', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{86140BB9-7696-5BEC-83AF-4007B533F092}', 'RECH_ART', 0, 'Einzelrechnung', 'Einzelrechnung', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{7163676C-C3C9-57CA-B3E0-B695C6BC0632}', 'RECH_ART', 1, 'Sammelrechnung', 'Sammelrechnung', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{347EB7B5-6EB7-5EAF-93EE-3F4B9595C153}', 'SPRACHE', 1, 'Deutsch', 'Deutsch', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{09D7F3D5-0F08-51B4-A4C0-A54C745C0370}', 'USTSCHL', 1, 'Normalsatz', '20', 1)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{20ECFC4C-318C-51A7-97BE-727D165818E1}', 'USTGRP', 1, 'Inland', 'Inland', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{BB7BDFE1-AF2C-53C7-B034-E3D95FFD71A5}', 'USTBEFTEXT', 0, 'Inland', '-', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{B649F470-3C25-57FD-B771-DC152BB6E266}', 'VERKGEB', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{6CCC867D-A067-502E-AF66-F51A13FB3F25}', 'VERSART', 1, 'Post', 'Post', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{C5F25068-0063-500B-9E9A-0CFDEB174E24}', 'WAEHRUNG', 1, 'Euro', 'EUR', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{5DA0CA8E-7EEC-52FE-8AA0-1189ABF4FA1E}', 'WARENEINK', 1, 'Wareneinkauf', '5000', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{CDEC57B3-816F-51C0-9065-9EA5E19ADF96}', 'WEKONTOGRP', 1, 'Inland', 'Inland', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{6A9BE2FF-27B3-57C9-87FC-CA5E3F1AFBDD}', 'WARENGRP', 100, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{9F27D03A-A6A3-553B-9780-37A248C4896A}', 'WERBECODE', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{01DEDAF2-95C9-5449-AE79-FDDD9E6548F8}', 'ZAHLUNGSBED', 1, 'sofort', '0', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{45602AE2-9FC5-53C7-82A1-199E05F18302}', 'MATERIALART', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{26EDC461-EA65-5B1C-9089-CEB9549A7996}', 'ARTOBERFLAECHE', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{9146C00B-BD11-5DD4-96C9-EAE33683C7AC}', 'ARTABRIEBGRUPPE', 1, 'Allgemein', 'Allgemein', 0)
INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante) VALUES ('{5A869756-C994-5653-BD95-71CA7CBB696C}', 'STATISTIK', 1, 'Allgemein', 'Allgemein', 0)
GO
INSERT INTO TabellenVersion (Tabellenname, Version) VALUES ('$KONSTANTEN$', 1)
GO
CREATE TRIGGER $KONSTANTEN$_Version ON $KONSTANTEN$ AFTER INSERT, UPDATE, DELETE AS
	UPDATE TabellenVersion SET Version = Version + 1 WHERE Tabellenname = '$KONSTANTEN$'
GO
