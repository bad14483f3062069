-- EndgültigeInventur: die gezählten Bestände der Bereiche zum Stichtag buchen. Jede Lagermenge erhält den Unterschied
-- Inventurbestand - Bestand ihrer Inventurzeilen (was seit dem Stichtag bewegt wurde, bleibt so erhalten); danach gilt der
-- gezählte Bestand als Bestand der Inventur, ein zweites Buchen ändert nichts mehr.
-- Parameter: @InventurStichtag, die Bereiche wie Artikelbestand; @Differenzwert wird nicht gebraucht
UPDATE $LAGERMENGEN$ SET Bestand = Bestand + ISNULL((SELECT SUM(i.Inventurbestand - i.Bestand) FROM $INVENTUR$ i
	WHERE i.Stichtag = @InventurStichtag AND i.ArtikelID = $LAGERMENGEN$.ArtikelID AND i.LagerID = $LAGERMENGEN$.LagerID
		AND i.Lagerplatz = $LAGERMENGEN$.Lagerplatz
		AND i.LagerID IN (SELECT lg.ID FROM $KONSTANTEN$ lg WHERE lg.Nummer >= @LagerVon AND lg.Nummer <= @LagerBis)
		AND i.Warengruppe >= @WarengruppeVon AND i.Warengruppe <= @WarengruppeBis
		AND i.Lagerplatz >= @LagerplatzVon AND i.Lagerplatz <= @LagerplatzBis
		AND i.Artikelnummer >= @ArtikelnummerVon AND i.Artikelnummer <= @ArtikelnummerBis), 0)
WHERE ArtikelID IN (SELECT ArtikelID FROM $INVENTUR$ WHERE Stichtag = @InventurStichtag)
UPDATE $INVENTUR$ SET Bestand = Inventurbestand
WHERE Stichtag = @InventurStichtag
	AND LagerID IN (SELECT lg.ID FROM $KONSTANTEN$ lg WHERE lg.Nummer >= @LagerVon AND lg.Nummer <= @LagerBis)
	AND Warengruppe >= @WarengruppeVon AND Warengruppe <= @WarengruppeBis
	AND Lagerplatz >= @LagerplatzVon AND Lagerplatz <= @LagerplatzBis
	AND Artikelnummer >= @ArtikelnummerVon AND Artikelnummer <= @ArtikelnummerBis
