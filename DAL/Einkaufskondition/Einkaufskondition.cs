/*
 * Holds one Einkaufskondition item and loads it either by its ID or by Lieferant, fetch direction,
 * Preisliste, Warengruppe and Artikel, creating a blank one when the search finds nothing. Each
 * load clears the previous state, sets the adapter's fetch parameters and fills. On success it
 * builds an EinkaufskonditionItem from the first row of the default table, taking Lieferant and
 * Artikel from their own result tables and Preisliste and Warengruppe from the company's
 * Konstanten. The new item's Changed event is forwarded through RaiseEventStateChanged.
 */
using System;
using DAL.Einkaufskondition.DBAL;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Konstante;
using DAL.Stammdaten;
using DAL.Artikel;
using DAL.Kontakt;

namespace DAL.Einkaufskondition
{
	public class Einkaufskondition : DALItem
	{
		private FirmenStammdaten FirmenStammdaten;
		public Einkaufskondition(FirmenStammdaten FirmenStammdaten)
			:
			base(new EinkaufskonditionDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen))
		{
			this.FirmenStammdaten = FirmenStammdaten;
		}
		public void New(KontaktItemView Lieferant, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel)
		{
			Clear();
			FillSchema();
			Attach(new EinkaufskonditionItem(DefaultTable.NewRow(),
				Lieferant, Preisliste, Warengruppe, Artikel));
		}
		public void Refresh(EinkaufskonditionItemView Einkaufskondition)
		{
			Clear();
			((EinkaufskonditionDataAdapter)da).SetupFetch(Einkaufskondition.ID);
			// Fill's result gates item creation; when it is false, nothing below runs.
			if (base.Fill())
			{
				KontaktItemView Lieferant = new KontaktItemView(ds.Tables["Lieferant"].Rows[0]);
				ArtikelItemView Artikel = new ArtikelItemView(ds.Tables["Artikel"].Rows[0]);
				_DALItem = new EinkaufskonditionItem(DefaultTable.Rows[0], Lieferant, Artikel, FirmenStammdaten.Konstanten);
				_DALItem.Changed += new EventHandler(RaiseEventStateChanged);
				RaiseEventStateChanged();
			}
		}
		public void Refresh(KontaktItemView Lieferant, FetchDirection FetchDir, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel)
		{
			Clear();
			((EinkaufskonditionDataAdapter)da).SetupFetch(Lieferant.Nummer, FetchDir, Preisliste.ID, Warengruppe.ID, Artikel.ID);
			if (Fill())
			{
				// The passed Lieferant and Artikel are replaced by the fetched rows, so the item
				// holds the stored versions; only the local parameters are reassigned.
				Lieferant = new KontaktItemView(ds.Tables["Lieferant"].Rows[0]);
				Artikel = new ArtikelItemView(ds.Tables["Artikel"].Rows[0]);
				_DALItem = new EinkaufskonditionItem(DefaultTable.Rows[0], Lieferant, Artikel, FirmenStammdaten.Konstanten);
				_DALItem.Changed += new EventHandler(RaiseEventStateChanged);
				RaiseEventStateChanged();
			}
		}

		/// <summary>
		/// Refresh reassigns only its own copies of the arguments, so when nothing is found New
		/// receives the caller's original Lieferant and Artikel.
		/// </summary>
		public void RefreshOrCreate(KontaktItemView Lieferant, FetchDirection FetchDir, KonstanteItemView Preisliste, KonstanteItemView Warengruppe, ArtikelItemView Artikel)
		{
			Refresh(Lieferant, FetchDir, Preisliste, Warengruppe, Artikel);
			if (Empty)
				New(Lieferant, Preisliste, Warengruppe, Artikel);
		}

		/// <summary>
		/// Yields the wrapped item, or null when obj is null.
		/// </summary>
		public static implicit operator EinkaufskonditionItem(Einkaufskondition obj)
		{
			if (obj == (Einkaufskondition)null) return null;
			else return (EinkaufskonditionItem)obj._DALItem;
		}

		private void ArtikelChanged(object sender, EventArgs e)
		{
			RaiseEventStateChanged();
		}
	}
}
