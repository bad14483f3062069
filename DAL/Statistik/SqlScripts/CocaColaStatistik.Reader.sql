-- CocaColaStatistik.Reader: die Liefermengen je Artikel und Kunde ab dem 1. Jänner des Vorjahres,
-- zuerst aus den Rechnungszeilen ($KUNDENINFO$), danach aus den offenen Aufträgen ($KOPFZEILEN$ der Kopfzeilenart
-- Auftrag = 1 mit ihren $POSITIONEN$). CocaColaStatistikSQLCommand lässt die Aufträge weg, wenn sie nicht gewünscht
-- sind, zählt statt des Rechnungsempfängers den Kunden (Warenempfänger), setzt die Artikelliste ein und hängt
-- die Sortierung an. Gezählt wird der Kunde des Rechnungsempfängers, ohne Rechnungsempfänger der Kunde selbst.
-- Kunden ohne Kundenzusatzdaten zählen mit; fehlende Vertreter, Branche, Kundengruppe und Verkaufsgebiet gelten als 0.
-- Parameter: @KDVON/@KDBIS, @VERTVON/@VERTBIS, @KGRPVON/@KGRPBIS, @BRANCHEVON/@BRANCHEBIS, @VERKGEBVON/@VERKGEBBIS,
-- @PLZVON/@PLZBIS, @DATUMVON/@DATUMBIS, @WARENGRUPPEVON/@WARENGRUPPEBIS, @ARTIKELVON/@ARTIKELBIS, @STATISTIK (leer = alle)
SELECT art.Artikelnummer, ak.PLZ, kd.Nummer AS Kundennummer, kd.Vorname, kd.Zuname,
	ISNULL(vert1.Nummer, 0) AS Vertreter1, vert1.Vorname AS Vertreter1Vorname, vert1.Zuname AS Vertreter1Zuname,
	wgrp.Nummer AS Warengruppenummer, wgrp.Bezeichnung AS Warengruppebezeichnung,
	ISNULL(branche.Nummer, 0) AS Branchennummer, branche.Bezeichnung AS Branchenbezeichnung,
	ISNULL(kgrp.Nummer, 0) AS Kundengruppenummer, kgrp.Bezeichnung AS Kundengruppebezeichnung,
	ISNULL(verkgeb.Nummer, 0) AS Verkaufsgebietnummer, verkgeb.Bezeichnung AS Verkaufsgebietbezeichnung,
	art.Bezeichnung AS Artikelbezeichnung, kd.Strasse AS Adresse, kd.Ort, azd.EAN_Nummer, art.Litermenge,
	ak.Menge AS Liefermenge, art.Verrechnungsmenge, aufart.Nummer AS Auftragsart,
	YEAR(ak.Rechnungsdatum) AS Jahr, MONTH(ak.Rechnungsdatum) AS Monat, ak.Rechnungsdatum, ak.Rechnungsnummer
	FROM $KUNDENINFO$ ak
	JOIN $KONSTANTEN$ aufart ON ak.Auftragsart = aufart.ID
	LEFT OUTER JOIN $RECHNUNGSANSCHRIFTEN$ ra ON ak.Rechnungsempfänger = ra.ID
	JOIN $ADRESSEN$ kd ON (case when ak.Rechnungsempfänger = '00000000-0000-0000-0000-000000000000' then ak.KundenID else ra.AnschriftID end) = kd.ID
	LEFT OUTER JOIN $KUNDENZUSATZDATEN$ kz ON kz.KontaktID = kd.ID
	LEFT OUTER JOIN $ADRESSEN$ vert1 ON kz.Vertreter1ID = vert1.ID
	LEFT OUTER JOIN $KONSTANTEN$ branche ON kz.Branche = branche.ID
	LEFT OUTER JOIN $KONSTANTEN$ kgrp ON kz.Kundengruppe = kgrp.ID
	LEFT OUTER JOIN $KONSTANTEN$ verkgeb ON kz.Verkaufsgebiet = verkgeb.ID
	JOIN $ARTIKEL$ art ON art.Artikelnummer = ak.Artikelnummer AND art.Gelöscht = 0
	JOIN $KONSTANTEN$ wgrp ON art.Warengruppe = wgrp.ID
	LEFT OUTER JOIN $ARTIKELZUSATZDATEN$ azd ON azd.ArtikelID = art.ID
	WHERE ak.Rechnungsdatum BETWEEN @DATUMVON AND @DATUMBIS AND ak.PLZ BETWEEN @PLZVON AND @PLZBIS
	AND kd.Nummer BETWEEN @KDVON AND @KDBIS AND ISNULL(vert1.Nummer, 0) BETWEEN @VERTVON AND @VERTBIS
	AND ISNULL(kgrp.Nummer, 0) BETWEEN @KGRPVON AND @KGRPBIS AND ISNULL(branche.Nummer, 0) BETWEEN @BRANCHEVON AND @BRANCHEBIS
	AND ISNULL(verkgeb.Nummer, 0) BETWEEN @VERKGEBVON AND @VERKGEBBIS AND wgrp.Nummer BETWEEN @WARENGRUPPEVON AND @WARENGRUPPEBIS
	AND art.Artikelnummer BETWEEN @ARTIKELVON AND @ARTIKELBIS
	AND (@STATISTIK = '00000000-0000-0000-0000-000000000000' OR art.Statistik = @STATISTIK) $ARTIKELNUMMERNLISTE$
UNION ALL
SELECT art.Artikelnummer, kd.PLZ, kd.Nummer, kd.Vorname, kd.Zuname, ISNULL(vert1.Nummer, 0), vert1.Vorname, vert1.Zuname,
	wgrp.Nummer, wgrp.Bezeichnung, ISNULL(branche.Nummer, 0), branche.Bezeichnung, ISNULL(kgrp.Nummer, 0), kgrp.Bezeichnung,
	ISNULL(verkgeb.Nummer, 0), verkgeb.Bezeichnung, art.Bezeichnung, kd.Strasse, kd.Ort, azd.EAN_Nummer, art.Litermenge,
	pos.Liefermenge, art.Verrechnungsmenge, 0, YEAR(ak.Datum), MONTH(ak.Datum), ak.Datum, ak.Verwaltungsnummer
	FROM $KOPFZEILEN$ ak
	JOIN $POSITIONEN$ pos ON pos.KopfzeileID = ak.ID
	JOIN $ADRESSEN$ kd ON ak.AdresseID = kd.ID
	LEFT OUTER JOIN $KUNDENZUSATZDATEN$ kz ON kz.KontaktID = kd.ID
	LEFT OUTER JOIN $ADRESSEN$ vert1 ON kz.Vertreter1ID = vert1.ID
	LEFT OUTER JOIN $KONSTANTEN$ branche ON kz.Branche = branche.ID
	LEFT OUTER JOIN $KONSTANTEN$ kgrp ON kz.Kundengruppe = kgrp.ID
	LEFT OUTER JOIN $KONSTANTEN$ verkgeb ON kz.Verkaufsgebiet = verkgeb.ID
	JOIN $ARTIKEL$ art ON pos.ArtikelID = art.ID AND art.Gelöscht = 0
	JOIN $KONSTANTEN$ wgrp ON art.Warengruppe = wgrp.ID
	LEFT OUTER JOIN $ARTIKELZUSATZDATEN$ azd ON azd.ArtikelID = art.ID
	WHERE ak.Kopfzeilenart = 1 AND ak.Datum BETWEEN @DATUMVON AND @DATUMBIS AND kd.PLZ BETWEEN @PLZVON AND @PLZBIS
	AND kd.Nummer BETWEEN @KDVON AND @KDBIS AND ISNULL(vert1.Nummer, 0) BETWEEN @VERTVON AND @VERTBIS
	AND ISNULL(kgrp.Nummer, 0) BETWEEN @KGRPVON AND @KGRPBIS AND ISNULL(branche.Nummer, 0) BETWEEN @BRANCHEVON AND @BRANCHEBIS
	AND ISNULL(verkgeb.Nummer, 0) BETWEEN @VERKGEBVON AND @VERKGEBBIS AND wgrp.Nummer BETWEEN @WARENGRUPPEVON AND @WARENGRUPPEBIS
	AND art.Artikelnummer BETWEEN @ARTIKELVON AND @ARTIKELBIS
	AND (@STATISTIK = '00000000-0000-0000-0000-000000000000' OR art.Statistik = @STATISTIK) $ARTIKELNUMMERNLISTE$
