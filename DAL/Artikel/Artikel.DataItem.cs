/*
 * Wraps price-list, purchase-price and foreign-language rows of an article as typed items whose
 * properties read and write named columns through the base indexer. Each type has two
 * constructors. The first takes a row already held in a table and resolves its Guid key columns to
 * shared constant views from Konstanten. The second takes a new detached row and fills it with
 * defaults, taken from the owning ArtikelItem or from the arguments. Both constructors link the
 * item to its article through ParentDALStateItem, store an ArtikelItemView snapshot of that
 * article, and finish with AcceptChanges.
 */
using System;
using System.Data;
using System.Diagnostics;

using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Artikel
{
	public class PreislisteItem : DALItemRow
	{
		public PreislisteItem( DataRow drPreisliste, ArtikelItem Artikel, DAL.Stammdaten.Konstanten Konstanten )
			: base( drPreisliste )
		{
			// Together these asserts leave only Unchanged or Modified rows for this constructor;
			// new rows use the detached constructor instead.
			Debug.Assert( drPreisliste.RowState != DataRowState.Detached );
			Debug.Assert( drPreisliste.RowState != DataRowState.Added );
			Debug.Assert( drPreisliste.RowState != DataRowState.Deleted );

			//Parend DataRow
			ParentDALStateItem = Artikel;

			//Artikel, Preisliste
			this.Artikel = new ArtikelItemView( Artikel );
			// At this point the column still holds the Guid key. The key is looked up in
			// Konstanten, and the resolved view is written back through the setter, which is what
			// the getter later casts to. Reading Preisliste before this line would fail that cast.
			Preisliste = Konstanten.Preisliste[(Guid)base["Preisliste"]];
			VerrechnungsmengeEinheit = Konstanten.Mengeneinheit[(Guid)base["VerrechnungsmengeEinheit"]];

			// This runs after every assignment above, so the resolved references belong to the
			// item's accepted starting state.
			base.AcceptChanges();
		}

		//Detached DataItem
		public PreislisteItem( DataRow drPreisliste, ArtikelItem Artikel, DAL.Konstante.KonstanteItemView Preisliste )
			: base( drPreisliste )
		{
			//ATTENTION: This item MUST be detached
			Debug.Assert( drPreisliste.RowState == DataRowState.Detached );

			//Parend DataRow
			ParentDALStateItem = Artikel;

			//Artikel, Preisliste
			this.Artikel = new ArtikelItemView( Artikel );
			// A detached row has no stored key to resolve, so the caller passes the price list in
			// directly.
			this.Preisliste = Preisliste;

			// Initialwerte für den Preislisteposten
			VerrechnungsmengeEinheit = Artikel.VerrechnungsmengeEinheit;
			// Today is midnight of the current date, so validity starts at the beginning of the
			// day.
			GültikkeitAb = DateTime.Today;
			Verrechnungsmenge = Artikel.Verrechnungsmenge;
			Verkaufspreis = 0;

			base.AcceptChanges();
		}

		
		public ArtikelItemView Artikel
		{
			// Holds an ArtikelItemView whose readonly fields were copied from the ArtikelItem when
			// it was built, so later edits to the article do not show up here.
			get{return (ArtikelItemView)base["ArtikelID"];}
			set{base["ArtikelID"] = value;}
		}

		public DAL.Konstante.KonstanteItemView	Preisliste
		{
			get{return (DAL.Konstante.KonstanteItemView)base["Preisliste"];}
			set{base["Preisliste"] = value;}
		}

		public DAL.Konstante.KonstanteItemView	VerrechnungsmengeEinheit
		{
			get{return (DAL.Konstante.KonstanteItemView)base["VerrechnungsmengeEinheit"];}
			set{base["VerrechnungsmengeEinheit"] = value;}
		}

		public DateTime GültikkeitAb
		{
			get{return (DateTime)base["GültikkeitAb"];}
			set{base["GültikkeitAb"] = value;}
		}

		public double Verrechnungsmenge
		{
			get{return (double)base["Verrechnungsmenge"];}
			set{base["Verrechnungsmenge"] = value;}
		}

		public double Verkaufspreis
		{
			get{return (double)base["Verkaufspreis"];}
			set{base["Verkaufspreis"] = value;}
		}
	}

	public class EinkaufspreisItem : DALItemRow
	{
		public EinkaufspreisItem( DataRow drEinkaufspreis, ArtikelItem Artikel, DAL.Kontakt.KontaktItemView Lieferant, DAL.Stammdaten.Konstanten Konstanten )
			: base( drEinkaufspreis )
		{
			Debug.Assert( drEinkaufspreis.RowState != DataRowState.Detached );
			Debug.Assert( drEinkaufspreis.RowState != DataRowState.Added );
			Debug.Assert( drEinkaufspreis.RowState != DataRowState.Deleted );

			//Parend DataRow
			ParentDALStateItem = Artikel;

			//Artikel, Waehrung
			this.Artikel = new ArtikelItemView( Artikel );
			// The supplier arrives already resolved; only Währung and the unit are looked up in
			// Konstanten.
			this.Lieferant = Lieferant;
			Währung = Konstanten.Währung[(Guid)base["Währung"]];
			VerrechnungsmengeEinheit = Konstanten.Mengeneinheit[(Guid)base["VerrechnungsmengeEinheit"]];

			base.AcceptChanges();
		}

        //Detached DataItem
        public EinkaufspreisItem(DataRow drEinkaufspreis, ArtikelItem Artikel, DAL.Kontakt.KontaktItemView Lieferant, DAL.Konstante.KonstanteItemView Währung)
            : base(drEinkaufspreis)
		{
			//ATTENTION: This item MUST be detached
			Debug.Assert( drEinkaufspreis.RowState == DataRowState.Detached );

			//Parend DataRow
			ParentDALStateItem = Artikel;

			//Artikel, Waehrung
			this.Artikel = new ArtikelItemView( Artikel );
			this.Lieferant = Lieferant;

			// Initialwerte für den Einkaufspreisposten
			Lieferant_Matchcode = Artikel.MatchCode;
			Lieferant_Artikelnummer = Artikel.ArtikelnummerView;
			Lieferant_Bezeichnung = Artikel.Bezeichnung;
			Lieferant_Bemerkung = "";
			Produzent = "";
			Einkaufspreis = 0;
			this.Währung = Währung;
			Menge = 1;
			VerrechnungsmengeEinheit = Artikel.VerpackungsmengeEinheit;
			// Both quantities go through setters that store 0 as 1. An article with
			// Verpackungsmenge 0 therefore yields a Verrechnungsmenge of 1.
			Verrechnungsmenge = Artikel.Verpackungsmenge;
			Einkaufsfaktor = 1;
			Verkaufsfaktor = 1;
			Einkaufspreisteile = 0;
			Einstandspreisteile = 0;
			// Now keeps the time of day, unlike the Today used for GültikkeitAb in PreislisteItem.
			Datum = DateTime.Now;
			EAN_Nummer = "";
			
			base.AcceptChanges();
		}
		
		
		public ArtikelItemView Artikel
		{
			get{return (ArtikelItemView)base["ArtikelID"];}
			set{base["ArtikelID"] = value;}
		}

		public DAL.Kontakt.KontaktItemView Lieferant
		{
			get{ return (DAL.Kontakt.KontaktItemView)base["Lieferant"];}
			set{ base["Lieferant"] = value;}
		}

		public string Lieferant_Artikelnummer
		{
			get{ return (string)base["Lieferant_Artikelnummer"];}
			set{ base["Lieferant_Artikelnummer"] = value;}
		}

		public string Lieferant_Matchcode
		{
			get{ return (string)base["Lieferant_Matchcode"];}
			set{ base["Lieferant_Matchcode"] = value;}
		}

		public string Lieferant_Bezeichnung
		{
			get{ return (string)base["Lieferant_Bezeichnung"];}
			set{ base["Lieferant_Bezeichnung"] = value;}
		}

		public string Lieferant_Bemerkung
		{
			get{ return (string)base["Lieferant_Bemerkung"];}
			set{ base["Lieferant_Bemerkung"] = value;}
		}

		public string Produzent
		{
			get{ return (string)base["Produzent"];}
			set{ base["Produzent"] = value;}
		}

		public double Einkaufspreis
		{
			get{return (double)base["Einkaufspreis"];}
			set{base["Einkaufspreis"] = value;}
		}

		public DAL.Konstante.KonstanteItemView	Währung
		{
			get{ return (DAL.Konstante.KonstanteItemView)base["Währung"];}
			set{base["Währung"] = value;}
		}

		/// <summary>
		/// Reads and writes the column named Verrechnungsmenge, while the Verrechnungsmenge
		/// property below uses the column VerrechnungsAMenge. A zero is stored as 1, so Menge = 0
		/// stores 1; negative values pass through unchanged.
		/// </summary>
		public double Menge
		{
			get{return (double)base["Verrechnungsmenge"];}
			set
			{
				if(value == 0)
					value = 1;
				base["Verrechnungsmenge"] = value;
			}
		}

		public DAL.Konstante.KonstanteItemView	VerrechnungsmengeEinheit
		{
			get{ return (DAL.Konstante.KonstanteItemView)base["VerrechnungsmengeEinheit"];}
			set{base["VerrechnungsmengeEinheit"] = value;}
		}

		/// <summary>
		/// Backed by VerrechnungsAMenge with the same zero-to-one rule: assigning 0 stores 1, and
		/// assigning 2.5 stores 2.5.
		/// </summary>
		public double Verrechnungsmenge
		{
			get{return (double)base["VerrechnungsAMenge"];}
			set
			{
				if(value == 0)
					value = 1;
				base["VerrechnungsAMenge"] = value;
			}
		}

		public double Einkaufsfaktor
		{
			get{return (double)base["Einkaufsfaktor"];}
			set{base["Einkaufsfaktor"] = value;}
		}

		/// <summary>
		/// Computed on each read and never stored. For example, Einkaufspreis 12.50 with
		/// Einkaufsfaktor 1.2 gives 15.0. There is no setter, so changing it means changing the
		/// price or the factor.
		/// </summary>
		public double Einstandspreis
		{
			get{return Einkaufsfaktor * Einkaufspreis;}
		}

		public double Verkaufsfaktor
		{
			get{return (double)base["Verkaufsfaktor"];}
			set{base["Verkaufsfaktor"] = value;}
		}

		public double Einkaufspreisteile
		{
			get{return (double)base["Einkaufspreisteile"];}
			set{base["Einkaufspreisteile"] = value;}
		}

		public double Einstandspreisteile
		{
			get{return (double)base["Einstandspreisteile"];}
			set{base["Einstandspreisteile"] = value;}
		}

		public DateTime Datum
		{
			get{return (DateTime)base["Datum"];}
			set{base["Datum"] = value;}
		}

		public string EAN_Nummer
		{
			get{ return (string)base["EAN_Nummer"];}
			set{ base["EAN_Nummer"] = value;}
		}
	}

	public class FremdSpracheItem : DALItemRow
	{
		public FremdSpracheItem( DataRow drFremdSprache, ArtikelItem Artikel, DAL.Stammdaten.Konstanten Konstanten )
			: base( drFremdSprache )
		{
			Debug.Assert( drFremdSprache.RowState != DataRowState.Detached );
			Debug.Assert( drFremdSprache.RowState != DataRowState.Added );
			Debug.Assert( drFremdSprache.RowState != DataRowState.Deleted );

			//Parend DataRow
			ParentDALStateItem = Artikel;

			//Artikel, Sprache
			this.Artikel = new ArtikelItemView( Artikel );
			// Resolved from its stored Guid key in the same way as Preisliste in PreislisteItem.
			Sprache = Konstanten.Sprache[(Guid)base["Sprache"]];

			base.AcceptChanges();
		}

		//Detached DataItem
		public FremdSpracheItem( DataRow drFremdSprache, ArtikelItem Artikel, DAL.Konstante.KonstanteItemView Sprache )
			: base( drFremdSprache )
		{
			//ATTENTION: This item MUST be detached
			Debug.Assert( drFremdSprache.RowState == DataRowState.Detached );

			//Parend DataRow
			ParentDALStateItem = Artikel;

			//Artikel, Sprache
			this.Artikel = new ArtikelItemView( Artikel );
			this.Sprache = Sprache;

			// Initialwerte für den Fremdsprachenposten
			Bezeichnung = "";
			// Unlike the other items, the unit columns here are plain strings rather than constant
			// views, so they start empty.
			VerrechnungsmengeEinheit = "";
			VerpackungsmengeEinheit = "";

			base.AcceptChanges();
		}		
		
		public ArtikelItemView Artikel
		{
			get{return (ArtikelItemView)base["ArtikelID"];}
			set{base["ArtikelID"] = value;}
		}

		public DAL.Konstante.KonstanteItemView	Sprache
		{
			get{return (DAL.Konstante.KonstanteItemView)base["Sprache"];}
			set{base["Sprache"] = value;}
		}

		public string VerrechnungsmengeEinheit
		{
			get{return (string)base["VerrechnungsmengeEinheit"];}
			set{base["VerrechnungsmengeEinheit"] = value;}
		}

		public string VerpackungsmengeEinheit
		{
			get{return (string)base["VerpackungsmengeEinheit"];}
			set{base["VerpackungsmengeEinheit"] = value;}
		}

		public string Bezeichnung
		{
			get{return (string)base["Bezeichnung"];}
			set{base["Bezeichnung"] = value;}
		}
	}
}
