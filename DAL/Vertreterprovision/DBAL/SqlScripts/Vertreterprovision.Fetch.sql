-- Vertreterprovision.Fetch: eine Provision mit Vertreter, Kunde, Artikel, Preisliste und Warengruppe
-- Parameter: @VertreterprovisionID (bei @FetchDirection = ''), sonst die Vertreternummer @VertreterKontaktnummer, @FetchDirection
--            und der Schlüssel @KundenID, @PreislisteID, @WarengruppeID, @ArtikelID:
--            'next'/'previous' = der nächste/vorige Vertreter mit einer Provision dieses Schlüssels, sonst der Vertreter mit der Nummer.
-- Table -> Vertreterprovision, Table1 -> Vertreter, Table2 -> Kunde, Table3 -> Artikel, Table4 -> Preisliste, Table5 -> Warengruppe
DECLARE @ProvisionID uniqueidentifier
DECLARE @Nummer int
SET @Nummer = @VertreterKontaktnummer
IF @FetchDirection = '' BEGIN SET @ProvisionID = @VertreterprovisionID END
IF @FetchDirection = 'next' BEGIN SET @ProvisionID = (SELECT TOP 1 vp.ID FROM $VERTRETERPROVISIONEN$ vp, $ADRESSEN$ a
	WHERE a.ID = vp.VertreterID AND a.Nummer > @Nummer AND a.Gelöscht = 0 AND vp.KundeID = @KundenID
	AND vp.PreislisteID = @PreislisteID AND vp.WarengruppeID = @WarengruppeID AND vp.ArtikelID = @ArtikelID ORDER BY a.Nummer ASC, vp.GültigVon DESC) END
IF @FetchDirection = 'previous' BEGIN SET @ProvisionID = (SELECT TOP 1 vp.ID FROM $VERTRETERPROVISIONEN$ vp, $ADRESSEN$ a
	WHERE a.ID = vp.VertreterID AND a.Nummer < @Nummer AND a.Gelöscht = 0 AND vp.KundeID = @KundenID
	AND vp.PreislisteID = @PreislisteID AND vp.WarengruppeID = @WarengruppeID AND vp.ArtikelID = @ArtikelID ORDER BY a.Nummer DESC, vp.GültigVon DESC) END
IF @FetchDirection <> '' AND @FetchDirection <> 'next' AND @FetchDirection <> 'previous' BEGIN SET @ProvisionID = (SELECT TOP 1 vp.ID FROM $VERTRETERPROVISIONEN$ vp, $ADRESSEN$ a
	WHERE a.ID = vp.VertreterID AND a.Nummer = @Nummer AND a.Gelöscht = 0 AND vp.KundeID = @KundenID
	AND vp.PreislisteID = @PreislisteID AND vp.WarengruppeID = @WarengruppeID AND vp.ArtikelID = @ArtikelID ORDER BY vp.GültigVon DESC) END

SELECT * FROM $VERTRETERPROVISIONEN$ WHERE ID = @ProvisionID
SELECT v.* FROM $VERTRETERPROVISIONEN$ vp, $ADRESSEN$ v WHERE vp.ID = @ProvisionID AND v.ID = vp.VertreterID
SELECT k.* FROM $VERTRETERPROVISIONEN$ vp, $ADRESSEN$ k WHERE vp.ID = @ProvisionID AND k.ID = vp.KundeID
SELECT a.ID, a.Artikelnummer, a.MatchCode, a.Bezeichnung, a.Verkaufspreis, Warengruppe = STR(wg.Nummer, 4) + ' ' + wg.Wert, a.ArtikelCode, a.Aktiv
	FROM $VERTRETERPROVISIONEN$ vp, $ARTIKEL$ a, $KONSTANTEN$ wg WHERE vp.ID = @ProvisionID AND a.ID = vp.ArtikelID AND wg.ID = a.Warengruppe
SELECT pl.* FROM $VERTRETERPROVISIONEN$ vp, $KONSTANTEN$ pl WHERE vp.ID = @ProvisionID AND pl.ID = vp.PreislisteID
SELECT wg.* FROM $VERTRETERPROVISIONEN$ vp, $KONSTANTEN$ wg WHERE vp.ID = @ProvisionID AND wg.ID = vp.WarengruppeID
