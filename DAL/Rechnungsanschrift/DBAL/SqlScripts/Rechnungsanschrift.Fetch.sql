-- Rechnungsanschrift.Fetch: die Rechnungsanschrift eines Kunden mit Kunde und Anschrift
-- Parameter: @RechnungsanschriftNr (die Nummer des Kunden), @FetchDirection
-- Geblättert wird über die Nummern der nicht gelöschten Kunden mit Rechnungsanschrift ('First', 'Last', 'next', 'previous');
-- sonst wird die Rechnungsanschrift des Kunden mit der Nummer gesucht.
-- Table -> Rechnungsanschrift, Table1 -> Kunde, Table2 -> Anschrift
DECLARE @RechnungsanschriftID uniqueidentifier
IF @FetchDirection = 'First' BEGIN SET @RechnungsanschriftID = (SELECT TOP 1 r.ID FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ k
	WHERE k.ID = r.KundenID AND k.Nummer > 0 AND k.Gelöscht = 0 ORDER BY k.Nummer ASC, r.ID) END
IF @FetchDirection = 'Last' BEGIN SET @RechnungsanschriftID = (SELECT TOP 1 r.ID FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ k
	WHERE k.ID = r.KundenID AND k.Nummer > 0 AND k.Gelöscht = 0 ORDER BY k.Nummer DESC, r.ID) END
IF @FetchDirection = 'next' BEGIN SET @RechnungsanschriftID = (SELECT TOP 1 r.ID FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ k
	WHERE k.ID = r.KundenID AND k.Nummer > @RechnungsanschriftNr AND k.Nummer > 0 AND k.Gelöscht = 0 ORDER BY k.Nummer ASC, r.ID) END
IF @FetchDirection = 'previous' BEGIN SET @RechnungsanschriftID = (SELECT TOP 1 r.ID FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ k
	WHERE k.ID = r.KundenID AND k.Nummer < @RechnungsanschriftNr AND k.Nummer > 0 AND k.Gelöscht = 0 ORDER BY k.Nummer DESC, r.ID) END
IF @FetchDirection <> 'First' AND @FetchDirection <> 'Last' AND @FetchDirection <> 'next' AND @FetchDirection <> 'previous' BEGIN SET @RechnungsanschriftID = (SELECT TOP 1 r.ID FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ k
	WHERE k.ID = r.KundenID AND k.Nummer = @RechnungsanschriftNr AND k.Gelöscht = 0 ORDER BY r.ID) END

SELECT * FROM $RECHNUNGSANSCHRIFTEN$ WHERE ID = @RechnungsanschriftID
SELECT k.* FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ k WHERE r.ID = @RechnungsanschriftID AND k.ID = r.KundenID
SELECT a.* FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ a WHERE r.ID = @RechnungsanschriftID AND a.ID = r.AnschriftID
