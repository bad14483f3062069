-- Einkaufskondition.Fetch: eine Einkaufskondition mit Lieferant und Artikel
-- Parameter: @EinkaufskonditionID (bei @FetchDirection = ''), sonst @Kontaktnummer, @FetchDirection
--            und der Schlüssel @PreislisteID, @WarengruppeID, @ArtikelID:
--            'next'/'previous' = der nächste/vorige Lieferant mit einer Kondition dieses Schlüssels, sonst der Lieferant mit der Nummer.
-- Table -> Einkaufskondition, Table1 -> Lieferant, Table2 -> Artikel
DECLARE @KonditionID uniqueidentifier
IF @FetchDirection = '' BEGIN SET @KonditionID = @EinkaufskonditionID END
IF @FetchDirection = 'next' BEGIN SET @KonditionID = (SELECT TOP 1 ek.ID FROM $EINKAUFSKONDITIONEN$ ek, $ADRESSEN$ a
	WHERE a.ID = ek.LieferantID AND a.Nummer > @Kontaktnummer AND a.Gelöscht = 0
	AND ek.PreislisteID = @PreislisteID AND ek.WarengruppeID = @WarengruppeID AND ek.ArtikelID = @ArtikelID ORDER BY a.Nummer ASC, ek.GültigVon DESC) END
IF @FetchDirection = 'previous' BEGIN SET @KonditionID = (SELECT TOP 1 ek.ID FROM $EINKAUFSKONDITIONEN$ ek, $ADRESSEN$ a
	WHERE a.ID = ek.LieferantID AND a.Nummer < @Kontaktnummer AND a.Gelöscht = 0
	AND ek.PreislisteID = @PreislisteID AND ek.WarengruppeID = @WarengruppeID AND ek.ArtikelID = @ArtikelID ORDER BY a.Nummer DESC, ek.GültigVon DESC) END
IF @FetchDirection <> '' AND @FetchDirection <> 'next' AND @FetchDirection <> 'previous' BEGIN SET @KonditionID = (SELECT TOP 1 ek.ID FROM $EINKAUFSKONDITIONEN$ ek, $ADRESSEN$ a
	WHERE a.ID = ek.LieferantID AND a.Nummer = @Kontaktnummer AND a.Gelöscht = 0
	AND ek.PreislisteID = @PreislisteID AND ek.WarengruppeID = @WarengruppeID AND ek.ArtikelID = @ArtikelID ORDER BY ek.GültigVon DESC) END

SELECT * FROM $EINKAUFSKONDITIONEN$ WHERE ID = @KonditionID
SELECT l.* FROM $EINKAUFSKONDITIONEN$ ek, $ADRESSEN$ l WHERE ek.ID = @KonditionID AND l.ID = ek.LieferantID
SELECT a.ID, a.Artikelnummer, a.MatchCode, a.Bezeichnung, a.Verkaufspreis, Warengruppe = STR(wg.Nummer, 4) + ' ' + wg.Wert, a.ArtikelCode, a.Aktiv
	FROM $EINKAUFSKONDITIONEN$ ek, $ARTIKEL$ a, $KONSTANTEN$ wg WHERE ek.ID = @KonditionID AND a.ID = ek.ArtikelID AND wg.ID = a.Warengruppe
