/*
 * A bindable list of KontaktItemView rows that is built either from a KontaktViewDataAdapter read,
 * filtered by address kind, or around an existing DataTable such as a contact's contact persons.
 * Add and Remove edit that underlying table directly, and IndexOf and IsUnique translate
 * sort-column keys into real column names.
 */
using System;
using System.Data;
using System.ComponentModel;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Kontakt.DBAL;

namespace DAL.Kontakt
{
	public class KontaktViewList : DALItemViewList
	{
		public KontaktViewList(KontaktViewDataAdapter da, Adressart _Adressart)
			: base(new DALItemViewReader(da), typeof(KontaktItemView))
		{
			// Alle sets no filter; the other kinds filter on the one-letter Art code. Any other
			// value leaves both Description and the filter unset.
			switch (_Adressart)
			{
				case Adressart.Alle :
					Description = "Adressen";
					break;
				case Adressart.Kunden:
					Description = "Kunden";
					DALItemViewReader.RowFilter = "Art = 'K'";
					break;
				case Adressart.Mitarbeiter :
					Description = "Mitarbeiter";
					DALItemViewReader.RowFilter = "Art = 'M'";
					break;
				case Adressart.Vertreter :
					Description = "Vertreter";
					DALItemViewReader.RowFilter = "Art = 'V'";
					break;
				case Adressart.Lieferanten :
					Description = "Lieferanten";
					DALItemViewReader.RowFilter = "Art = 'L'";
					break;
			}
		}

		public KontaktViewList(DataTable dt) : base(dt, typeof(KontaktItemView))
		{
		}


		/// <summary>
		/// Returns -1 when the view or the table is missing. Otherwise it returns the row count
		/// after adding: with 3 rows present the result is 4. The new row keeps the Added state
		/// until changes are accepted.
		/// </summary>
		public int Add(KontaktItemView NeueKontaktView)
		{
			if (NeueKontaktView == null || this.DALItemViewTable == null) return -1;

			DataRow newRow = this.DALItemViewTable.NewRow();
			newRow["ID"]			    = NeueKontaktView.ID;
			newRow["Nummer"]			= NeueKontaktView.Nummer;
			newRow["MatchCode"]			= NeueKontaktView.MatchCode;
			newRow["Gruppe"]			= NeueKontaktView.Gruppe;
			newRow["Art"]				= NeueKontaktView.Art;
			newRow["Anrede"]			= NeueKontaktView.Anrede;
			newRow["Zuname"]			= NeueKontaktView.Zuname;
			newRow["Vorname"]			= NeueKontaktView.Vorname;
			newRow["Name2"]				= NeueKontaktView.Name2;
			newRow["Name3"]				= NeueKontaktView.Name3;
			newRow["Land"]				= NeueKontaktView.Land;
			newRow["PLZ"]				= NeueKontaktView.PLZ;
			newRow["Ort"]				= NeueKontaktView.Ort;
			newRow["Strasse"]			= NeueKontaktView.Strasse;
			newRow["Telefon"]			= NeueKontaktView.Telefon;
			newRow["Telefon2"]			= NeueKontaktView.Telefon2;
			newRow["Mobiltelefon"]		= NeueKontaktView.Mobiltelefon;
			newRow["Gelöscht"]			= NeueKontaktView.Gelöscht;
			newRow["Titel"]				= NeueKontaktView.Titel;
			newRow["PersönlicheAnrede"]	= NeueKontaktView.PersönlicheAnrede;

			this.DALItemViewTable.Rows.Add(newRow);
			this.RaiseEventStateChanged();
			return this.DALItemViewTable.Rows.Count;
		}

		/// <summary>
		/// Looks the entry up by exact ID, and AcceptChanges then removes the deleted row from the
		/// table at once.
		/// </summary>
		public void Remove(KontaktItemView KontaktViewToDelete)
		{
			if (KontaktViewToDelete == null || DALItemViewTable == null) return;	
			int ri = base.IndexOf("ID", KontaktViewToDelete.ID, true);
			this.DALItemViewTable.Rows[ri].Delete();
			this.DALItemViewTable.AcceptChanges();
		}

		public override int IndexOf(object Column, object Value, bool MatchExact)
		{
			// Column is a key into KontaktViewDataAdapter.ColumnNames and is mapped to the real
			// column name before the search.
			return base.IndexOf(KontaktViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact);
		}

		public bool IsUnique(KontaktViewListSortColumns Column, object Value)
		{
			// The value is checked together with Gelöscht = "0", the flag column that
			// Kontakt.Delete sets instead of removing rows.
			string[] col = { KontaktViewDataAdapter.ColumnNames[Column] as string, "Gelöscht"};
			object[] val = { Value, "0" };
			return base.IsUnique(col, val);
		}
	}
}
