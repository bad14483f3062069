-- Kontakt.Fetch: eine Adresse mit allem, was an ihr hängt
-- Parameter: @FetchDirection, @KontaktNummer, @BenutzerID (Benutzerfilter der Aktivitäten, Guid.Empty = alle), @SucheID
-- Geblättert wird über die Nummer der nicht gelöschten Adressen ('First', 'Last', 'next', 'previous');
-- 'fix'/'Actual' suchen die Nummer, 'Exact' die ID @SucheID.
-- Table -> Kontakte, Table1 -> Ansprechpartner, Table2 -> Kundendaten, Table3/4 -> Vertreter1/2,
-- Table5 -> Lieferantendaten, Table6 -> Mitarbeiterdaten, Table7/8/9 -> Aktivität, Erfasser, Verantwortlicher (Zeile für Zeile)
DECLARE @KontaktID uniqueidentifier
IF @FetchDirection = 'First' BEGIN SET @KontaktID = (SELECT TOP 1 ID FROM $ADRESSEN$ WHERE Nummer > 0 AND Gelöscht = 0 ORDER BY Nummer ASC) END
IF @FetchDirection = 'Last' BEGIN SET @KontaktID = (SELECT TOP 1 ID FROM $ADRESSEN$ WHERE Nummer > 0 AND Gelöscht = 0 ORDER BY Nummer DESC) END
IF @FetchDirection = 'next' BEGIN SET @KontaktID = (SELECT TOP 1 ID FROM $ADRESSEN$ WHERE Nummer > @KontaktNummer AND Nummer > 0 AND Gelöscht = 0 ORDER BY Nummer ASC) END
IF @FetchDirection = 'previous' BEGIN SET @KontaktID = (SELECT TOP 1 ID FROM $ADRESSEN$ WHERE Nummer < @KontaktNummer AND Nummer > 0 AND Gelöscht = 0 ORDER BY Nummer DESC) END
IF @FetchDirection = 'fix' OR @FetchDirection = 'Actual' BEGIN SET @KontaktID = (SELECT TOP 1 ID FROM $ADRESSEN$ WHERE Nummer = @KontaktNummer AND Nummer > 0 AND Gelöscht = 0) END
IF @FetchDirection = 'Exact' BEGIN SET @KontaktID = (SELECT TOP 1 ID FROM $ADRESSEN$ WHERE ID = @SucheID AND Nummer > 0) END

SELECT * FROM $ADRESSEN$ WHERE ID = @KontaktID
SELECT ap.ID, ap.Nummer, ap.MatchCode, ap.Gruppe, ap.Art, ap.Anrede, ap.PersönlicheAnrede, ap.Titel, ap.Zuname, ap.Vorname, ap.Name2, ap.Name3,
	ap.Land, ap.PLZ, ap.Ort, ap.Strasse, ap.Telefon, ap.Telefon2, ap.Mobiltelefon, ap.Gelöscht, ap.FAX, ap.eMail, ap.Homepage
	FROM $ANSPRECHPARTNER$ l, $ADRESSEN$ ap WHERE l.KontaktID = @KontaktID AND ap.ID = l.AnsprechpartnerID ORDER BY ap.Nummer
SELECT * FROM $KUNDENZUSATZDATEN$ WHERE KontaktID = @KontaktID
SELECT v.* FROM $KUNDENZUSATZDATEN$ kd, $ADRESSEN$ v WHERE kd.KontaktID = @KontaktID AND v.ID = kd.Vertreter1ID
SELECT v.* FROM $KUNDENZUSATZDATEN$ kd, $ADRESSEN$ v WHERE kd.KontaktID = @KontaktID AND v.ID = kd.Vertreter2ID
SELECT * FROM $LIEFERANTENZUSATZDATEN$ WHERE KontaktID = @KontaktID
SELECT * FROM $MITARBEITERZUSATZDATEN$ WHERE KontaktID = @KontaktID
-- Aktivitäten des Kontakts, die der Benutzerfilter erfasst hat oder verantwortet; Erfasser und Verantwortlicher in derselben Reihenfolge
SELECT a.* FROM $AKTIVITÄTEN$ a, $ADRESSEN$ e, $ADRESSEN$ v
	WHERE a.Kontakt = @KontaktID AND e.ID = a.Erfasser AND v.ID = a.Verantwortlicher
	AND (@BenutzerID = '{00000000-0000-0000-0000-000000000000}' OR a.Erfasser = @BenutzerID OR a.Verantwortlicher = @BenutzerID)
	ORDER BY a.Termin, a.ID
SELECT e.* FROM $AKTIVITÄTEN$ a, $ADRESSEN$ e, $ADRESSEN$ v
	WHERE a.Kontakt = @KontaktID AND e.ID = a.Erfasser AND v.ID = a.Verantwortlicher
	AND (@BenutzerID = '{00000000-0000-0000-0000-000000000000}' OR a.Erfasser = @BenutzerID OR a.Verantwortlicher = @BenutzerID)
	ORDER BY a.Termin, a.ID
SELECT v.* FROM $AKTIVITÄTEN$ a, $ADRESSEN$ e, $ADRESSEN$ v
	WHERE a.Kontakt = @KontaktID AND e.ID = a.Erfasser AND v.ID = a.Verantwortlicher
	AND (@BenutzerID = '{00000000-0000-0000-0000-000000000000}' OR a.Erfasser = @BenutzerID OR a.Verantwortlicher = @BenutzerID)
	ORDER BY a.Termin, a.ID
