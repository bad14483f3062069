-- Vertreterprovision.FetchAktuelle: die am @Datum gültige Provision des Vertreters @VertreterID für einen Verkauf
-- Parameter: @VertreterID, @KundeID, @PreislisteID, @Artikelnummer, @Datum
-- Passend sind Provisionen für den Kunden oder alle Kunden, die Preisliste oder alle, und den Artikel, seine Warengruppe oder alle Artikel;
-- die genaueste zuerst (Kunde, Artikel, Warengruppe, Preisliste): Guid.Empty ist der kleinste Wert, absteigend kommt er zuletzt.
-- Table -> Vertreterprovision, Table1 -> Vertreter, Table2 -> Kunde, Table3 -> Artikel, Table4 -> Preisliste, Table5 -> Warengruppe
DECLARE @ProvisionID uniqueidentifier
SET @ProvisionID = (SELECT TOP 1 vp.ID FROM $VERTRETERPROVISIONEN$ vp, $ARTIKEL$ a
	WHERE a.Artikelnummer = @Artikelnummer AND a.Gelöscht = 0 AND vp.VertreterID = @VertreterID
	AND (vp.KundeID = @KundeID OR vp.KundeID = '{00000000-0000-0000-0000-000000000000}')
	AND (vp.PreislisteID = @PreislisteID OR vp.PreislisteID = '{00000000-0000-0000-0000-000000000000}')
	AND (vp.ArtikelID = a.ID OR (vp.ArtikelID = '{00000000-0000-0000-0000-000000000000}'
		AND (vp.WarengruppeID = a.Warengruppe OR vp.WarengruppeID = '{00000000-0000-0000-0000-000000000000}')))
	AND vp.GültigVon <= @Datum AND vp.GültigBis >= @Datum
	ORDER BY vp.KundeID DESC, vp.ArtikelID DESC, vp.WarengruppeID DESC, vp.PreislisteID DESC, vp.GültigVon DESC)

SELECT * FROM $VERTRETERPROVISIONEN$ WHERE ID = @ProvisionID
SELECT v.* FROM $VERTRETERPROVISIONEN$ vp, $ADRESSEN$ v WHERE vp.ID = @ProvisionID AND v.ID = vp.VertreterID
SELECT k.* FROM $VERTRETERPROVISIONEN$ vp, $ADRESSEN$ k WHERE vp.ID = @ProvisionID AND k.ID = vp.KundeID
SELECT a.ID, a.Artikelnummer, a.MatchCode, a.Bezeichnung, a.Verkaufspreis, Warengruppe = STR(wg.Nummer, 4) + ' ' + wg.Wert, a.ArtikelCode, a.Aktiv
	FROM $VERTRETERPROVISIONEN$ vp, $ARTIKEL$ a, $KONSTANTEN$ wg WHERE vp.ID = @ProvisionID AND a.ID = vp.ArtikelID AND wg.ID = a.Warengruppe
SELECT pl.* FROM $VERTRETERPROVISIONEN$ vp, $KONSTANTEN$ pl WHERE vp.ID = @ProvisionID AND pl.ID = vp.PreislisteID
SELECT wg.* FROM $VERTRETERPROVISIONEN$ vp, $KONSTANTEN$ wg WHERE vp.ID = @ProvisionID AND wg.ID = vp.WarengruppeID
