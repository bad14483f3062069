/*
 * Loads, creates, copies and saves one article together with its dependent rows: graduated prices,
 * additional data, batch numbers, purchase prices per supplier, price lists and foreign-language
 * texts. Every Refresh variant clears the object, lets the ArtikelDataAdapter prepare a fetch,
 * fills the shared dataset ds and then calls SetupArtikel. SetupArtikel wraps the first row of the
 * default table and builds the child items from the other named tables. RefreshEinkauf and
 * RefreshVerkauf also pick the current purchase or sales condition rows. Update writes the article
 * first, then each child table through its own adapter, and records a batch-number history row
 * when the batch number changed.
 */
using System;

using DAL.Common;
using DAL.Common.DBAL;

using DAL.Kontakt;
using DAL.Konstante;
using DAL.Stammdaten;
using DAL.Einkaufskondition;
using DAL.Verkaufskondition;
using DAL.Vertreterprovision;

namespace DAL.Artikel
{
	// **************************************************************************
	// **************************************************************************
	// **************************************************************************
	//		Artikel
	// **************************************************************************
	public class Artikel : DALItem
	{
		/// <summary>
		/// Supplies the connection, table names, constants, defaults and configuration used by
		/// every fetch, save and child item.
		/// </summary>
		protected FirmenStammdaten	FirmenStammdaten			= null;

				/// <summary>
				/// Built on a new detached row when no stored row exists; Update adds such a row to
				/// its table only once it was modified.
				/// </summary>
				public	ArtikelstaffelpreiseItem			Artikelstaffelpreise					= null;
				public	ArtikelzusatzdatenItem				Artikelzusatzdaten						= null;

		public	ArtikelBatchnummerViewList				Artikelbatchnummern						= null;
		public	EinkaufspreiseList								Einkaufspreise								= null;
		public	PreislisteList										Preislisten										= null;
		public	FremdSpracheList									FremdSprachen									= null;

		/// <summary>
		/// Quantities stay at -1 until SetupArtikel reads them from the first row of the Mengen
		/// table; New and Copy set Bestand and InBe_Menge to 0.
		/// </summary>
		public	double															Bestand												= -1;
		public	double															InBe_Menge										= -1;
		public	double															Rückstand_Menge								= -1;
		public	double															Bestellte_Menge								= -1;
		public	double															Gelieferte_Menge							= -1;
		
    /// <summary>
    /// Batch number as loaded; Update compares it with the article's current batch number to decide
    /// whether to write a history row.
    /// </summary>
    public  int                                 BatchAlt                          = 0;

		public  double                              Verpackungsmenge                  = 1;
    public  KonstanteItemView                   VerpackungsmengeEinheit           = null;

		public	EinkaufskonditionItem							AktuelleEinkaufskondition			= null;
		public	EinkaufspreisItem										AktuellerEinkaufspreis				= null;

		public	VerkaufskonditionItem							AktuelleVerkaufskondition			= null;
		public	VertreterprovisionItem							AktuelleVertreterprovision			= null;
		public	PreislisteItem											AktuellePreisliste						= null;

		/// <summary>
		/// The data adapter is built from the company's server connection and table names, so
		/// FirmenStammdaten must not be null.
		/// </summary>
		public Artikel(FirmenStammdaten FirmenStammdaten)
			: base(new DBAL.ArtikelDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen))
		{
			this.FirmenStammdaten = FirmenStammdaten;
		}

		public override void Copy()
		{
			base.Copy();
			DBAL.ArtikelDataAdapter		da			= (DBAL.ArtikelDataAdapter)this.da;
			ArtikelItem								artikel	= (ArtikelItem)_DALItem;

			// The copy gets the number after the highest stored article number, not the number of
			// the source article.
			artikel.ArtikelnummerDB	= ArtikelnummerConverter.GetNextDBValue(da.GetMaxArtikelNummer());

			System.Data.DataTable	tabAstaPreis	= ds.Tables["Artikelstaffelpreise"];
			// Graduated prices and additional data restart on fresh detached rows bound to the
			// copied article, and purchase prices, price lists and foreign-language texts restart
			// as empty lists.
			Artikelstaffelpreise				= new ArtikelstaffelpreiseItem(tabAstaPreis.NewRow(), artikel);
			
			System.Data.DataTable	tabAzusd			= ds.Tables["Artikelzusatzdaten"];
			Artikelzusatzdaten					= new ArtikelzusatzdatenItem(tabAzusd.NewRow(), artikel, FirmenStammdaten);

			System.Data.DataTable	tabAbnum						= ds.Tables["Artikelbatchnummer"];
			Artikelbatchnummern					= new ArtikelBatchnummerViewList(tabAbnum);

			Einkaufspreise							= new EinkaufspreiseList();
			Preislisten									= new PreislisteList();
			FremdSprachen								= new FremdSpracheList();

			Bestand											= 0;
			InBe_Menge									= 0;
      BatchAlt                    = 0;

			Verpackungsmenge						= 1;
      VerpackungsmengeEinheit			= null;

			AktuelleEinkaufskondition		= null;
			AktuellerEinkaufspreis			= null;
			AktuellePreisliste					= null;
			AktuelleVerkaufskondition		= null;
			AktuelleVertreterprovision	= null;

			// Subscribes to change notifications of the copied item and raises the state event
			// once, so listeners see the new state at once.
			_DALItem.Changed += new EventHandler(RaiseEventStateChanged);
			RaiseEventStateChanged();
		}

		public override void Clear()
		{
			base.Clear();

			// Drops all child items and current conditions so that a following fetch or New starts
			// without references to the previous article.
			Artikelstaffelpreise					= null;
			Artikelzusatzdaten						= null;
			Artikelbatchnummern						= null;
			Einkaufspreise								= null;
			Preislisten										= null;
			FremdSprachen									= null;

			AktuellePreisliste						= null;
			AktuelleEinkaufskondition			= null;
			AktuellerEinkaufspreis				= null;
			AktuelleVerkaufskondition			= null;
			AktuelleVertreterprovision		= null;

			InBe_Menge										= -1;
			BatchAlt											= 0;

			Verpackungsmenge							= 1;
      VerpackungsmengeEinheit				= null;
		}

		public void New(Standardwerte Standardwerte)
		{
			DBAL.ArtikelDataAdapter		da						= (DBAL.ArtikelDataAdapter)this.da;
			// Asks the adapter for the highest stored article number and lets
			// ArtikelnummerConverter derive the next one.
			String										Artikelnummer	= ArtikelnummerConverter.GetNextDBValue(da.GetMaxArtikelNummer());

			New(Artikelnummer, Standardwerte);
		}

		public void New(String Artikelnummer, Standardwerte Standardwerte)
		{
			Clear();
			// FillSchema must run after Clear so the dataset holds the table structures that the
			// NewRow calls below rely on.
			FillSchema();

			// The new article row stays detached from DefaultTable; nothing reaches the database
			// until Update runs.
			Attach(new ArtikelItem(DefaultTable.NewRow(), Artikelnummer, Standardwerte));

			System.Data.DataTable	tabAstaPreis	= ds.Tables["Artikelstaffelpreise"];
			Artikelstaffelpreise				= new ArtikelstaffelpreiseItem(tabAstaPreis.NewRow(), (ArtikelItem)_DALItem);

			System.Data.DataTable	tabAzusd			= ds.Tables["Artikelzusatzdaten"];
			Artikelzusatzdaten					= new ArtikelzusatzdatenItem(tabAzusd.NewRow(), (ArtikelItem)_DALItem, FirmenStammdaten);

			System.Data.DataTable	tabAbnum						= ds.Tables["Artikelbatchnummer"];
			Artikelbatchnummern					= new ArtikelBatchnummerViewList(tabAbnum);

			Einkaufspreise							= new EinkaufspreiseList();
			Preislisten									= new PreislisteList();
			FremdSprachen								= new FremdSpracheList();

			Bestand											= 0;
			InBe_Menge									= 0;
			BatchAlt										= 0;

			Verpackungsmenge						= 1;
      // The packaging unit comes from the defaults for the quantity unit, whereas Copy leaves it
      // null.
      VerpackungsmengeEinheit			= Standardwerte[KonstanteKennung.Mengeneinheit];
		}

		public override void Delete()
		{
			// Deleting only sets the Gelöscht flag and saves, so the row stays in the database; an
			// empty object is left untouched.
			if (Empty) return;

			ArtikelItem		artikel		= (ArtikelItem)_DALItem;
			artikel.Gelöscht	= true;

			Update();
		}

		public void Refresh(FetchDirection Direction)
		{
			ArtikelItem		artikel		= (ArtikelItem)_DALItem;
			// Without a loaded article the number is an empty string, which the overload below
			// ignores for FetchDirection.Actual.
			string				An				= (artikel  == null) ? "" : artikel.ArtikelnummerDB;

			Refresh(An, Direction);
		}

		public void Refresh(String ArtikelNummer, FetchDirection Direction)
		{
			// An empty number with FetchDirection.Actual returns before Clear and keeps the
			// current content; any other direction still fetches with the empty number.
			if (ArtikelNummer == "" && Direction == FetchDirection.Actual) return;

			Clear();

			DBAL.ArtikelDataAdapter		da		= (DBAL.ArtikelDataAdapter)this.da;
			da.SetupFetch(ArtikelNummer, Direction,	FirmenStammdaten.Konfigurationen.LagerabbuchungBeiLSDruck.Value);

			// When Fill returns false the object stays in its cleared state and SetupArtikel is
			// skipped.
			if (!Fill()) return;
			SetupArtikel();
		}

    public void RefreshArtikelcode(String Artikelcode, FetchDirection Direction)
    {
      if (Artikelcode == "" && Direction == FetchDirection.Actual) return;

      Clear();

      DBAL.ArtikelDataAdapter da = (DBAL.ArtikelDataAdapter)this.da;
      da.SetupFetchArtikelcode(Artikelcode, Direction, FirmenStammdaten.Konfigurationen.LagerabbuchungBeiLSDruck.Value);

      if (!Fill()) return;
      SetupArtikel();
    }

    public void RefreshArtikelEAN(String ean)
    {
      // Unlike Refresh, this clears before checking the input, so an empty EAN leaves the object
      // without an article.
      Clear();

      if (ean == "")
        return;

      DBAL.ArtikelDataAdapter da = (DBAL.ArtikelDataAdapter)this.da;
      da.SetupFetchArtikelEAN(ean, FirmenStammdaten.Konfigurationen.LagerabbuchungBeiLSDruck.Value);

      if (!Fill()) return;
      SetupArtikel();
    }

		public void Refresh(ArtikelItemView Artikel)
		{
			Clear();

			DBAL.ArtikelDataAdapter		da		= (DBAL.ArtikelDataAdapter)this.da;
			// Fetches by the view's ID rather than by number; the LagerabbuchungBeiLSDruck setting
			// is passed to every fetch as well.
			da.SetupFetch(Artikel.ID, FirmenStammdaten.Konfigurationen.LagerabbuchungBeiLSDruck.Value);

			if (!Fill()) return;
			SetupArtikel();
		}

		public void RefreshEinkauf(ArtikelItemView Artikel, KontaktItemView Lieferant, KonstanteItemView Preisliste, DateTime Datum)
		{
			Clear();

			DBAL.ArtikelDataAdapter		da	= (DBAL.ArtikelDataAdapter)this.da;
			// A missing supplier or price list is passed as Guid.Empty.
			da.SetupFetchEinkauf(Artikel.ID, (Lieferant == null) ? Guid.Empty : Lieferant.ID, (Preisliste == null) ? Guid.Empty : Preisliste.ID, Datum, FirmenStammdaten.Konfigurationen.LagerabbuchungBeiLSDruck.Value);
			
			if (!Fill()) return;
			SetupArtikel();

			System.Data.DataTable tabEinkaufskondition	= ds.Tables["Einkaufskondition"];
			// Only the first returned condition row is used, and the item is built with
			// KontaktItemView.KeineAdresse instead of the supplier view.
			if (tabEinkaufskondition != null && tabEinkaufskondition.Rows.Count != 0)
				AktuelleEinkaufskondition				= new EinkaufskonditionItem(tabEinkaufskondition.Rows[0], KontaktItemView.KeineAdresse, new ArtikelItemView((ArtikelItem)_DALItem), FirmenStammdaten.Konstanten);

			System.Data.DataTable tabEinkaufspreis	= ds.Tables["Einkaufspreis"];
			if (tabEinkaufspreis != null && tabEinkaufspreis.Rows.Count != 0)
				AktuellerEinkaufspreis			= new EinkaufspreisItem(tabEinkaufspreis.Rows[0], (ArtikelItem)_DALItem, KontaktItemView.KeineAdresse, FirmenStammdaten.Konstanten);
		}

		public void RefreshVerkauf(ArtikelItemView Artikel, KontaktItemView Kunde, KontaktItemView Vertreter, KonstanteItemView Preisliste, DateTime Datum)
		{
			// Null customer, representative or price list become Guid.Empty before delegating to
			// the Guid overload.
			RefreshVerkauf(Artikel.ID, (Kunde == null) ? Guid.Empty : Kunde.ID, (Vertreter == null) ? Guid.Empty : Vertreter.ID, (Preisliste == null) ? Guid.Empty : Preisliste.ID, Datum);
		}

		public void RefreshVerkauf(Guid ArtikelID, Guid KundeID, Guid VertreterID, Guid PreislisteID, DateTime Datum)
		{
			Clear();

			DBAL.ArtikelDataAdapter		da	= (DBAL.ArtikelDataAdapter)this.da;
			da.SetupFetchVerkauf(ArtikelID, KundeID, VertreterID, PreislisteID, Datum, FirmenStammdaten.Konfigurationen.LagerabbuchungBeiLSDruck.Value);
			
			if (!Fill()) return;
			SetupArtikel();

			// Each of the three current values stays null when its table is missing or empty;
			// otherwise the first row is taken.
			System.Data.DataTable tabVerkaufskondition	= ds.Tables["Verkaufskondition"];
			if (tabVerkaufskondition != null && tabVerkaufskondition.Rows.Count != 0)
				AktuelleVerkaufskondition				= new VerkaufskonditionItem(tabVerkaufskondition.Rows[0], KontaktItemView.KeineAdresse, new ArtikelItemView((ArtikelItem)_DALItem), FirmenStammdaten.Konstanten);

			System.Data.DataTable tabVertreterprovision	= ds.Tables["Vertreterprovision"];
			if (tabVertreterprovision != null && tabVertreterprovision.Rows.Count != 0)
				AktuelleVertreterprovision				= new VertreterprovisionItem(tabVertreterprovision.Rows[0], KontaktItemView.KeineAdresse, KontaktItemView.KeineAdresse, new ArtikelItemView((ArtikelItem)_DALItem), FirmenStammdaten.Konstanten);

			System.Data.DataTable tabPreisliste	= ds.Tables["Preisliste"];
			if (tabPreisliste != null && tabPreisliste.Rows.Count != 0)
				AktuellePreisliste				= new PreislisteItem(tabPreisliste.Rows[0], (ArtikelItem)_DALItem, FirmenStammdaten.Konstanten);
		}
		
		/// <summary>
		/// Requires a successful Fill: it reads DefaultTable.Rows[0] and row 0 of the Mengen table,
		/// and each named child table must exist in ds.
		/// </summary>
		private void SetupArtikel()
		{
			int		iRow;

			Attach(new ArtikelItem(DefaultTable.Rows[0], FirmenStammdaten.Textbausteine, FirmenStammdaten.Konstanten));
			ArtikelItem	artikel	= (ArtikelItem)_DALItem;

			Verpackungsmenge					= artikel.Verpackungsmenge;
			VerpackungsmengeEinheit		= artikel.VerpackungsmengeEinheit;
			
			System.Data.DataTable astT	= ds.Tables["Artikelstaffelpreise"];
			// Exactly one stored row is reused; with none, or with more than one, a new detached
			// row is created instead.
			if (astT.Rows.Count == 1)
			{
				Artikelstaffelpreise	= new ArtikelstaffelpreiseItem(astT.Rows[0], artikel);
			}
			else
			{
				Artikelstaffelpreise	= new ArtikelstaffelpreiseItem(astT.NewRow(), artikel);
			}

			System.Data.DataTable aT	= ds.Tables["Artikelzusatzdaten"];
			if (aT.Rows.Count == 1)
			{
				Artikelzusatzdaten	= new ArtikelzusatzdatenItem(aT.Rows[0], artikel, FirmenStammdaten);
			}
			else
			{
				Artikelzusatzdaten	= new ArtikelzusatzdatenItem(aT.NewRow(), artikel, FirmenStammdaten);
			}

			System.Data.DataTable		abt	= ds.Tables["Artikelbatchnummer"];
			Artikelbatchnummern				= new ArtikelBatchnummerViewList(abt);
			
			Einkaufspreise					= new EinkaufspreiseList();

			System.Data.DataTable		ept	= ds.Tables["Einkaufspreise"];
			System.Data.DataTable		lT	= ds.Tables["Lieferanten"];

			// Purchase prices and suppliers are paired by row index, so the Lieferanten table must
			// hold at least as many rows as Einkaufspreise, in the same order.
			for (iRow = 0; iRow < ept.Rows.Count; iRow++)
			{
				KontaktItemView		lieferant	= new KontaktItemView(lT.Rows[iRow]);
				EinkaufspreisItem	eP			= new EinkaufspreisItem(ept.Rows[iRow], artikel, lieferant, FirmenStammdaten.Konstanten);
				eP.ParentDALStateItem		= this;
				Einkaufspreise.Add(eP);
			}

			Preislisten						= new PreislisteList();
			System.Data.DataTable		plt	= ds.Tables["Preislisten"];

			for (iRow = 0; iRow < plt.Rows.Count; iRow++)
			{
				PreislisteItem	pL	= new PreislisteItem(plt.Rows[iRow], artikel, FirmenStammdaten.Konstanten);
				pL.ParentDALStateItem	= this;
				Preislisten.Add(pL);
			}

			FremdSprachen					= new FremdSpracheList();
			System.Data.DataTable	fst		= ds.Tables["FremdSprachen"];

			for (iRow = 0; iRow < fst.Rows.Count; iRow++)
			{
				FremdSpracheItem	fS	= new FremdSpracheItem(fst.Rows[iRow], artikel, FirmenStammdaten.Konstanten);
				fS.ParentDALStateItem	= this;
				FremdSprachen.Add(fS);
			}

			// Each cast needs a non-null double in the Mengen column; a DBNull or another numeric
			// type throws an InvalidCastException.
			Bestand				= (double)ds.Tables["Mengen"].Rows[0]["Bestand"];
			Rückstand_Menge		= (double)ds.Tables["Mengen"].Rows[0]["Rückstandsmenge_Menge"];
			InBe_Menge			= (double)ds.Tables["Mengen"].Rows[0]["InBest_Menge"];
			Gelieferte_Menge	= (double)ds.Tables["Mengen"].Rows[0]["Gelieferte_Menge"];
			Bestellte_Menge		= (double)ds.Tables["Mengen"].Rows[0]["Bestellmenge"];
			BatchAlt			= artikel.Batchnummer;
		}

		public override void Update()
		{
			// The article row is saved first, then each child table in turn through its own
			// adapter.
			base.Update();

			// Detached rows from New, Copy or SetupArtikel are added to their table only if
			// modified, so untouched default rows are not inserted.
			Artikelstaffelpreise.AddToTableIfModifiedAndDetached(ds.Tables["Artikelstaffelpreise"]);
			base.Update(new DBAL.ArtikelstaffelpreiseDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen));

			Artikelzusatzdaten.AddToTableIfModifiedAndDetached(ds.Tables["Artikelzusatzdaten"]);
			base.Update(new DBAL.ArtikelzusatzdatenDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen));

			base.Update(new DBAL.EinkaufspreisDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen));
			base.Update(new DBAL.PreislisteDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen));
			base.Update(new DBAL.FremdSprachenDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen));

			ArtikelItem	artikel	= (ArtikelItem)_DALItem;

			// A changed batch number writes one history row with the current number, article
			// number, match code, description and today's date.
			if (BatchAlt != artikel.Batchnummer)
			{
				global::DBAL.SQL.Client.SqlCommand	insCmd	= new global::DBAL.SQL.Client.SqlCommand();

				insCmd.Connection	= FirmenStammdaten.Database.ServerConnection;
				// The insert runs only if the batch-number table exists; ReplaceTablenames
				// resolves the $ARTIKELBATCHNUMMER$ placeholder to the real table name.
				insCmd.CommandText  = "if exists (select * from dbo.sysobjects where id = object_id(N'[$ARTIKELBATCHNUMMER$]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) begin " +
                                      "INSERT INTO $ARTIKELBATCHNUMMER$(ID, ArtikelID, Batchnummer, Artikelnummer, MatchCode, Bezeichnung, ErstelltAm) " +
				                      "VALUES (@ID, @ArtikelID, @Batchnummer, @Artikelnummer, @MatchCode, @Bezeichnung, @ErstelltAm); " +
                                      "END";

                insCmd.CommandText	= FirmenStammdaten.Tabellennamen.ReplaceTablenames(insCmd.CommandText);

				insCmd.Parameters.Clear();
				Guid	id		= Guid.NewGuid();
				insCmd.Parameters.Add(new global::DBAL.SQL.Client.SqlParameter("@ID",				id));
				insCmd.Parameters.Add(new global::DBAL.SQL.Client.SqlParameter("@ArtikelID",		artikel.ID));
				insCmd.Parameters.Add(new global::DBAL.SQL.Client.SqlParameter("@Batchnummer",		artikel.Batchnummer));
				insCmd.Parameters.Add(new global::DBAL.SQL.Client.SqlParameter("@Artikelnummer",	artikel.ArtikelnummerDB));
				insCmd.Parameters.Add(new global::DBAL.SQL.Client.SqlParameter("@MatchCode",		artikel.MatchCode));
				insCmd.Parameters.Add(new global::DBAL.SQL.Client.SqlParameter("@Bezeichnung",		artikel.Bezeichnung));
				insCmd.Parameters.Add(new global::DBAL.SQL.Client.SqlParameter("@ErstelltAm",		DateTime.Today));
				insCmd.ExecuteNonQuery();
			}
		}
	
		/// <summary>
		/// Returns the loaded purchase price whose supplier ID matches; otherwise a new detached
		/// item in the default currency, which is not added to Einkaufspreise.
		/// </summary>
		public EinkaufspreisItem	Einkaufspreis(KontaktItemView Lieferant)
		{
			foreach (EinkaufspreisItem e in Einkaufspreise)
				if (e.Lieferant.ID == Lieferant.ID)
					return e;

			// The cast of this to ArtikelItem goes through the implicit operator below and yields
			// the wrapped article.
			EinkaufspreisItem	eP	= new EinkaufspreisItem(ds.Tables["Einkaufspreise"].NewRow(), (ArtikelItem)this, Lieferant, FirmenStammdaten.Standardwerte[KonstanteKennung.Währung]);
			eP.ParentDALStateItem	= this;
			return eP;
		}

		public PreislisteItem Preisliste(KonstanteItemView Preisliste)
		{
			return this.Preisliste(Preisliste, true);
		}
		/// <summary>
		/// A null argument returns null; a price list not yet loaded yields a new detached item
		/// only when NeuenSatzAnlegen is true, and that item is not added to Preislisten.
		/// </summary>
		public PreislisteItem Preisliste(KonstanteItemView Preisliste, Boolean NeuenSatzAnlegen)
		{
			if (Preisliste == null)
				return null;

			foreach (PreislisteItem p in Preislisten)
				if (p.Preisliste.ID == Preisliste.ID)
					return p;
			PreislisteItem	pL	= null;
			if (NeuenSatzAnlegen)
			{
				pL	= new PreislisteItem(ds.Tables["Preislisten"].NewRow(), (ArtikelItem)this, Preisliste);
				pL.ParentDALStateItem	= this;
				return pL;
			}
			else
			{
				return null;
			}
		}

		public FremdSpracheItem FremdSprache(KonstanteItemView FremdSprache)
		{
			if (FremdSprache == null)
				return null;

			foreach (FremdSpracheItem f in FremdSprachen)
				if (f.Sprache.ID == FremdSprache.ID)
					return f;

			// A language not yet loaded yields a new detached item that is not added to
			// FremdSprachen.
			FremdSpracheItem	fS	= new FremdSpracheItem(ds.Tables["FremdSprachen"].NewRow(), (ArtikelItem)this, FremdSprache);
			fS.ParentDALStateItem	= this;
			return fS;
		}

		/// <summary>
		/// An empty object counts as Deleted and an unchanged article row as Unchanged; only when
		/// the base reports a change are the children checked, and any child that exists and is not
		/// Deleted makes the result Changed.
		/// </summary>
		public override DALItemState ItemState
		{
			get
			{
				if (Empty)
					return DALItemState.Deleted;

				if (base.ItemState == DALItemState.Unchanged)
					return DALItemState.Unchanged;

				if (Artikelstaffelpreise != null && Artikelstaffelpreise.ItemState != DALItemState.Deleted)
					return DALItemState.Changed;

				if (Artikelzusatzdaten != null && Artikelzusatzdaten.ItemState != DALItemState.Deleted)
					return DALItemState.Changed;

				if (Einkaufspreise != null && Einkaufspreise.ItemState != DALItemState.Deleted)
					return DALItemState.Changed;

				if (Preislisten != null && Preislisten.ItemState != DALItemState.Deleted)
					return DALItemState.Changed;

				if (FremdSprachen != null && FremdSprachen.ItemState != DALItemState.Deleted)
					return DALItemState.Changed;

				return base.ItemState;
			}
		}
		
		/// <summary>
		/// Null-safe conversion to the wrapped ArtikelItem.
		/// </summary>
		public static implicit operator ArtikelItem(Artikel obj)
		{
			return (obj == null) ? null : (ArtikelItem)obj._DALItem;
		}

		/// <summary>
		/// True whenever ds holds a Verkaufskondition table, whether or not that table has rows.
		/// </summary>
		public bool Verkauf
		{
			get
			{
				return (ds.Tables["Verkaufskondition"] != null);
			}
		}
	}
}
