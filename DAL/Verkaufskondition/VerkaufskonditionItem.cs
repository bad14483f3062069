/*
 * Typed row for one sales condition: references to customer, price list, product group and
 * article, a validity range, and five quantity tiers that each hold an upper bound, a discount and
 * a price. One constructor wraps a row read from the database and looks up its price list and
 * product group in Konstanten. The other fills a new detached row with defaults. Both end in
 * AcceptChanges. Verkaufspreis, Rabatt and Bis_Menge all pick their tier through MengenIndex, so
 * they always agree on the tier.
 */
using System;
using System.Data;
using System.Diagnostics;

using DAL.Common;
using DAL.Kontakt;
using DAL.Artikel;
using DAL.Konstante;
using DAL.Stammdaten;

namespace DAL.Verkaufskondition
{
	public class VerkaufskonditionItem : DALItemRow
	{
		public VerkaufskonditionItem(DataRow drVerkaufskondition, KontaktItemView Kunde, ArtikelItemView Artikel, Konstanten Konstanten): base(drVerkaufskondition)
		{
			// These checks run in debug builds only and require a row that was read from the
			// table.
			Debug.Assert(drVerkaufskondition.RowState != DataRowState.Detached);
			Debug.Assert(drVerkaufskondition.RowState != DataRowState.Added);
			Debug.Assert(drVerkaufskondition.RowState != DataRowState.Deleted);

			this.Kunde = Kunde;

			// The price list and product group are looked up by the GUIDs stored in the row; the
			// caller supplies the customer and article views.
			Preisliste = Konstanten.Preisliste[(Guid) this["PreislisteID"]];
			Warengruppe = Konstanten.Warengruppen[(Guid) this["WarengruppeID"]];
			this.Artikel = Artikel;

			// Runs after every assignment above so that they are taken as the item's accepted
			// state.
			AcceptChanges();
		}
		public VerkaufskonditionItem(DataRow drVerkaufskondition, KontaktItemView Kunde, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel): base(drVerkaufskondition)
		{
			// A new row from NewRow that is not yet added to its table.
			Debug.Assert(drVerkaufskondition.RowState == DataRowState.Detached);

			this.Kunde = Kunde;
			this.Preisliste = Preisliste;
			this.Warengruppe = Warengruppe;
			this.Artikel = Artikel;
			// The validity range starts and ends on the current date.
			this.GültigVon = DateTime.Today;
			this.GültigBis = DateTime.Today;
			
			// With every bound at zero, MengenIndex puts any positive quantity in tier 5 and zero
			// or below in tier 1.
			this.Bis_Menge_1 = 0;
			this.Bis_Menge_2 = 0;
			this.Bis_Menge_3 = 0;
			this.Bis_Menge_4 = 0;
			this.Bis_Menge_5 = 0;

			this.Rabatt_1 = 0;
			this.Rabatt_2 = 0;
			this.Rabatt_3 = 0;
			this.Rabatt_4 = 0;
			this.Rabatt_5 = 0;

			this.Verkaufspreis_1 = 0;
			this.Verkaufspreis_2 = 0;
			this.Verkaufspreis_3 = 0;
			this.Verkaufspreis_4 = 0;
			this.Verkaufspreis_5 = 0;

			AcceptChanges();

		}


		/// <summary>
		/// Each property reads and writes one column through the base indexer and casts it to the
		/// declared type.
		/// </summary>
		public KontaktItemView Kunde
		{
			get { return (KontaktItemView) base["KundeID"]; }
			set { base["KundeID"] = value; }
		}
		public KonstanteItemView Preisliste
		{
			get { return (KonstanteItemView) base["PreislisteID"]; }
			set { base["PreislisteID"] = value; }
		}
		public KonstanteItemView Warengruppe
		{
			get { return (KonstanteItemView) base["WarengruppeID"]; }
			set { base["WarengruppeID"] = value; }
		}

		public ArtikelItemView Artikel
		{
			get { return (ArtikelItemView) base["ArtikelID"]; }
			set { base["ArtikelID"] = value; }
		}
		public DateTime GültigVon
		{
			get { return (DateTime) base["GültigVon"]; }
			set { base["GültigVon"] = value; }
		}
		public DateTime GültigBis
		{
			get { return (DateTime) base["GültigBis"]; }
			set { base["GültigBis"] = value; }
		}
		public double Bis_Menge_1
		{
			get { return (double) base["Bis_Menge_1"]; }
			set { base["Bis_Menge_1"] = value; }
		}
		public double Bis_Menge_2
		{
			get { return (double) base["Bis_Menge_2"]; }
			set { base["Bis_Menge_2"] = value; }
		}
		public double Bis_Menge_3
		{
			get { return (double) base["Bis_Menge_3"]; }
			set { base["Bis_Menge_3"] = value; }
		}
		public double Bis_Menge_4
		{
			get { return (double) base["Bis_Menge_4"]; }
			set { base["Bis_Menge_4"] = value; }
		}
		public double Bis_Menge_5
		{
			get { return (double) base["Bis_Menge_5"]; }
			set { base["Bis_Menge_5"] = value; }
		}

		public double Rabatt_1
		{
			get { return (double) base["Rabatt_1"]; }
			set { base["Rabatt_1"] = value; }
		}
		public double Rabatt_2
		{
			get { return (double) base["Rabatt_2"]; }
			set { base["Rabatt_2"] = value; }
		}
		public double Rabatt_3
		{
			get { return (double) base["Rabatt_3"]; }
			set { base["Rabatt_3"] = value; }
		}
		public double Rabatt_4
		{
			get { return (double) base["Rabatt_4"]; }
			set { base["Rabatt_4"] = value; }
		}
		public double Rabatt_5
		{
			get { return (double) base["Rabatt_5"]; }
			set { base["Rabatt_5"] = value; }
		}

		public double Verkaufspreis_1
		{
			get { return (double) base["Verkaufspreis_1"]; }
			set { base["Verkaufspreis_1"] = value; }
		}
		public double Verkaufspreis_2
		{
			get { return (double) base["Verkaufspreis_2"]; }
			set { base["Verkaufspreis_2"] = value; }
		}
		public double Verkaufspreis_3
		{
			get { return (double) base["Verkaufspreis_3"]; }
			set { base["Verkaufspreis_3"] = value; }
		}
		public double Verkaufspreis_4
		{
			get { return (double) base["Verkaufspreis_4"]; }
			set { base["Verkaufspreis_4"] = value; }
		}
		public double Verkaufspreis_5
		{
			get { return (double) base["Verkaufspreis_5"]; }
			set { base["Verkaufspreis_5"] = value; }
		}


		/// <summary>
		/// Returns the first tier whose bound is at least the quantity. A quantity above
		/// Bis_Menge_4 falls into tier 5 whatever Bis_Menge_5 holds. The bounds are assumed to
		/// rise: with bounds 10, 50, 100, 500, a quantity of 10 gives 1, 11 gives 2, and 600 gives
		/// 5.
		/// </summary>
		private int MengenIndex(double Menge)
		{
			if(Menge <= Bis_Menge_1)
				return 1;
			else if(Menge <= Bis_Menge_2)
				return 2;
			else if(Menge <= Bis_Menge_3)
				return 3;
			else if(Menge <= Bis_Menge_4)
				return 4;
			else
				return 5;
		}
		/// <summary>
		/// MengenIndex only returns 1 to 5, so the default branch is never reached.
		/// </summary>
		public double Verkaufspreis(double Menge)
		{
			switch(MengenIndex(Menge))
			{
				case 1: return Verkaufspreis_1;
				case 2: return Verkaufspreis_2;
				case 3: return Verkaufspreis_3;
				case 4: return Verkaufspreis_4;
				case 5: return Verkaufspreis_5;
				default: return Verkaufspreis_1;
			}
		}
		/// <summary>
		/// For tier 5 the result is Bis_Menge_5 even when the quantity is larger than it.
		/// </summary>
		public double Bis_Menge(double Menge)
		{
			switch(MengenIndex(Menge))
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
			switch(MengenIndex(Menge))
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
