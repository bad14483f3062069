-- Artikelbestand: der Bestand je Artikel, Lager und Lagerplatz als Inventur zum Stichtag
-- Parameter: @Stichtag, @Datum (heute), die Bereiche @LagerVon/@LagerBis und @WarengruppeVon/@WarengruppeBis (Nummern der Konstanten),
--            @LagerplatzVon/@LagerplatzBis, @ArtikelnummerVon/@ArtikelnummerBis; @NurBewegteArtikel: nur Lagermengen mit Bestand
-- Inventurbestand und Inventurpreis beginnen mit Bestand und Einstandspreis. Zeilen, die es zum Stichtag schon gibt,
-- bleiben mit ihren Zählungen stehen. Ergebnis: die Zahl der neuen Zeilen.
INSERT INTO $INVENTUR$ (ID, ArtikelID, Datum, Stichtag, LagerID, Lagerplatz, Artikelnummer, MatchCode, Bezeichnung, Warengruppe,
	Bestand, Einstandspreis, Inventurbestand, InventurPreis, Abwertung, Bemerkung, ProduktionsID)
SELECT NEWID(), a.ID, @Datum, @Stichtag, lm.LagerID, lm.Lagerplatz, a.Artikelnummer, a.MatchCode, a.Bezeichnung, wg.Nummer,
	lm.Bestand, a.Einstandspreis, lm.Bestand, a.Einstandspreis, 0, '', ''
FROM $LAGERMENGEN$ lm
	JOIN $ARTIKEL$ a ON a.ID = lm.ArtikelID
	JOIN $KONSTANTEN$ lg ON lg.ID = lm.LagerID
	JOIN $KONSTANTEN$ wg ON wg.ID = a.Warengruppe
WHERE a.Gelöscht = 0 AND lg.Nummer >= @LagerVon AND lg.Nummer <= @LagerBis
	AND wg.Nummer >= @WarengruppeVon AND wg.Nummer <= @WarengruppeBis
	AND lm.Lagerplatz >= @LagerplatzVon AND lm.Lagerplatz <= @LagerplatzBis
	AND a.Artikelnummer >= @ArtikelnummerVon AND a.Artikelnummer <= @ArtikelnummerBis
	AND (@NurBewegteArtikel = 0 OR lm.Bestand <> 0)
	AND NOT EXISTS (SELECT * FROM $INVENTUR$ i WHERE i.Stichtag = @Stichtag AND i.ArtikelID = lm.ArtikelID
		AND i.LagerID = lm.LagerID AND i.Lagerplatz = lm.Lagerplatz)
SELECT @@ROWCOUNT
