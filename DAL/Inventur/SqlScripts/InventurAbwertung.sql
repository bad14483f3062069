-- InventurAbwertung: Abwertung in Prozent des Inventurwerts und Bemerkung für die Zeilen der Bereiche zum Stichtag
-- Parameter: @Abwertung, @Bemerkung, @InventurStichtag, die Bereiche wie Artikelbestand
UPDATE $INVENTUR$ SET Abwertung = @Abwertung, Bemerkung = @Bemerkung
WHERE Stichtag = @InventurStichtag
	AND LagerID IN (SELECT lg.ID FROM $KONSTANTEN$ lg WHERE lg.Nummer >= @LagerVon AND lg.Nummer <= @LagerBis)
	AND Warengruppe >= @WarengruppeVon AND Warengruppe <= @WarengruppeBis
	AND Lagerplatz >= @LagerplatzVon AND Lagerplatz <= @LagerplatzBis
	AND Artikelnummer >= @ArtikelnummerVon AND Artikelnummer <= @ArtikelnummerBis
