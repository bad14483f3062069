-- Artikel.Fetch: sucht einen Artikel und gibt seine ID an Artikel.FetchID weiter, das dahinter angehängt wird
-- Parameter: @Artikelnummer (Artikelnummer, Artikelcode oder EAN-Nummer nach @FetchType 'NORMAL', 'ARTIKELCODE', 'EAN'),
--            @FetchDir, @LagerabbuchungBeiLSDruck
-- Geblättert wird unter den nicht gelöschten Artikeln nach Artikelnummer bzw. Artikelcode ('First', 'Last', 'next', 'previous');
-- sonst ('Exact', 'Actual', 'fix') wird der Wert gesucht.
DECLARE @ArtikelID uniqueidentifier
IF @FetchType = 'NORMAL'
BEGIN
	IF @FetchDir = 'First' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY Artikelnummer ASC) END
	IF @FetchDir = 'Last' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY Artikelnummer DESC) END
	IF @FetchDir = 'next' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE Artikelnummer > @Artikelnummer AND Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY Artikelnummer ASC) END
	IF @FetchDir = 'previous' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE Artikelnummer < @Artikelnummer AND Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY Artikelnummer DESC) END
	IF @FetchDir = 'Exact' OR @FetchDir = 'Actual' OR @FetchDir = 'fix' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer AND Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}') END
END
IF @FetchType = 'ARTIKELCODE'
BEGIN
	IF @FetchDir = 'First' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY ArtikelCode ASC, Artikelnummer ASC) END
	IF @FetchDir = 'Last' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY ArtikelCode DESC, Artikelnummer DESC) END
	IF @FetchDir = 'next' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE ArtikelCode > @Artikelnummer AND Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY ArtikelCode ASC, Artikelnummer ASC) END
	IF @FetchDir = 'previous' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE ArtikelCode < @Artikelnummer AND Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY ArtikelCode DESC, Artikelnummer DESC) END
	IF @FetchDir = 'Exact' OR @FetchDir = 'Actual' OR @FetchDir = 'fix' BEGIN SET @ArtikelID = (SELECT TOP 1 ID FROM $ARTIKEL$ WHERE ArtikelCode = @Artikelnummer AND Gelöscht = 0 AND ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY Artikelnummer ASC) END
END
IF @FetchType = 'EAN'
BEGIN
	SET @ArtikelID = (SELECT TOP 1 a.ID FROM $ARTIKEL$ a, $ARTIKELZUSATZDATEN$ z
		WHERE z.ArtikelID = a.ID AND z.EAN_Nummer = @Artikelnummer AND a.Gelöscht = 0 AND a.ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY a.Artikelnummer ASC)
END
