-- NegativBestandNull: negative Lagermengen in den Bereichen auf 0 setzen
-- Parameter: die Bereiche wie Artikelbestand; @Stichtag und @Datum (Lagerbewegungen führt das Programm nicht)
-- Ergebnis: die Zahl der geänderten Lagermengen.
UPDATE $LAGERMENGEN$ SET Bestand = 0
WHERE Bestand < 0 AND Lagerplatz >= @LagerplatzVon AND Lagerplatz <= @LagerplatzBis
	AND LagerID IN (SELECT lg.ID FROM $KONSTANTEN$ lg WHERE lg.Nummer >= @LagerVon AND lg.Nummer <= @LagerBis)
	AND ArtikelID IN (SELECT a.ID FROM $ARTIKEL$ a JOIN $KONSTANTEN$ wg ON wg.ID = a.Warengruppe
		WHERE a.Gelöscht = 0 AND wg.Nummer >= @WarengruppeVon AND wg.Nummer <= @WarengruppeBis
		AND a.Artikelnummer >= @ArtikelnummerVon AND a.Artikelnummer <= @ArtikelnummerBis)
SELECT @@ROWCOUNT
