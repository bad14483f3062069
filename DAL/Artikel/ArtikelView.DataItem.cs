/*
 * Provides read-only article views, a batch-number item with its view, and typed lists over them.
 * ArtikelItemView and ArtikelBatchnummerItemView copy values into readonly fields once, either
 * from a DataRow or from the editable item. Each also offers two sentinel instances with an empty
 * ID, whose Bezeichnung is KEIN or ALLE. The view lists convert a search value into the stored
 * column format before delegating to the base IndexOf, and their Guid indexers fall back to the
 * KEIN sentinel. The array lists at the end add typed Add and Delete overloads for the items in
 * Artikel.DataItem.cs.
 */
using System;
using System.Data;

using DAL.Common;
using DAL.Common.DBAL;
using DAL.Artikel.DBAL;

namespace DAL.Artikel
{
	public class ArtikelItemView : DALItemView
	{
        /// <summary>
        /// Artikelnummer, MatchCode, Bezeichnung, Verkaufspreis, Warengruppe and ArtikelCode are
        /// cast directly, so a DBNull in any of them fails its cast. Aktiv and Bestand are
        /// optional.
        /// </summary>
        public ArtikelItemView(DataRow drArtikel) : base(drArtikel) 
		{
			//convert Artikelnummer
			ArtikelnummerDB = (string)drArtikel["Artikelnummer"];
			// Both the stored form and the display form are kept, since IndexOf searches the
			// stored form.
			ArtikelnummerView = ArtikelnummerConverter.ToView(ArtikelnummerDB);

			MatchCode = (string)drArtikel["MatchCode"];
			Bezeichnung = (string)drArtikel["Bezeichnung"];
			Verkaufspreis = (double)drArtikel["Verkaufspreis"];
			Warengruppe = ((string)drArtikel["Warengruppe"]);
			ArtikelCode = ((string)drArtikel["ArtikelCode"]);

			// und Artikelcode zerlegen
			string ArtikelCodeString = ArtikelCode.PadLeft( 20 );
			ArtikelCodeNummer = ArtikelCodeString.Substring( 0, 10 );
			ArtikelCodeNummer = ArtikelCodeNummer.TrimStart();

			ArtikelCodeSize = ArtikelCodeString.Substring( 10, 5 );
			ArtikelCodeSize = ArtikelCodeSize.TrimStart();

			ArtikelCodeColorit = ArtikelCodeString.Substring( 15, 5 );
			ArtikelCodeColorit = ArtikelCodeColorit.TrimStart();

			// Aktiv and Bestand are read only when the source table has those columns; otherwise
			// the article counts as active with a stock of 0.
			if( drArtikel.Table.Columns.IndexOf("Aktiv") > -1 )
				Aktiv = Convert.ToBoolean(drArtikel["Aktiv"]);
			else
				Aktiv = true;

			if( drArtikel.Table.Columns.IndexOf("Bestand") > -1 )
				Bestand = Convert.ToDouble(drArtikel["Bestand"]);
			else
				Bestand = 0;
        }

		/// <summary>
		/// Used only for the two sentinels below. It gives ID Guid.Empty, empty strings, and a
		/// Bezeichnung set to the label that ToString returns.
		/// </summary>
		private ArtikelItemView( string Bezeichnung )
			: base( Guid.Empty )
		{
			ArtikelnummerDB = "";
			ArtikelnummerView = "";
			this.Bezeichnung = Bezeichnung;

			Verkaufspreis = 0;

			MatchCode = "";
			Warengruppe = "";
			ArtikelCode = "";
			ArtikelCodeNummer="";
			ArtikelCodeSize="";
			ArtikelCodeColorit="";
			Aktiv = true;
			Bestand= 0;
		}

		/// <summary>
		/// The indexer of ArtikelViewList returns KeinArtikel for an unknown ID, so callers compare
		/// against this instance rather than against null.
		/// </summary>
		public static readonly ArtikelItemView KeinArtikel = new ArtikelItemView( "KEIN" );
		public static readonly ArtikelItemView AlleArtikel = new ArtikelItemView( "ALLE" );

		/// <summary>
		/// Builds a snapshot of an editable article. Warengruppe goes through ToString here, and
		/// Bestand is always 0 on this path.
		/// </summary>
		public ArtikelItemView(ArtikelItem ArtikelItem) : base( ArtikelItem.ID )
		{
			ArtikelnummerDB = ArtikelItem.ArtikelnummerDB;
			ArtikelnummerView = ArtikelItem.ArtikelnummerView;
			MatchCode = ArtikelItem.MatchCode;
			Bezeichnung = ArtikelItem.Bezeichnung;
			Verkaufspreis = ArtikelItem.Verkaufspreis;
			Warengruppe = ArtikelItem.Warengruppe.ToString();
			ArtikelCode = ArtikelItem.ArtikelCode;

			// und Artikelcode zerlegen
			string ArtikelCodeString = ArtikelCode.PadLeft( 20 );
			ArtikelCodeNummer = ArtikelCodeString.Substring( 0, 10 );
			ArtikelCodeNummer = ArtikelCodeNummer.TrimStart();
			ArtikelCodeSize = ArtikelCodeString.Substring( 10, 5 );
			ArtikelCodeSize = ArtikelCodeSize.TrimStart();
			ArtikelCodeColorit = ArtikelCodeString.Substring( 15, 5 );
			ArtikelCodeColorit = ArtikelCodeColorit.TrimStart();
			Aktiv = ArtikelItem.Aktiv;
			Bestand=0;
		}

		public readonly string ArtikelnummerDB;
		public readonly string ArtikelnummerView;
		
		public readonly string MatchCode;
		public readonly string Bezeichnung;
		public readonly double Verkaufspreis;
		public readonly string Warengruppe;
		public readonly string ArtikelCode;
		public readonly string ArtikelCodeNummer;
		public readonly string ArtikelCodeSize;
		public readonly string ArtikelCodeColorit;
		public readonly bool Aktiv;
		public readonly double Bestand;

		public override string ToString()
		{
			return Bezeichnung;
		}

	}

	public class ArtikelViewList : DALItemViewList
	{
		public ArtikelViewList( ArtikelViewDataAdapter da, bool NurArtikelMitEinzelstückverwaltung ) : 
			base( new DALItemViewReader( da ), typeof( ArtikelItemView ) )
		{
			// Without the flag, no filter is set and every row of the adapter is listed.
			if( NurArtikelMitEinzelstückverwaltung )
				DALItemViewReader.RowFilter = "EinzelstueckVerwaltung = 1";

			if( NurArtikelMitEinzelstückverwaltung )
				Description = "Artikel mit Einzelstückverwaltung";
			else
				Description = "Artikel";
		}

		public ArtikelViewList( ArtikelViewDataAdapter da, bool NurArtikelMitEinzelstückverwaltung, bool NurAktiveArtikel ) : 
			base( new DALItemViewReader( da ), typeof( ArtikelItemView ) )
		{
			if( NurArtikelMitEinzelstückverwaltung )
				DALItemViewReader.RowFilter = "EinzelstueckVerwaltung = 1";
			
			// When both flags are set, this replaces the filter above with the combined
			// expression; with only the first flag, the earlier filter stays. Description reflects
			// only the first flag.
			if( NurAktiveArtikel )
				DALItemViewReader.RowFilter = NurArtikelMitEinzelstückverwaltung ? "EinzelstueckVerwaltung = 1 AND Aktiv = 1" : "Aktiv = 1";

			if( NurArtikelMitEinzelstückverwaltung )
				Description = "Artikel mit Einzelstückverwaltung";
			else
				Description = "Artikel";
		}

		public ArtikelViewList(DataTable dt)
			: base ( dt, typeof(ArtikelItemView) )
		{}
		
		/// <summary>
		/// Column must be an ArtikelViewListSortColumns value; it is also the key into
		/// ArtikelViewDataAdapter.ColumnNames for the column name that is searched.
		/// </summary>
		public override int IndexOf( object Column, object Value, bool MatchExact )
		{
			// The typed article number is converted to its stored form before searching.
			if( (ArtikelViewListSortColumns)Column == ArtikelViewListSortColumns.ArtikelNummer ) 
				Value = ArtikelnummerConverter.ToDBValue( Value.ToString() );
			
			// Code parts are trimmed and left-padded to their widths within ArtikelCode (10, 5 and
			// 5). For example, "XL " becomes "   XL" for the size column.
			if( (ArtikelViewListSortColumns)Column == ArtikelViewListSortColumns.ArtikelCodeNummer ) 
				Value = Value.ToString().Trim().PadLeft( 10, ' ' );
			
			if( (ArtikelViewListSortColumns)Column == ArtikelViewListSortColumns.ArtikelCodeSize ) 
				Value = Value.ToString().Trim().PadLeft( 5, ' '  );
			
			if( (ArtikelViewListSortColumns)Column == ArtikelViewListSortColumns.ArtikelCodeColorit ) 
				Value = Value.ToString().Trim().PadLeft( 5, ' '  );
			
			// For an exact match, a value that IsUnique does not confirm for that column yields -1
			// without searching; otherwise the base search runs on the mapped column name.
			if( MatchExact && ! IsUnique( new string[]{ArtikelViewDataAdapter.ColumnNames[Column] as string}, new Object[]{ Value } ) )
					return -1;
			else 
				return base.IndexOf( ArtikelViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact );
		}

		/// <summary>
		/// Never returns null: an unknown ID yields the KeinArtikel sentinel.
		/// </summary>
		public ArtikelItemView this[Guid ID]
		{
			get
			{
				ArtikelItemView Artikel =  (ArtikelItemView)base[ID];  

				if(Artikel == null)
                    Artikel = ArtikelItemView.KeinArtikel;

				return Artikel;
			}
		}
	}
    
    public class ArtikelBatchnummerItem : DALItemRow
	{
		/// <summary>
		/// Serves both stored and detached rows. Defaults are written only for a detached row, and
		/// AcceptChanges runs in either case.
		/// </summary>
		public ArtikelBatchnummerItem( DataRow drArtikelBatchnummer, ArtikelItem Artikel )
			: base( drArtikelBatchnummer )
		{
			// parent Definieren
			ParentDALStateItem = Artikel;
			
			// Initialisieren
			if( drArtikelBatchnummer.RowState ==  DataRowState.Detached )
			{
				Batchnummer			= 0;
				ArtikelnummerDB		= "";
				ArtikelnummerView	= "";
				Bezeichnung			= "";
				ErstelltAm			= DateTime.Today;
				MatchCode			= "";
			}

			base.AcceptChanges();
		}

        public int Batchnummer
		{
			get{ return (int)base["Batchnummer"];}
			set{ base["Batchnummer"] = value;}
		}

		/// <summary>
		/// Backed by a column named ArtikelnummerDB, whereas the batch view reads the stored number
		/// from a column named Artikelnummer.
		/// </summary>
		public string ArtikelnummerDB
		{
			get{return (string)base["ArtikelnummerDB"];}
			set{base["ArtikelnummerDB"] = value;}
		}

		public string ArtikelnummerView
		{
			get{return (string)base["ArtikelnummerView"];}
			set{base["ArtikelnummerView"] = value;}
		}

		public string Bezeichnung
		{
			get{return (string)base["Bezeichnung"];}
			set{base["Bezeichnung"] = value;}
		}

        public string MatchCode
		{
			get{return (string)base["MatchCode"];}
			set{base["MatchCode"] = value;}
		}

		public DateTime ErstelltAm
		{
			get{return (DateTime)base["ErstelltAm"];}
			set{base["ErstelltAm"] = value;}
		}
	}
    
    public class ArtikelBatchnummerItemView : DALItemView
	{
		public ArtikelBatchnummerItemView( DataRow drArtikelBatchnummer ) 
            : base( drArtikelBatchnummer ) 
		{
            // All six columns are cast directly, so each must be present and non-null in the view
            // row.
            Batchnummer = (int)drArtikelBatchnummer["Batchnummer"];
			ArtikelnummerDB = (string)drArtikelBatchnummer["Artikelnummer"];
			ArtikelnummerView = ArtikelnummerConverter.ToView(ArtikelnummerDB);
			MatchCode = (string)drArtikelBatchnummer["MatchCode"];
			Bezeichnung = (string)drArtikelBatchnummer["Bezeichnung"];
			ErstelltAm = (DateTime)drArtikelBatchnummer["ErstelltAm"];
        }

		/// <summary>
		/// Sentinel constructor with ID Guid.Empty. Its ErstelltAm is the date the sentinel is
		/// created.
		/// </summary>
		private ArtikelBatchnummerItemView( string Bezeichnung )
			: base( Guid.Empty )
		{
			Batchnummer = 0;
			ArtikelnummerDB = "";
			ArtikelnummerView = "";
			this.Bezeichnung = Bezeichnung;
			ErstelltAm = DateTime.Today;
			MatchCode = "";
		}

		public static readonly ArtikelBatchnummerItemView KeinArtikel = new ArtikelBatchnummerItemView( "KEIN" );
		public static readonly ArtikelBatchnummerItemView AlleArtikel = new ArtikelBatchnummerItemView( "ALLE" );

		public ArtikelBatchnummerItemView(ArtikelBatchnummerItem ArtikelBatchnummerItem) 
            : base( ArtikelBatchnummerItem.ID )
		{
            Batchnummer = ArtikelBatchnummerItem.Batchnummer;
            ArtikelnummerDB = ArtikelBatchnummerItem.ArtikelnummerDB;
			ArtikelnummerView = ArtikelBatchnummerItem.ArtikelnummerView;
			MatchCode = ArtikelBatchnummerItem.MatchCode;
			Bezeichnung = ArtikelBatchnummerItem.Bezeichnung;
			ErstelltAm = ArtikelBatchnummerItem.ErstelltAm;
		}

        public readonly int Batchnummer;
		public readonly string ArtikelnummerDB;
		public readonly string ArtikelnummerView;
		
		public readonly string MatchCode;
		public readonly string Bezeichnung;
		public readonly DateTime ErstelltAm;

		public override string ToString()
		{
			return Bezeichnung;
		}
	}
    
    public class ArtikelBatchnummerViewList : DALItemViewList
	{
		public ArtikelBatchnummerViewList(DataTable dt)
			: base ( dt, typeof(ArtikelBatchnummerItemView) )
		{}
		
		public override int IndexOf( object Column, object Value, bool MatchExact )
		{
			// Only the article number needs conversion here; other columns are searched with the
			// value as given.
			if( (ArtikelBatchnummerViewListSortColumns)Column == ArtikelBatchnummerViewListSortColumns.ArtikelNummer ) 
				Value = ArtikelnummerConverter.ToDBValue( Value.ToString() );
			
			if( MatchExact && ! IsUnique( new string[]{ArtikelBatchnummerViewDataAdapter.ColumnNames[Column] as string}, new Object[]{ Value } ) )
					return -1;
			else 
				return base.IndexOf( ArtikelBatchnummerViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact );
		}

		/// <summary>
		/// Never returns null: an unknown ID yields the KeinArtikel sentinel of the batch view.
		/// </summary>
		public ArtikelBatchnummerItemView this[Guid ID]
		{
			get
			{
				ArtikelBatchnummerItemView Artikel =  (ArtikelBatchnummerItemView)base[ID];  

				if(Artikel == null)
                    Artikel = ArtikelBatchnummerItemView.KeinArtikel;

				return Artikel;
			}
		}
	}

	/// <summary>
	/// Typed overloads that forward to DALItemArrayList; PreislisteList and FremdSpracheList below
	/// follow the same pattern for their item types.
	/// </summary>
	public class EinkaufspreiseList : DALItemArrayList
	{
		public void Add( EinkaufspreisItem ei )
		{
			base.Add(ei);
		}

		public void Delete( EinkaufspreisItem ei )
		{
			base.Delete(ei);
		}
	}

	public class PreislisteList : DALItemArrayList
	{
		public void Add( PreislisteItem pl )
		{
			base.Add(pl);
		}

		public void Delete( PreislisteItem pl )
		{
			base.Delete(pl);
		}
	}

	public class FremdSpracheList : DALItemArrayList
	{
		public void Add( FremdSpracheItem fsi )
		{
			base.Add(fsi);
		}

		public void Delete( FremdSpracheItem fsi )
		{
			base.Delete(fsi);
		}
	}
}
