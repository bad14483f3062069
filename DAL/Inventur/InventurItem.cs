/*
 * Wraps one fetched inventory DataRow as a typed, editable item. It is paired with an article view
 * that is fixed at construction and cannot be changed.
 */
using System;
using System.Data;

using DAL.Common;
using DAL.Artikel;
using System.Diagnostics;

namespace DAL.Inventur
{	
	public class InventurItem : DALItemRow
	{
		private ArtikelItemView _Artikel; 

		public InventurItem(DataRow drInventur, ArtikelItemView Artikel) : base(drInventur)
		{
			// These checks run only in debug builds: the row must belong to a table and must not
			// be newly added or deleted.
			Debug.Assert(drInventur.RowState != DataRowState.Detached);
			Debug.Assert(drInventur.RowState != DataRowState.Added);
			Debug.Assert(drInventur.RowState != DataRowState.Deleted);

			_Artikel = Artikel;

			AcceptChanges();
		}
		#region Properties
		public DateTime Datum
		{
			get { return((DateTime)this["Datum"]); }
			set { this["Datum"] = value; }
		}

		public ArtikelItemView Artikel
		{
			get { return(_Artikel); }
		}

		public int Lager
		{
			// InventurDataAdapter's UPDATE has no Lager parameter, so the UPDATE does not write a
			// changed Lager back.
			get { return((int)this["Lager"]); }
			set { this["Lager"] = value; }
		}

		public string Lagerplatz
		{
			// String getters use ToString, so DBNull reads as an empty string. The numeric and
			// date getters cast directly and need real values.
			get { return(this["Lagerplatz"].ToString()); }
			set { this["Lagerplatz"] = value; }
		}

		public double Inventurbestand
		{
			get { return((double)this["Inventurbestand"]); }
			set { this["Inventurbestand"] = value; }
		}

		public double InventurPreis
		{
			get { return((double)this["InventurPreis"]); }
			set { this["InventurPreis"] = value; }
		}

		public double Abwertung
		{
			get { return((double)this["Abwertung"]); }
			set { this["Abwertung"] = value; }
		}

		public string Bemerkung
		{
			get { return(this["Bemerkung"].ToString()); }
			set { this["Bemerkung"] = value; }
		}

		public string ProduktionsID
		{
			get { return(this["ProduktionsID"].ToString()); }
			set { this["ProduktionsID"] = value; }
		}
		#endregion
	}
}
