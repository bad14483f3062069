/*
 * Rebuilds the order suggestion table in three steps. A query lists each article in the selected
 * article-number and product-group ranges with its stock figure, once per purchase-price row. The
 * old contents of $BESTELLVORSCHLÄGE$ are then deleted. Finally, one row is inserted for each
 * article whose stock lies below its minimum plus tolerance. Sorting by article number and then
 * price lets the loop keep only the first, cheapest supplier row of each article.
 */
using System;
using System.Data;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Bestellwesen.DBAL
{
	/// <summary>
	/// Erstellt den Bestellvorschlag der Firma neu: die Artikel unter ihrem Mindestbestand (zuzüglich Toleranz)
	/// mit ihrem günstigsten Lieferanten, der Menge bis zum Höchstbestand und dem Einkaufspreis.
	/// Als Bestand zählen die Lagermengen, die offenen Bestellmengen und, wenn das Lager nicht schon beim
	/// Lieferscheindruck abgebucht wird, abzüglich der gelieferten Auftragsmengen.
	/// </summary>
	public class CreateBestellvorschlagCommand : SqlCommand
	{
		private readonly Tabellennamen _Tabellennamen;

		public CreateBestellvorschlagCommand(IDbConnection DbConnection, Tabellennamen Tabellennamen)
		{
			Connection = DbConnection;
			_Tabellennamen = Tabellennamen;
		}

		/// <summary>
		/// Datum is stored on every inserted row. Toleranz is a percentage added to the minimum
		/// stock. MitMinusbestand admits articles with negative stock. OhneLagerplatz admits
		/// articles with an empty Lagerplatz. LagerabbuchungBeiLSDruck removes the subtraction of
		/// delivered Auftrag quantities. An article with no Warengruppe is ranged by the Nummer of
		/// the constant WarengruppeNormalID.
		/// </summary>
		public void CreateBestellvorschlag(DateTime Datum, Guid WarengruppeNormalID, string ArtikelVon, string ArtikelBis,
			int WarengruppeVon, int WarengruppeBis, double Toleranz, bool MitMinusbestand, bool OhneLagerplatz, bool LagerabbuchungBeiLSDruck)
		{
			// Artikel im Bereich mit ihren Lieferanten, je Artikel der günstigste zuerst;
			// Artikel ohne Warengruppe zählen zur normalen Warengruppe
			CommandText = _Tabellennamen.ReplaceTablenames(
				"SELECT a.ID AS ArtikelID, a.Artikelnummer, z.Mindestbestand, z.Höchstbestand, " +
				"e.Lieferant AS LieferantID, e.Einkaufspreis, e.Währung, " +
				"ISNULL((SELECT SUM(lm.Bestand) FROM $LAGERMENGEN$ lm WHERE lm.ArtikelID = a.ID), 0) " +
				"+ ISNULL((SELECT SUM(p.Bestellmenge - p.Liefermenge) FROM $POSITIONEN$ p INNER JOIN $KOPFZEILEN$ k ON k.ID = p.KopfzeileID " +
				"WHERE p.ArtikelID = a.ID AND k.Kopfzeilenart = @Bestellung AND p.Bestellmenge > p.Liefermenge), 0) " +
				"- ISNULL((SELECT SUM(p.Liefermenge) FROM $POSITIONEN$ p INNER JOIN $KOPFZEILEN$ k ON k.ID = p.KopfzeileID " +
				"WHERE p.ArtikelID = a.ID AND k.Kopfzeilenart = @Auftrag AND @LagerabbuchungBeiLSDruck = 0), 0) AS Bestand " +
				"FROM $ARTIKEL$ a " +
				"INNER JOIN $ARTIKELZUSATZDATEN$ z ON z.ArtikelID = a.ID " +
				"INNER JOIN $KONSTANTEN$ wg ON wg.ID = a.Warengruppe " +
				"LEFT OUTER JOIN $EINKAUFSPREISE$ e ON e.ArtikelID = a.ID " +
				"WHERE a.ID <> '{00000000-0000-0000-0000-000000000000}' AND a.Gelöscht = 0 " +
				"AND a.Artikelnummer BETWEEN @ArtikelVon AND @ArtikelBis " +
				"AND (CASE WHEN a.Warengruppe = '{00000000-0000-0000-0000-000000000000}' " +
				"THEN (SELECT n.Nummer FROM $KONSTANTEN$ n WHERE n.ID = @WarengruppeNormalID) ELSE wg.Nummer END) BETWEEN @WarengruppeVon AND @WarengruppeBis " +
				"AND (@OhneLagerplatz = 1 OR a.Lagerplatz <> '') " +
				"ORDER BY a.Artikelnummer, e.Einkaufspreis");
			// Parameters are cleared because the command may still carry those of an earlier call.
			// How Bestand is derived: with stored stock 10, open order quantity 5 and delivered
			// Auftrag quantity 3, Bestand = 10 + 5 − 3 = 12. When LagerabbuchungBeiLSDruck is
			// true, the last sum is zero and Bestand = 15.
			Parameters.Clear();
			Parameters.Add(new SqlParameter("@Bestellung", (int)Kopfzeilenart.Bestellung));
			Parameters.Add(new SqlParameter("@Auftrag", (int)Kopfzeilenart.Auftrag));
			Parameters.Add(new SqlParameter("@LagerabbuchungBeiLSDruck", LagerabbuchungBeiLSDruck));
			Parameters.Add(new SqlParameter("@ArtikelVon", ArtikelVon));
			Parameters.Add(new SqlParameter("@ArtikelBis", ArtikelBis));
			Parameters.Add(new SqlParameter("@WarengruppeNormalID", WarengruppeNormalID));
			Parameters.Add(new SqlParameter("@WarengruppeVon", WarengruppeVon));
			Parameters.Add(new SqlParameter("@WarengruppeBis", WarengruppeBis));
			Parameters.Add(new SqlParameter("@OhneLagerplatz", OhneLagerplatz));
			DataSet ds = new DataSet();
			// The rows are held in the DataSet, so the command can afterwards be reused for the
			// delete and the inserts without affecting them.
			new SqlDataAdapter(this).Fill(ds);

			// der alte Vorschlag wird ersetzt
			CommandText = _Tabellennamen.ReplaceTablenames("DELETE FROM $BESTELLVORSCHLÄGE$");
			Parameters.Clear();
			// Every row is deleted regardless of the chosen ranges, so articles outside the
			// current ranges also lose their earlier suggestions.
			ExecuteNonQuery();

			CommandText = _Tabellennamen.ReplaceTablenames(
				"INSERT INTO $BESTELLVORSCHLÄGE$ (ID, Nummer, Datum, ArtikelID, LieferantID, Vorschlagsmenge, Einkaufspreis, Währung) " +
				"VALUES (@ID, @Nummer, @Datum, @ArtikelID, @LieferantID, @Vorschlagsmenge, @Einkaufspreis, @Waehrung)");
			// nummer counts only inserted rows, so suggestion numbers run 1, 2, 3 with no gaps for
			// skipped articles.
			int nummer = 0;
			// Holds the previous row's article. Rows of one article are adjacent because of the
			// sort, and the first of them carries the lowest price.
			Guid letzterArtikel = Guid.Empty;
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				Guid artikelID = (Guid)row["ArtikelID"];
				// Later rows of the same article belong to dearer suppliers and are skipped.
				if (artikelID == letzterArtikel) continue;
				letzterArtikel = artikelID;

				double bestand = Convert.ToDouble(row["Bestand"]);
				double mindestbestand = Convert.ToDouble(row["Mindestbestand"]);
				// Example threshold: Mindestbestand 20 with Toleranz 10 gives 20 × 110 / 100 = 22.
				// A Bestand of 21 gets a suggestion, while 22 does not. With Toleranz 0, only
				// stock strictly below the minimum qualifies.
				if (bestand >= mindestbestand * (100 + Toleranz) / 100) continue;
				if (bestand < 0 && !MitMinusbestand) continue;

				Parameters.Clear();
				Parameters.Add(new SqlParameter("@ID", Guid.NewGuid()));
				Parameters.Add(new SqlParameter("@Nummer", ++nummer));
				Parameters.Add(new SqlParameter("@Datum", Datum));
				Parameters.Add(new SqlParameter("@ArtikelID", artikelID));
				// An article without any purchase-price row comes through the outer join with
				// nulls, so it is stored with Guid.Empty as supplier, price 0 and Guid.Empty as
				// currency.
				Parameters.Add(new SqlParameter("@LieferantID", row["LieferantID"] == DBNull.Value ? Guid.Empty : row["LieferantID"]));
				// Fills up to the larger of Höchstbestand and Mindestbestand. With Höchstbestand
				// 50, Mindestbestand 20 and Bestand 12 the quantity is 38; with Höchstbestand 0 it
				// is 20 − 12 = 8.
				Parameters.Add(new SqlParameter("@Vorschlagsmenge", Math.Max(Convert.ToDouble(row["Höchstbestand"]), mindestbestand) - bestand));
				Parameters.Add(new SqlParameter("@Einkaufspreis", row["Einkaufspreis"] == DBNull.Value ? 0.0 : row["Einkaufspreis"]));
				Parameters.Add(new SqlParameter("@Waehrung", row["Währung"] == DBNull.Value ? Guid.Empty : row["Währung"]));
				ExecuteNonQuery();
			}
		}
	}
}
