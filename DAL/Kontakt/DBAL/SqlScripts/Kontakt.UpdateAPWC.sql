-- Kontakt.UpdateAPWC: die Ansprechpartner einer Adresse speichern und ihnen die WerbeCodes der Adresse geben
-- Parameter: @KontaktID, @APWCXml = '<Root><Ap ID="..."/>...</Root>' (die aktuellen Ansprechpartner)
-- Die IDs werden mit CHARINDEX in der Liste gesucht.
DELETE FROM $ANSPRECHPARTNER$ WHERE KontaktID = @KontaktID AND CHARINDEX(CAST(AnsprechpartnerID AS nvarchar(36)), @APWCXml) = 0
INSERT INTO $ANSPRECHPARTNER$ (ID, KontaktID, AnsprechpartnerID)
	SELECT NEWID(), @KontaktID, a.ID FROM $ADRESSEN$ a
	WHERE a.ID <> '{00000000-0000-0000-0000-000000000000}' AND CHARINDEX(CAST(a.ID AS nvarchar(36)), @APWCXml) > 0
	AND NOT EXISTS (SELECT * FROM $ANSPRECHPARTNER$ l WHERE l.KontaktID = @KontaktID AND l.AnsprechpartnerID = a.ID)
UPDATE $ADRESSEN$ SET WerbeCodes = (SELECT k.WerbeCodes FROM $ADRESSEN$ k WHERE k.ID = @KontaktID)
	WHERE ID IN (SELECT l.AnsprechpartnerID FROM $ANSPRECHPARTNER$ l WHERE l.KontaktID = @KontaktID)
