/*
 * Loads, navigates and creates representative commission entries and wraps the loaded row in a
 * VertreterprovisionItem. Each Refresh clears the state, configures the adapter through one of its
 * SetupFetch overloads, fills, and attaches an item only when the fill succeeds; otherwise the
 * object stays empty. The ID and navigation variants read the representative, customer and article
 * from the named result tables, while the date variant reuses the views passed in.
 */
using System;
using DAL.Artikel;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Kontakt;
using DAL.Konstante;
using DAL.Vertreterprovision.DBAL;
using DAL.Stammdaten;

namespace DAL.Vertreterprovision
{
	public class Vertreterprovision : DALItem
	{
		#region Member variables

		/// <summary>
		/// Kept for its Konstanten, which each loaded item receives when it is attached.
		/// </summary>
		private FirmenStammdaten FirmenStammdaten;

		#endregion Member variables

		#region Constructors/Destructor

		public Vertreterprovision(FirmenStammdaten FirmenStammdaten)
			: base(new VertreterprovisionDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen))
		{
			this.FirmenStammdaten = FirmenStammdaten;
		}

		#endregion Constructors/Destructor

		#region Methods

		/// <summary>
		/// FillSchema runs first so the table has its columns before NewRow builds a row from them;
		/// NewRow only creates the row and does not add it to the table.
		/// </summary>
		public void New(KontaktItemView Vertreter,
						KontaktItemView Kunde,
						KonstanteItemView Preisliste,
						KonstanteItemView Warengruppe,
						Artikel.ArtikelItemView Artikel)
		{
			this.Clear();
			FillSchema();
			Attach(new VertreterprovisionItem(DefaultTable.NewRow(), Vertreter, Kunde, Preisliste, Warengruppe, Artikel));					
		}

		/// <summary>
		/// A null representative or customer is replaced with KeineAdresse and a null price list
		/// with Guid.Empty, so the lookup always gets a value. Only the first returned row is
		/// wrapped.
		/// </summary>
		public void Refresh(KontaktItemView Vertreter,
							KontaktItemView Kunde,
							KonstanteItemView Preisliste,
							ArtikelItemView Artikel,
							DateTime Date)
		{
			Clear();

			Vertreter = (Vertreter == null) ? KontaktItemView.KeineAdresse : Vertreter;
			Kunde = (Kunde == null) ? KontaktItemView.KeineAdresse : Kunde;

			VertreterprovisionDataAdapter vda = (VertreterprovisionDataAdapter)da;
			vda.SetupFetch(Vertreter.ID, Kunde.ID, (Preisliste == null) ? Guid.Empty : Preisliste.ID,
							Artikel.ArtikelnummerDB, Date);

			if(!Fill())
				return;

			Attach(new VertreterprovisionItem(DefaultTable.Rows[0], Vertreter, Kunde, Artikel, FirmenStammdaten.Konstanten));
		}

		public void Refresh(VertreterprovisionItemView Vertreterprovision)
		{
			Clear();

			VertreterprovisionDataAdapter vda = (VertreterprovisionDataAdapter)da;
			vda.SetupFetch(Vertreterprovision.ID);
			if(!Fill())
				return;

			SetupVertreterProvision();
		}

		/// <summary>
		/// Navigates by the representative's Nummer in the given direction, limited by customer,
		/// price list, product group and article.
		/// </summary>
		public void Refresh(KontaktItemView Vertreter,
							KontaktItemView Kunde,
							FetchDirection FetchDir,
							KonstanteItemView Preisliste,
							KonstanteItemView Warengruppe,
							ArtikelItemView Artikel)
		{
			Clear();

			VertreterprovisionDataAdapter vda = (VertreterprovisionDataAdapter)da;
			vda.SetupFetch(Vertreter.Nummer, FetchDir, Kunde.ID, Preisliste.ID, Warengruppe.ID, Artikel.ID);
			if(!Fill())
				return;

			SetupVertreterProvision();
		}

		/// <summary>
		/// Takes the first row of the Vertreter, Kunde and Artikel tables, whose names come from
		/// the adapter's table mappings.
		/// </summary>
		private void SetupVertreterProvision()
		{
			KontaktItemView vertreter = new KontaktItemView(ds.Tables["Vertreter"].Rows[0]);
			KontaktItemView kunde = new KontaktItemView(ds.Tables["Kunde"].Rows[0]);
			ArtikelItemView artikel = new ArtikelItemView(ds.Tables["Artikel"].Rows[0]);
			Attach(new VertreterprovisionItem(DefaultTable.Rows[0], vertreter, kunde, artikel, FirmenStammdaten.Konstanten));			
		}

		#endregion Methods

		#region Events Handling

		/// <summary>
		/// Forwards an article change as a state change of this object.
		/// </summary>
		private void ArtikelChanged(object sender, System.EventArgs e)
		{
			RaiseEventStateChanged();
		}

		#endregion Events Handling

		#region Class - Globals

		// implicit typecasting
		public static implicit operator VertreterprovisionItem(Vertreterprovision obj)
		{
			// Null maps to null; otherwise the held item is cast, which throws
			// InvalidCastException if it is of another type.
			return (obj == null) ? null : (VertreterprovisionItem)obj._DALItem;
		}

		#endregion
	}
}
