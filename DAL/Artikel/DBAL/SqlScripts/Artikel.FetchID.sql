-- Artikel.FetchID: ein Artikel mit allem, was an ihm hängt
-- Parameter: @ArtikelID (bei Artikel.Fetch davor die dort gesetzte Variable), @LagerabbuchungBeiLSDruck
-- Table -> Artikel (mit Zusatztext), Table1 -> Artikelzusatzdaten, Table2/3 -> Einkaufspreise, Lieferanten (Zeile für Zeile),
-- Table4 -> Preislisten, Table5 -> FremdSprachen, Table6 -> Artikelbatchnummer, Table7 -> Artikelstaffelpreise, Table8 -> Mengen
-- Artikel.FetchEinkauf und Artikel.FetchVerkauf werden ohne Trennzeichen angehängt: dieses Skript endet mit einem Zeilenende.
SELECT a.*, ISNULL((SELECT t.Text FROM $TEXTBAUSTEINE$ t WHERE t.ID = a.Text), '') AS Zusatztext FROM $ARTIKEL$ a WHERE a.ID = @ArtikelID
SELECT * FROM $ARTIKELZUSATZDATEN$ WHERE ArtikelID = @ArtikelID
SELECT e.* FROM $EINKAUFSPREISE$ e, $ADRESSEN$ l WHERE e.ArtikelID = @ArtikelID AND l.ID = e.Lieferant ORDER BY l.Nummer, e.ID
SELECT l.* FROM $EINKAUFSPREISE$ e, $ADRESSEN$ l WHERE e.ArtikelID = @ArtikelID AND l.ID = e.Lieferant ORDER BY l.Nummer, e.ID
SELECT * FROM $PREISLISTEN$ WHERE ArtikelID = @ArtikelID ORDER BY GültikkeitAb
SELECT * FROM $ARTIKELFREMDSPRACHE$ WHERE ArtikelID = @ArtikelID
SELECT * FROM $ARTIKELBATCHNUMMER$ WHERE ArtikelID = @ArtikelID ORDER BY Batchnummer
SELECT * FROM $ARTIKELSTAFFELPREIS$ WHERE ArtikelID = @ArtikelID
-- Mengen: eine Zeile. Der Bestand aus den Lagermengen; aus den Positionen der Bestellungen (Kopfzeilenart 2) die offen
-- bestellte und die bestellte Menge, aus denen der Aufträge (Kopfzeilenart 1) der Rückstand und, wenn erst die Rechnung
-- vom Lager abbucht (@LagerabbuchungBeiLSDruck = 0), die gelieferte Menge.
SELECT CAST(ISNULL((SELECT SUM(lm.Bestand) FROM $LAGERMENGEN$ lm WHERE lm.ArtikelID = @ArtikelID), 0) AS FLOAT) AS Bestand,
	CAST(ISNULL((SELECT SUM(p.Bestellmenge - p.Liefermenge) FROM $POSITIONEN$ p, $KOPFZEILEN$ k WHERE p.ArtikelID = @ArtikelID AND k.ID = p.KopfzeileID AND k.Kopfzeilenart = 1), 0) AS FLOAT) AS Rückstandsmenge_Menge,
	CAST(ISNULL((SELECT SUM(p.Bestellmenge - p.Liefermenge) FROM $POSITIONEN$ p, $KOPFZEILEN$ k WHERE p.ArtikelID = @ArtikelID AND k.ID = p.KopfzeileID AND k.Kopfzeilenart = 2), 0) AS FLOAT) AS InBest_Menge,
	CAST(ISNULL((SELECT SUM(p.Liefermenge) FROM $POSITIONEN$ p, $KOPFZEILEN$ k WHERE p.ArtikelID = @ArtikelID AND k.ID = p.KopfzeileID AND k.Kopfzeilenart = 1 AND @LagerabbuchungBeiLSDruck = 0), 0) AS FLOAT) AS Gelieferte_Menge,
	CAST(ISNULL((SELECT SUM(p.Bestellmenge) FROM $POSITIONEN$ p, $KOPFZEILEN$ k WHERE p.ArtikelID = @ArtikelID AND k.ID = p.KopfzeileID AND k.Kopfzeilenart = 2), 0) AS FLOAT) AS Bestellmenge
