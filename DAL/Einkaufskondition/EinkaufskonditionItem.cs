/*
 * Wraps one Einkaufskondition data row and exposes its columns as typed properties, plus lookups
 * that pick the quantity tier for an amount. One constructor takes a row read from the database
 * and resolves its Preisliste and Warengruppe from Konstanten by their stored IDs. The other takes
 * a new detached row and gives it today's dates and zero in every tier. Einkaufspreis, Bis_Menge
 * and Rabatt all go through MengenIndex, so for a given amount they always use the same tier.
 */
using System;
using System.Diagnostics;
using System.Data;

using DAL.Common;
using DAL.Konstante;
using DAL.Artikel;
using DAL.Kontakt;
using DAL.Stammdaten;

namespace DAL.Einkaufskondition
{
	public class EinkaufskonditionItem : DALItemRow
	{
		public EinkaufskonditionItem(DataRow drEinkaufskondition, KontaktItemView Lieferant, ArtikelItemView Artikel, Konstanten Konstanten)
			: base(drEinkaufskondition)
		{
			// A loaded row must already belong to a table and be neither newly added nor deleted;
			// these asserts run only in debug builds.
			System.Diagnostics.Debug.Assert(drEinkaufskondition.RowState != DataRowState.Detached);
			System.Diagnostics.Debug.Assert(drEinkaufskondition.RowState != DataRowState.Added);
			System.Diagnostics.Debug.Assert(drEinkaufskondition.RowState != DataRowState.Deleted);

			this.Lieferant = Lieferant;
			// The Guid stored in the row is read first, then the setter writes the looked-up
			// KonstanteItemView back to the same column.
			this.Preisliste = Konstanten.Preisliste[(Guid)this["PreislisteID"]];
			this.Warengruppe = Konstanten.Warengruppen[(Guid)this["WarengruppeID"]];
			this.Artikel = Artikel;
			AcceptChanges();
		}

		public EinkaufskonditionItem(DataRow drEinkaufskondition, KontaktItemView Lieferant, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel)
			: base(drEinkaufskondition)
		{
			// Only a row that is not yet in a table, such as one from DataTable.NewRow, passes
			// this assert.
			System.Diagnostics.Debug.Assert(drEinkaufskondition.RowState == DataRowState.Detached);

			this.Lieferant = Lieferant;
			this.Preisliste = Preisliste;
			this.Warengruppe = Warengruppe;
			this.Artikel = Artikel;

			// Both dates start at today and every tier at zero. With all Bis_Menge values at 0,
			// MengenIndex puts any amount of 0 or less in tier 1 and any positive amount in tier
			// 5.
			GültigVon = DateTime.Today;
			GültigBis = DateTime.Today;
			Bis_Menge_1 = 0d;
			Bis_Menge_2 = 0d;
			Bis_Menge_3 = 0d;
			Bis_Menge_4 = 0d;
			Bis_Menge_5 = 0d;
			Rabatt_1 = 0d;
			Rabatt_2 = 0d;
			Rabatt_3 = 0d;
			Rabatt_4 = 0d;
			Rabatt_5 = 0d;
			Einkaufspreis_1 = 0d;
			Einkaufspreis_2 = 0d;
			Einkaufspreis_3 = 0d;
			Einkaufspreis_4 = 0d;
			Einkaufspreis_5 = 0d;
			AcceptChanges();
		}

		public KontaktItemView Lieferant
		{
			get
			{
				return (KontaktItemView)this["LieferantID"];
			}
			set
			{
				this["LieferantID"] = value;
			}
		}

		public KonstanteItemView Preisliste
		{
			get
			{
				return (KonstanteItemView)this["PreislisteID"];
			}
			set
			{
				this["PreislisteID"] = value;
			}
		}
		public KonstanteItemView Warengruppe
		{
			get
			{
				return (KonstanteItemView)this["WarengruppeID"];
			}
			set
			{
				this["WarengruppeID"] = value;
			}
		}
		public ArtikelItemView Artikel
		{
			get
			{
				return (ArtikelItemView)this["ArtikelID"];
			}
			set
			{
				this["ArtikelID"] = value;
			}
		}

		public DateTime GültigVon
		{
			get
			{
				return (DateTime)this["GültigVon"];
			}
			set
			{
				this["GültigVon"] = value;
			}
		}

		public DateTime GültigBis
		{
			get
			{
				return (DateTime)this["GültigBis"];
			}
			set
			{
				this["GültigBis"] = value;
			}
		}

		public double Bis_Menge_1
		{
			get
			{
				return (double)this["Bis_Menge_1"];
			}
			set
			{
				this["Bis_Menge_1"] = value;
			}
		}
		public double Bis_Menge_2
		{
			get
			{
				return (double)this["Bis_Menge_2"];
			}
			set
			{
				this["Bis_Menge_2"] = value;
			}
		}
		public double Bis_Menge_3
		{
			get
			{
				return (double)this["Bis_Menge_3"];
			}
			set
			{
				this["Bis_Menge_3"] = value;
			}
		}
		public double Bis_Menge_4
		{
			get
			{
				return (double)this["Bis_Menge_4"];
			}
			set
			{
				this["Bis_Menge_4"] = value;
			}
		}
		public double Bis_Menge_5
		{
			get
			{
				return (double)this["Bis_Menge_5"];
			}
			set
			{
				this["Bis_Menge_5"] = value;
			}
		}

		public double Rabatt_1
		{
			get
			{
				return (double)this["Rabatt_1"];
			}
			set
			{
				this["Rabatt_1"] = value;
			}
		}
		public double Rabatt_2
		{
			get
			{
				return (double)this["Rabatt_2"];
			}
			set
			{
				this["Rabatt_2"] = value;
			}
		}
		public double Rabatt_3
		{
			get
			{
				return (double)this["Rabatt_3"];
			}
			set
			{
				this["Rabatt_3"] = value;
			}
		}
		public double Rabatt_4
		{
			get
			{
				return (double)this["Rabatt_4"];
			}
			set
			{
				this["Rabatt_4"] = value;
			}
		}
		public double Rabatt_5
		{
			get
			{
				return (double)this["Rabatt_5"];
			}
			set
			{
				this["Rabatt_5"] = value;
			}
		}

		public double Einkaufspreis_1
		{
			get
			{
				return (double)this["Einkaufspreis_1"];
			}
			set
			{
				this["Einkaufspreis_1"] = value;
			}
		}
		public double Einkaufspreis_2
		{
			get
			{
				return (double)this["Einkaufspreis_2"];
			}
			set
			{
				this["Einkaufspreis_2"] = value;
			}
		}
		public double Einkaufspreis_3
		{
			get
			{
				return (double)this["Einkaufspreis_3"];
			}
			set
			{
				this["Einkaufspreis_3"] = value;
			}
		}
		public double Einkaufspreis_4
		{
			get
			{
				return (double)this["Einkaufspreis_4"];
			}
			set
			{
				this["Einkaufspreis_4"] = value;
			}
		}
		public double Einkaufspreis_5
		{
			get
			{
				return (double)this["Einkaufspreis_5"];
			}
			set
			{
				this["Einkaufspreis_5"] = value;
			}
		}

		/// <summary>
		/// Returns the first tier whose limit Bis_Menge_n is at least Menge, checking 1 to 4 in
		/// order; anything above Bis_Menge_4 lands in tier 5, so Bis_Menge_5 is never compared.
		/// Example: limits 10, 50, 100 and 500 give tier 1 for 10, tier 2 for 30 and tier 5 for
		/// 600. A NaN amount fails every comparison and also gives 5. The limits are not checked to
		/// be ascending; with 100 and 50 as the first two, an amount of 70 gives tier 1.
		/// </summary>
		private int MengenIndex(double Menge)
		{
			if (Menge <= Bis_Menge_1) return 1;
			else if (Menge <= Bis_Menge_2) return 2;
			else if (Menge <= Bis_Menge_3) return 3;
			else if (Menge <= Bis_Menge_4) return 4;
			else return 5;
		}

		public double Einkaufspreis(double Menge)
		{
			// Returns the price of the tier MengenIndex picks; with limits 10 and 50, an amount of
			// 30 returns Einkaufspreis_2.
			switch (MengenIndex(Menge))
			{
				case 1: return Einkaufspreis_1;
				case 2: return Einkaufspreis_2;
				case 3: return Einkaufspreis_3;
				case 4: return Einkaufspreis_4;
				case 5: return Einkaufspreis_5;
				default: return Einkaufspreis_1;
			}
		}

		public double Bis_Menge(double Menge)
		{
			// Returns the limit of the amount's tier. With limits 10 and 50, an amount of 10 gives
			// 10 and an amount of 30 gives 50.
			switch (MengenIndex(Menge))
			{
				case 1: return Bis_Menge_1;
				case 2: return Bis_Menge_2;
				case 3: return Bis_Menge_3;
				case 4: return Bis_Menge_4;
				case 5: return Bis_Menge_5;
				default: return Bis_Menge_1;
			}
		}

		public double Rabatt(double Menge)
		{
			// Returns the discount of the same tier that Einkaufspreis and Bis_Menge use for this
			// amount.
			switch (MengenIndex(Menge))
			{
				case 1: return Rabatt_1;
				case 2: return Rabatt_2;
				case 3: return Rabatt_3;
				case 4: return Rabatt_4;
				case 5: return Rabatt_5;
				default: return Rabatt_1;
			}
		}
	}
}
