-- Verkaufskondition.Fetch: eine Verkaufskondition mit Kunde und Artikel
-- Parameter: @VerkaufskonditionID (bei @FetchDirection = ''), sonst die Kundennummer @KundenKontaktnummer, @FetchDirection
--            und der Schlüssel @PreislisteID, @WarengruppeID, @ArtikelID:
--            'next'/'previous' = der nächste/vorige Kunde mit einer Kondition dieses Schlüssels, sonst der Kunde mit der Nummer.
-- Table -> Verkaufskondition, Table1 -> Kunde, Table2 -> Artikel
DECLARE @KonditionID uniqueidentifier
DECLARE @Nummer int
SET @Nummer = @KundenKontaktnummer
IF @FetchDirection = '' BEGIN SET @KonditionID = @VerkaufskonditionID END
IF @FetchDirection = 'next' BEGIN SET @KonditionID = (SELECT TOP 1 vk.ID FROM $VERKAUFSKONDITIONEN$ vk, $ADRESSEN$ a
	WHERE a.ID = vk.KundeID AND a.Nummer > @Nummer AND a.Gelöscht = 0
	AND vk.PreislisteID = @PreislisteID AND vk.WarengruppeID = @WarengruppeID AND vk.ArtikelID = @ArtikelID ORDER BY a.Nummer ASC, vk.GültigVon DESC) END
IF @FetchDirection = 'previous' BEGIN SET @KonditionID = (SELECT TOP 1 vk.ID FROM $VERKAUFSKONDITIONEN$ vk, $ADRESSEN$ a
	WHERE a.ID = vk.KundeID AND a.Nummer < @Nummer AND a.Gelöscht = 0
	AND vk.PreislisteID = @PreislisteID AND vk.WarengruppeID = @WarengruppeID AND vk.ArtikelID = @ArtikelID ORDER BY a.Nummer DESC, vk.GültigVon DESC) END
IF @FetchDirection <> '' AND @FetchDirection <> 'next' AND @FetchDirection <> 'previous' BEGIN SET @KonditionID = (SELECT TOP 1 vk.ID FROM $VERKAUFSKONDITIONEN$ vk, $ADRESSEN$ a
	WHERE a.ID = vk.KundeID AND a.Nummer = @Nummer AND a.Gelöscht = 0
	AND vk.PreislisteID = @PreislisteID AND vk.WarengruppeID = @WarengruppeID AND vk.ArtikelID = @ArtikelID ORDER BY vk.GültigVon DESC) END

SELECT * FROM $VERKAUFSKONDITIONEN$ WHERE ID = @KonditionID
SELECT k.* FROM $VERKAUFSKONDITIONEN$ vk, $ADRESSEN$ k WHERE vk.ID = @KonditionID AND k.ID = vk.KundeID
SELECT a.ID, a.Artikelnummer, a.MatchCode, a.Bezeichnung, a.Verkaufspreis, Warengruppe = STR(wg.Nummer, 4) + ' ' + wg.Wert, a.ArtikelCode, a.Aktiv
	FROM $VERKAUFSKONDITIONEN$ vk, $ARTIKEL$ a, $KONSTANTEN$ wg WHERE vk.ID = @KonditionID AND a.ID = vk.ArtikelID AND wg.ID = a.Warengruppe
