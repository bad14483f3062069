-- ExportSerienbrief: die Anschriften aller Adressen für einen Serienbrief, nach Nummer
-- Ohne Parameter; ExportSerienbriefControl schreibt davon die Zeilen der gewählten Adressen (ID) in die Datei.
SELECT a.ID, a.Nummer, a.Anrede, a.Titel, a.Vorname, a.Zuname, a.Name2, a.Name3, a.Strasse, a.Land, a.PLZ, a.Ort,
	a.PersönlicheAnrede, a.Telefon, a.FAX, a.eMail
	FROM $ADRESSEN$ a WHERE a.Gelöscht = 0 AND a.Nummer > 0 ORDER BY a.Nummer
