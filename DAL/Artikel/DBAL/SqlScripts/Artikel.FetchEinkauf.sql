-- Artikel.FetchEinkauf: an Artikel.FetchID angehängt, der Einkauf beim Lieferanten @LieferantID am @Datum
-- Parameter: dazu @LieferantID, @PreislisteID, @Datum
-- Table9 -> Einkaufspreis (der jüngste Einkaufspreis des Lieferanten),
-- Table10 -> Einkaufskondition (die am @Datum gültige, genaueste zuerst: Artikel, Warengruppe, Preisliste;
--            Guid.Empty ist der kleinste Wert, absteigend kommt er zuletzt)
SELECT TOP 1 * FROM $EINKAUFSPREISE$ WHERE ArtikelID = @ArtikelID AND Lieferant = @LieferantID ORDER BY Datum DESC
SELECT TOP 1 ek.* FROM $EINKAUFSKONDITIONEN$ ek, $ARTIKEL$ a
	WHERE a.ID = @ArtikelID AND ek.LieferantID = @LieferantID
	AND (ek.PreislisteID = @PreislisteID OR ek.PreislisteID = '{00000000-0000-0000-0000-000000000000}')
	AND (ek.ArtikelID = a.ID OR (ek.ArtikelID = '{00000000-0000-0000-0000-000000000000}'
		AND (ek.WarengruppeID = a.Warengruppe OR ek.WarengruppeID = '{00000000-0000-0000-0000-000000000000}')))
	AND ek.GültigVon <= @Datum AND ek.GültigBis >= @Datum
	ORDER BY ek.ArtikelID DESC, ek.WarengruppeID DESC, ek.PreislisteID DESC, ek.GültigVon DESC
