-- Berechtigung.Fetch: eine Berechtigung mit ihrem Kontakt
-- Parameter: @BerechtigungID
-- Table -> Berechtigung, Table1 -> Kontakt (ohne Kontakt die leere Adresse mit der ID Guid.Empty)
SELECT * FROM $BERECHTIGUNGEN$ WHERE ID = @BerechtigungID
SELECT k.* FROM $BERECHTIGUNGEN$ b, $ADRESSEN$ k WHERE b.ID = @BerechtigungID AND k.ID = b.Kontakt
