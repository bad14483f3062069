-- Rechnungsanschrift.FetchID: eine Rechnungsanschrift mit Kunde und Anschrift
-- Parameter: @RechnungsanschriftID
-- Table -> Rechnungsanschrift, Table1 -> Kunde, Table2 -> Anschrift
SELECT * FROM $RECHNUNGSANSCHRIFTEN$ WHERE ID = @RechnungsanschriftID
SELECT k.* FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ k WHERE r.ID = @RechnungsanschriftID AND k.ID = r.KundenID
SELECT a.* FROM $RECHNUNGSANSCHRIFTEN$ r, $ADRESSEN$ a WHERE r.ID = @RechnungsanschriftID AND a.ID = r.AnschriftID
