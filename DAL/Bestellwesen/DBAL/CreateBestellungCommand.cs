/*
 * Writes purchase orders and reads the highest order number used so far. A header row of kind
 * Bestellung goes into $KOPFZEILEN$, followed by one position row for each entry of the header's
 * Positionen. The same command object runs every statement, so each method sets its own
 * CommandText and clears Parameters before binding its own.
 */
using System;
using System.Data;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Bestellwesen.DBAL
{
	/// <summary>
	/// Schreibt Bestellungen (Kopfzeile und Positionen) und liest die höchste Bestellnummer.
	/// </summary>
	public class CreateBestellungCommand : SqlCommand
	{
		private readonly Tabellennamen _Tabellennamen;

		public CreateBestellungCommand(IDbConnection DbConnection, Tabellennamen Tabellennamen)
		{
			Connection = DbConnection;
			_Tabellennamen = Tabellennamen;
		}

		public int GetLetzteBestellnummer()
		{
			// Only headers of kind Bestellung count. ISNULL turns the MAX over no rows into 0, so
			// with no orders yet the result is 0 rather than DBNull, which Convert.ToInt32 could
			// not convert.
			CommandText = _Tabellennamen.ReplaceTablenames("SELECT ISNULL(MAX(Verwaltungsnummer), 0) FROM $KOPFZEILEN$ WHERE Kopfzeilenart = @Kopfzeilenart");
			Parameters.Clear();
			Parameters.Add(new SqlParameter("@Kopfzeilenart", (int)Kopfzeilenart.Bestellung));
			return Convert.ToInt32(ExecuteScalar());
		}

		public void Insert(BestellKopfzeile Kopfzeile)
		{
			// @Datum is bound once but used twice, so a new order's delivery date starts out equal
			// to its order date.
			CommandText = _Tabellennamen.ReplaceTablenames(
				"INSERT INTO $KOPFZEILEN$ (ID, Kopfzeilenart, Verwaltungsnummer, Datum, Lieferdatum, AdresseID) " +
				"VALUES (@ID, @Kopfzeilenart, @Verwaltungsnummer, @Datum, @Datum, @AdresseID)");
			Parameters.Clear();
			Parameters.Add(new SqlParameter("@ID", Kopfzeile.ID));
			Parameters.Add(new SqlParameter("@Kopfzeilenart", (int)Kopfzeilenart.Bestellung));
			Parameters.Add(new SqlParameter("@Verwaltungsnummer", Kopfzeile.Verwaltungsnummer));
			Parameters.Add(new SqlParameter("@Datum", Kopfzeile.Datum));
			Parameters.Add(new SqlParameter("@AdresseID", Kopfzeile.LieferantID));
			ExecuteNonQuery();

			// The insert text is set once before the loop, and only the parameters change per
			// position. Liefermenge is fixed at 0, so each new position starts fully open.
			CommandText = _Tabellennamen.ReplaceTablenames(
				"INSERT INTO $POSITIONEN$ (ID, KopfzeileID, Positionsnummer, ArtikelID, Bestellmenge, Liefermenge, Preis, Währung) " +
				"VALUES (@ID, @KopfzeileID, @Positionsnummer, @ArtikelID, @Bestellmenge, 0, @Preis, @Waehrung)");
			int positionsnummer = 0;
			foreach (BestellvorschlagItemView position in Kopfzeile.Positionen)
			{
				Parameters.Clear();
				// Each position gets a fresh ID on the client, while every position shares the
				// header's ID as KopfzeileID.
				Parameters.Add(new SqlParameter("@ID", Guid.NewGuid()));
				Parameters.Add(new SqlParameter("@KopfzeileID", Kopfzeile.ID));
				// Position numbers start at 1 and follow the order of Kopfzeile.Positionen, so
				// three positions get 1, 2 and 3.
				Parameters.Add(new SqlParameter("@Positionsnummer", ++positionsnummer));
				Parameters.Add(new SqlParameter("@ArtikelID", position.ArtikelID));
				Parameters.Add(new SqlParameter("@Bestellmenge", position.Vorschlagsmenge));
				Parameters.Add(new SqlParameter("@Preis", position.Einkaufspreis));
				Parameters.Add(new SqlParameter("@Waehrung", position.WährungID));
				ExecuteNonQuery();
			}
		}
	}
}
