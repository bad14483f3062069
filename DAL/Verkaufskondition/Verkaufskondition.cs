/*
 * Loads or creates one sales-condition record. It finds the record either by its ID or by
 * customer, fetch direction, price list, product group and article. A loaded record is joined with
 * the Kunde and Artikel rows from the same fill, and its constants come from the company master
 * data. RefreshOrCreate tries the lookup first and, when it finds nothing, attaches a new row
 * built from the same arguments.
 */
using System;

using DAL.Common;
using DAL.Common.DBAL;
using DAL.Kontakt;
using DAL.Artikel;
using DAL.Konstante;
using DAL.Verkaufskondition.DBAL;
using DAL.Stammdaten;

namespace DAL.Verkaufskondition
{
	public class Verkaufskondition: DALItem
	{
		private FirmenStammdaten FirmenStammdaten;
		public Verkaufskondition(FirmenStammdaten FirmenStammdaten): base(new VerkaufskonditionDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen))
		{
			this.FirmenStammdaten = FirmenStammdaten;

		}

		public void New(KontaktItemView Kunde, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel)
		{
			Clear();
			// Loads the schema before NewRow so the detached row gets the table's columns.
			base.FillSchema();
			Attach(new VerkaufskonditionItem(base.DefaultTable.NewRow(), Kunde, Preisliste, Warengruppe, Artikel));


		}

		public void Refresh(VerkaufskonditionItemView Verkaufskondition)
		{
			Clear();

			VerkaufskonditionDataAdapter da = (VerkaufskonditionDataAdapter) this.da;
			da.SetupFetch(Verkaufskondition.ID);

			if(!Fill())
				return;

			SetupVerkaufskondition();

		}

		public void Refresh(KontaktItemView Kunde, FetchDirection FetchDir, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel)
		{
			Clear();

			VerkaufskonditionDataAdapter da = (VerkaufskonditionDataAdapter) this.da;
			// The customer is passed by its Nummer, while the other three criteria are passed by
			// ID.
			da.SetupFetch(Kunde.Nummer, FetchDir, Preisliste.ID, Warengruppe.ID, Artikel.ID);

			// When Fill returns false nothing is attached; RefreshOrCreate then sees Empty and
			// creates a new row.
			if(!Fill())
				return;

			SetupVerkaufskondition();
		}

		private void SetupVerkaufskondition()
		{
			// Expects the fill to also return tables named "Kunde" and "Artikel" with at least one
			// row each, and uses the first row of each.
			KontaktItemView KundeView = new KontaktItemView(ds.Tables["Kunde"].Rows[0]);
			ArtikelItemView ArtikelView = new ArtikelItemView(ds.Tables["Artikel"].Rows[0]);
			Attach(new VerkaufskonditionItem(base.DefaultTable.Rows[0], KundeView, ArtikelView, FirmenStammdaten.Konstanten));
			
		}

		/// <summary>
		/// Example: when no condition exists for the given customer and article, Refresh attaches
		/// nothing, Empty is true, and New attaches a fresh row with zero tiers that is valid
		/// today.
		/// </summary>
		public void RefreshOrCreate(KontaktItemView Kunde, FetchDirection FetchDir, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel)
		{
			Refresh(Kunde, FetchDir, Preisliste, Warengruppe, Artikel);
			if(Empty)
				New(Kunde, Preisliste, Warengruppe, Artikel);
			
		}

		public static implicit operator VerkaufskonditionItem(Verkaufskondition obj)
		{
			// Unlike the Textbaustein conversion, a null object converts to null here.
			return obj==null ? null : (VerkaufskonditionItem) obj._DALItem;
		}

		private void ArtikelChanged(object sender, EventArgs e)
		{
			RaiseEventStateChanged();
		}


	}
}
