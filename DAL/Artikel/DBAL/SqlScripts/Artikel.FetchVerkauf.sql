-- Artikel.FetchVerkauf: an Artikel.FetchID angehängt, der Verkauf an den Kunden @KundeID am @Datum
-- Parameter: dazu @KundeID, @PreislisteID, @Datum, @VertreterID
-- Table9 -> Preisliste (der am @Datum gültige Preis der Preisliste), Table10 -> Verkaufskondition, Table11 -> Vertreterprovision
-- (die am @Datum gültigen, genaueste zuerst: Kunde, Artikel, Warengruppe, Preisliste; Guid.Empty ist der kleinste Wert, absteigend kommt er zuletzt)
SELECT TOP 1 * FROM $PREISLISTEN$ WHERE ArtikelID = @ArtikelID AND Preisliste = @PreislisteID AND GültikkeitAb <= @Datum ORDER BY GültikkeitAb DESC
SELECT TOP 1 vk.* FROM $VERKAUFSKONDITIONEN$ vk, $ARTIKEL$ a
	WHERE a.ID = @ArtikelID AND vk.KundeID = @KundeID
	AND (vk.PreislisteID = @PreislisteID OR vk.PreislisteID = '{00000000-0000-0000-0000-000000000000}')
	AND (vk.ArtikelID = a.ID OR (vk.ArtikelID = '{00000000-0000-0000-0000-000000000000}'
		AND (vk.WarengruppeID = a.Warengruppe OR vk.WarengruppeID = '{00000000-0000-0000-0000-000000000000}')))
	AND vk.GültigVon <= @Datum AND vk.GültigBis >= @Datum
	ORDER BY vk.ArtikelID DESC, vk.WarengruppeID DESC, vk.PreislisteID DESC, vk.GültigVon DESC
SELECT TOP 1 vp.* FROM $VERTRETERPROVISIONEN$ vp, $ARTIKEL$ a
	WHERE a.ID = @ArtikelID AND vp.VertreterID = @VertreterID
	AND (vp.KundeID = @KundeID OR vp.KundeID = '{00000000-0000-0000-0000-000000000000}')
	AND (vp.PreislisteID = @PreislisteID OR vp.PreislisteID = '{00000000-0000-0000-0000-000000000000}')
	AND (vp.ArtikelID = a.ID OR (vp.ArtikelID = '{00000000-0000-0000-0000-000000000000}'
		AND (vp.WarengruppeID = a.Warengruppe OR vp.WarengruppeID = '{00000000-0000-0000-0000-000000000000}')))
	AND vp.GültigVon <= @Datum AND vp.GültigBis >= @Datum
	ORDER BY vp.KundeID DESC, vp.ArtikelID DESC, vp.WarengruppeID DESC, vp.PreislisteID DESC, vp.GültigVon DESC
