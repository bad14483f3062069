-- Inventur.Fetch: eine Zeile der Inventur mit ihrem Artikel
-- Parameter: @InventurID (@ArtikelID und @FetchDirection bleiben leer)
-- Table -> Inventur, Table1 -> Artikel
SELECT i.ID, i.Datum, lg.Nummer AS Lager, i.Lagerplatz, i.Inventurbestand, i.InventurPreis, i.Abwertung, i.Bemerkung, i.ProduktionsID
	FROM $INVENTUR$ i JOIN $KONSTANTEN$ lg ON lg.ID = i.LagerID WHERE i.ID = @InventurID
SELECT a.ID, a.Artikelnummer, a.MatchCode, a.Bezeichnung, a.Verkaufspreis, Warengruppe = STR(wg.Nummer, 4) + ' ' + wg.Wert, a.ArtikelCode, a.Aktiv
	FROM $INVENTUR$ i, $ARTIKEL$ a, $KONSTANTEN$ wg WHERE i.ID = @InventurID AND a.ID = i.ArtikelID AND wg.ID = a.Warengruppe
