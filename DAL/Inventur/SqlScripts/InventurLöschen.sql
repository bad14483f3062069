-- InventurLöschen: die Inventur eines Stichtags löschen
-- Parameter: @InventurStichtag
DELETE FROM $INVENTUR$ WHERE Stichtag = @InventurStichtag
