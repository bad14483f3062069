/*
 * Wraps one article row and exposes each column as a typed property that reads and writes through
 * the base indexer. Two constructors decide how the row is filled. One takes a row already loaded
 * from the database and replaces each stored key column with the matching constant or text-block
 * view from the lookup lists. The other fills a detached row with defaults from Standardwerte for
 * a new article. Both end with AcceptChanges, and from then on the key-typed columns hold view
 * objects rather than Guids, which is what their getters cast to.
 */
using System;
using System.Data;
using System.Diagnostics;
using DAL.Konstante;
using DAL.Stammdaten;
using DAL.Textbaustein;

namespace DAL.Artikel
{
	public class ArtikelItem : DAL.Common.DALItemRow
	{

		//Lädt aus einer Datenzeile
		public ArtikelItem(DataRow drArtikel, TextbausteinViewList Textbausteine, Konstanten Konstanten) : base (drArtikel)
		{
			// Only rows in the Unchanged or Modified state pass these checks; Debug.Assert runs in
			// debug builds only, so a release build accepts a row in any state.
			Debug.Assert(drArtikel.RowState != DataRowState.Detached);
			Debug.Assert(drArtikel.RowState != DataRowState.Added);
			Debug.Assert(drArtikel.RowState != DataRowState.Deleted);
			// Each column still holds a Guid here: the cast reads it, the lookup resolves it, and
			// the assignment puts the view object into the same column for the property getters to
			// cast back.
			Warengruppe = Konstanten.Warengruppen[(System.Guid)this["Warengruppe"]];
			Lager = Konstanten.Lagernummer[(System.Guid)this["Lager"]];
			VerpackungsmengeEinheit = Konstanten.Mengeneinheit[(System.Guid)this["VerpackungsmengeEinheit"]];
			VerrechnungsmengeEinheit = Konstanten.Mengeneinheit[(System.Guid)this["VerrechnungsmengeEinheit"]];
			Umsatzsteuerschlüssel = Konstanten.Umsatzsteuerschlüssel[(System.Guid)this["Umsatzsteuerschlüssel"]];
			Erlöskonto = Konstanten.Erlöskonto[(System.Guid)this["Erlöskonto"]];
			Etikettenformular = Konstanten.Etikettenformular[(System.Guid)this["Etikettenformular"]];
			Währung = Konstanten.Währung[(System.Guid)this["Währung"]];
			// The Wareneinkaufskonto property is stored in the column named
			// Wareneinkaufskontogruppe, so its key is read from that column.
			Wareneinkaufskonto = Konstanten.Wareneinkaufskonto[(System.Guid)this["Wareneinkaufskontogruppe"]];
			Preiscode = Konstanten.Preiscode[(System.Guid)this["Preiscode"]];
			Statistik = Konstanten.Statistik[(System.Guid)this["Statistik"]];
			// Text is resolved from the text-block list passed in, not from Konstanten.
			Text = Textbausteine[(System.Guid)this["Text"]];
			//Änderungsdatum aktualisieren
			AcceptChanges();
		}

		//Einen neuen Artikel anlegen
		public ArtikelItem(DataRow drArtikel, string Artikelnummer, Standardwerte Standardwerte) : base(drArtikel)
		{
			// A new article needs a row that is not yet part of a table; like the loading
			// constructor, this is only checked in debug builds.
			Debug.Assert(drArtikel.RowState == DataRowState.Detached);
			// The number arrives in view form and goes through the converter before it reaches the
			// Artikelnummer column.
			ArtikelnummerView = Artikelnummer;
			MatchCode = "";
			Teilenummer = "0";
			Siehenummer = "0";
			Bezeichnung = "";
			Kassabezeichnung = "";
			// Constant-typed fields take the default view configured for each constant kind; both
			// quantity units share the Mengeneinheit default.
			Warengruppe = Standardwerte [Konstante.KonstanteKennung.Warengruppen];
			Lager = Standardwerte[Konstante.KonstanteKennung.Lagernummer];
			Lagerplatz = "";
			Verpackungsmenge = 1;
			VerpackungsmengeEinheit = Standardwerte[Konstante.KonstanteKennung.Mengeneinheit];
			Nachkommastellen = 0;
			Rabatt = false;
			// Price and price date are written straight to their columns instead of through the
			// Verkaufspreis property, whose setter would first read the current price to compare
			// it; the date is set to today here explicitly.
			this["Verkaufspreis"] = 0;
			this["Verkaufspreisdatum"] = System.DateTime.Today;
			Verrechnungsmenge = 1;
			VerrechnungsmengeEinheit = Standardwerte[Konstante.KonstanteKennung.Mengeneinheit];
			Umsatzsteuerschlüssel = Standardwerte[Konstante.KonstanteKennung.Umsatzsteuerschlüssel];
			Erlöskonto = Standardwerte[Konstante.KonstanteKennung.Erlöskonto];
			Hersteller = false;
			Lagerartikel = true;
			Teillieferung = false;
			Rückstand = false;
			Seriennummer = false;
			Etikettendruck = false;
			Etikettenformular = Standardwerte[Konstante.KonstanteKennung.Etikettenformular];
			BN_Verkaufspreis = false;
			BN_Einkaufspreis = false;
			Einkaufspreis = 0;
			Einstandspreis = 0;
			Währung = Standardwerte[Konstante.KonstanteKennung.Währung];
			EK_Faktor = 1;
			Aktiv = true;
			Wareneinkaufskonto = Standardwerte[Konstante.KonstanteKennung.Wareneinkaufskonto];
			Garantierpreis = 0;
			Preiscode = Standardwerte[Konstante.KonstanteKennung.Preiscode];
			Batchnummer = 0;
			ESTVERW = false;
			CENR = false;
			Katalog = "";
			// Text gets the static KeinText entry instead of a lookup in this Standardwerte
			// instance.
			Text = DAL.Stammdaten.Standardwerte.KeinText;
			Bemerkung = "";
			WichtigeBemerkung = false;
			Gelöscht = false;
			Internetartikel = false;
			EinzelstückVerwaltung = false;
			Biersteuer = 0;
			ArtikelCode = "";
			ArtikelCodeNummer = "";
			ArtikelCodeSize = "";
			ArtikelCodeColorit = "";
			Statistik = Standardwerte[Konstante.KonstanteKennung.Statistik];
			Litermenge = 0;
			AcceptChanges();
		}

		/// <summary>
		/// Raw column value; ArtikelnummerView is the converted form of the same column.
		/// </summary>
		public string ArtikelnummerDB
		{
			get
			{
				return (string)this["Artikelnummer"];
			}
			set
			{
				this["Artikelnummer"] = value;
			}
		}

		/// <summary>
		/// Both directions pass through ArtikelnummerConverter, so a read returns the converted
		/// column value rather than the stored text.
		/// </summary>
		public string ArtikelnummerView
		{
			get
			{
				return ArtikelnummerConverter.ToView(ArtikelnummerDB);
			}
			set
			{
				ArtikelnummerDB = ArtikelnummerConverter.ToDBValue(value);
			}
		}

		public string MatchCode
		{
			set
			{
				this["MatchCode"] = value;
			}
			get
			{
				// Uses ToString() instead of the cast Teilenummer uses, so a stored value of
				// another type comes back as text instead of throwing.
				return this["MatchCode"].ToString();
			}
		}

		public string Teilenummer
		{
			set
			{
				this["Teilenummer"] = value;
			}
			get
			{
				// Plain string cast: the column must hold a string when read.
				return (string)this["Teilenummer"];
			}
		}

		public string Siehenummer
		{
			set
			{
				this["Siehenummer"] = value;
			}
			get
			{
				return (string)this["Siehenummer"];
			}
		}

		public string Bezeichnung
		{
			set
			{
				this["Bezeichnung"] = value;
			}
			get
			{
				return this["Bezeichnung"].ToString();
			}
		}

		public string Kassabezeichnung
		{
			set
			{
				this["Kassabezeichnung"] = value;
			}
			get
			{
				return this["Kassabezeichnung"].ToString();
			}
		}

		public KonstanteItemView Warengruppe
		{
			set
			{
				this["Warengruppe"] = value;
			}
			get
			{
				// The cast expects the view object the constructors put in place of the stored
				// key.
				return (KonstanteItemView)this["Warengruppe"];
			}
		}

		public KonstanteItemView Lager
		{
			set
			{
				this["Lager"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Lager"];
			}
		}

		public string Lagerplatz
		{
			set
			{
				this["Lagerplatz"] = value;
			}
			get
			{
				return this["Lagerplatz"].ToString();
			}
		}

		public double Verpackungsmenge
		{
			// After the 0-to-1 mapping below, this setter never stores 0: setting 0 stores 1,
			// while values such as 0.5 or negative ones pass unchanged.
			set
			{
				//Besondere Behandlung einer nicht eingetragenen Verpackungsmenge
				if (value == 0) value = 1;
				this["Verpackungsmenge"] = value;
			}
			get
			{
				return (double)this["Verpackungsmenge"];
			}
		}

		public KonstanteItemView VerpackungsmengeEinheit
		{
			set
			{
				this["VerpackungsmengeEinheit"] = value;
			}
			get
			{
				return (KonstanteItemView)this["VerpackungsmengeEinheit"];
			}
		}

		public int Nachkommastellen
		{
			set
			{
				this["Nachkommastellen"] = value;
			}
			get
			{
				return (int)this["Nachkommastellen"];
			}
		}

		public bool Rabatt
		{
			set
			{
				this["Rabatt"] = value;
			}
			get
			{
				return (bool)this["Rabatt"];
			}
		}

		public double Verkaufspreis
		{
			set
			{
				// SuspendEventStateChanged is true only while the date column is written and is
				// cleared before the price itself is stored. The date changes only when the new
				// price differs from the current one: setting 12.5 over 10 stamps today, setting
				// 10 over 10 keeps the earlier date.
				SuspendEventStateChanged = true;
				if (Verkaufspreis != value) this["Verkaufspreisdatum"] = System.DateTime.Today;
				SuspendEventStateChanged = false;
				this["Verkaufspreis"] = value;
			}
			get
			{
				return (double)this["Verkaufspreis"];
			}
		}

		/// <summary>
		/// No setter; within this class the date is written only by the Verkaufspreis setter and by
		/// the new-article constructor.
		/// </summary>
		public System.DateTime Verkaufspreisdatum
		{
			get
			{
				return (System.DateTime)this["Verkaufspreisdatum"];
			}
		}

		public double Verrechnungsmenge
		{
			set
			{
				this["Verrechnungsmenge"] = value;
			}
			get
			{
				return (double)this["Verrechnungsmenge"];
			}
		}

		public KonstanteItemView VerrechnungsmengeEinheit
		{
			set
			{
				this["VerrechnungsmengeEinheit"] = value;
			}
			get
			{
				return (KonstanteItemView)this["VerrechnungsmengeEinheit"];
			}
		}

		public KonstanteItemView Umsatzsteuerschlüssel
		{
			set
			{
				this["Umsatzsteuerschlüssel"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Umsatzsteuerschlüssel"];
			}
		}

		public KonstanteItemView Erlöskonto
		{
			set
			{
				this["Erlöskonto"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Erlöskonto"];
			}
		}

		public bool Hersteller
		{
			set
			{
				this["Hersteller"] = value;
			}
			get
			{
				return (bool)this["Hersteller"];
			}
		}

		public bool Lagerartikel
		{
			set
			{
				this["Lagerartikel"] = value;
			}
			get
			{
				return (bool)this["Lagerartikel"];
			}
		}

		public bool Teillieferung
		{
			set
			{
				this["Teillieferung"] = value;
			}
			get
			{
				return (bool)this["Teillieferung"];
			}
		}

		public bool Rückstand
		{
			set
			{
				this["Rückstand"] = value;
			}
			get
			{
				return (bool)this["Rückstand"];
			}
		}

		public bool Seriennummer
		{
			set
			{
				this["Seriennummer"] = value;
			}
			get
			{
				return (bool)this["Seriennummer"];
			}
		}

		public bool Etikettendruck
		{
			set
			{
				this["Etikettendruck"] = value;
			}
			get
			{
				return (bool)this["Etikettendruck"];
			}
		}

		public KonstanteItemView Etikettenformular
		{
			set
			{
				this["Etikettenformular"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Etikettenformular"];
			}
		}

		public bool BN_Verkaufspreis
		{
			set
			{
				this["BN_Verkaufspreis"] = value;
			}
			get
			{
				return (bool)this["BN_Verkaufspreis"];
			}
		}

		public bool BN_Einkaufspreis
		{
			set
			{
				this["BN_Einkaufspreis"] = value;
			}
			get
			{
				return (bool)this["BN_Einkaufspreis"];
			}
		}

		public double Einkaufspreis
		{

			set
			{
				this["Einkaufspreis"] = value;
			}
			get
			{
				return (double)this["Einkaufspreis"];
			}

		}

		public double Einstandspreis
		{
			set
			{
				this["Einstandspreis"] = value;
			}
			get
			{
				return (double)this["Einstandspreis"];
			}
		}

		public KonstanteItemView Währung
		{
			set
			{
				this["Währung"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Währung"];
			}
		}

		public double EK_Faktor
		{
			set
			{
				this["EK_Faktor"] = value;
			}
			get
			{
				return (double)this["EK_Faktor"];
			}
		}

		public bool Aktiv
		{
			set
			{
				this["Aktiv"] = value;
			}
			get
			{
				return (bool)this["Aktiv"];
			}
		}

		public KonstanteItemView Wareneinkaufskonto
		{
			set
			{
				// Stored under the column name Wareneinkaufskontogruppe, not Wareneinkaufskonto.
				this["Wareneinkaufskontogruppe"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Wareneinkaufskontogruppe"];
			}
		}

		public double Garantierpreis
		{
			set
			{
				this["Garantierpreis"] = value;
			}
			get
			{
				return (double)this["Garantierpreis"];
			}
		}

		public KonstanteItemView Preiscode
		{
			set
			{
				this["Preiscode"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Preiscode"];
			}
		}

		/// <summary>
		/// Derived from the Nummer of the assigned price code: 1 gives 100, 2 gives 1000, and any
		/// other number, or no price code at all, gives 1.
		/// </summary>
		public double PreiscodeVerrechnungsmenge
		{
			get
			{
				KonstanteItemView pc = (KonstanteItemView)this["Preiscode"];
				if (pc == null) return 1;
				if (pc.Nummer == 1) return 100;
				if (pc.Nummer == 2) return 1000;
				return 1;
			}
		}

		public bool PreiscodeFixpreis
		{
			get
			{
				// True only for price code number 3; a missing price code counts as not fixed.
				KonstanteItemView pc = (KonstanteItemView)this["Preiscode"];
				if (pc == null) return false;
				return (pc.Nummer == 3);
			}
		}

		public int Batchnummer
		{
			set
			{
				this["Batchnummer"] = value;
			}
			get
			{
				return (int)this["Batchnummer"];
			}
		}

		public bool ESTVERW
		{
			set
			{
				this["ESTVERW"] = value;
			}
			get
			{
				return (bool)this["ESTVERW"];
			}
		}

		public bool CENR
		{
			set
			{
				this["CENR"] = value;
			}
			get
			{
				return (bool)this["CENR"];
			}
		}

		public string Katalog
		{
			set
			{
				this["Katalog"] = value;
			}
			get
			{
				return this["Katalog"].ToString();
			}
		}

		public TextbausteinItemView Text
		{
			set
			{
				this["Text"] = value;
			}
			get
			{
				return (TextbausteinItemView)this["Text"];
			}
		}

		public string Zusatztext
		{
			get
			{
				// There is no setter; any exception while reading or casting the column, for
				// example a value that is not a string, yields an empty string instead.
				try
				{
					return (string)this["Zusatztext"];
				}
				catch (Exception)
				{
					return "";
				}
			}
		}

		public string Bemerkung
		{
			set
			{
				this["Bemerkung"] = value;
			}
			get
			{
				return this["Bemerkung"].ToString();
			}
		}

		public bool Gelöscht
		{
			set
			{
				this["Gelöscht"] = value;
			}
			get
			{
				return (bool)this["Gelöscht"];
			}
		}

		public bool Internetartikel
		{
			set
			{
				this["Internetartikel"] = value;
			}
			get
			{
				return (bool)this["Internetartikel"];
			}
		}

		public bool EinzelstückVerwaltung
		{
			set
			{
				// The column name is spelled EinzelstueckVerwaltung, unlike the property name.
				this["EinzelstueckVerwaltung"] = value;
			}
			get
			{
				return (bool)this["EinzelstueckVerwaltung"];
			}
		}

		public double Biersteuer
		{
			set
			{
				this["Biersteuer"] = value;
			}
			get
			{
				return (double)this["Biersteuer"];
			}
		}

		/// <summary>
		/// The three properties below read this text as a 20-character code of right-aligned
		/// fields: characters 0–9 for ArtikelCodeNummer, 10–14 for ArtikelCodeSize and 15–19 for
		/// ArtikelCodeColorit.
		/// </summary>
		public string ArtikelCode
		{
			set
			{
				this["ArtikelCode"] = value;
			}
			get
			{
				return this["ArtikelCode"].ToString();
			}
		}

		public string ArtikelCodeNummer
		{
			set
			{
				// Pads the current code to 20 so the substrings never run short, keeps its last 10
				// characters and puts the new value, right-aligned and cut to 10, in front.
				// Example: with an empty code, the value "123" gives seven spaces, "123", then ten
				// spaces; a twelve-character value keeps only its first ten characters.
				string c = this["ArtikelCode"].ToString().PadLeft(20, ' ');
				this["ArtikelCode"] = value.ToString().PadLeft(10, ' ').Substring(0, 10) + c.Substring(10, 10);
			}
			get
			{
				// TrimStart with an empty character array strips leading white space, removing the
				// padding; for the example above this returns "123".
				return this["ArtikelCode"].ToString().PadLeft(20, ' ').Substring(0, 10).TrimStart(new char[0]);
			}
		}

		public string ArtikelCodeSize
		{
			set
			{
				// Keeps characters 0–9 and 15–19 and writes the new value, right-aligned and cut
				// to 5, into characters 10–14.
				string c = this["ArtikelCode"].ToString().PadLeft(20, ' ');
				this["ArtikelCode"] = c.Substring(0, 10) + value.ToString().PadLeft(5, ' ').Substring(0, 5) + c.Substring(15, 5);
			}
			get
			{
				return this["ArtikelCode"].ToString().PadLeft(20, ' ').Substring(10, 5).TrimStart(new char[0]);
			}
		}

		public string ArtikelCodeColorit
		{
			set
			{
				string c = this["ArtikelCode"].ToString().PadLeft(20, ' ');
				// Keeps the first 15 characters and replaces the last 5 with the new value,
				// right-aligned and cut to 5.
				this["ArtikelCode"] = c.Substring(0, 15) + value.ToString().PadLeft(5, ' ').Substring(0, 5);
			}
			get
			{
				// A stored code shorter than 20 is padded on the left first: "AB" becomes 18
				// spaces plus "AB", so it reads as Colorit "AB" with an empty Nummer and Size.
				return this["ArtikelCode"].ToString().PadLeft(20, ' ').Substring(15, 5).TrimStart(new char[0]);
			}
		}
		
		public bool WichtigeBemerkung
		{
			set
			{
				this["WichtigeBemerkung"] = value;
			}
			get
			{
				return (bool)this["WichtigeBemerkung"];
			}
		}

		public KonstanteItemView Statistik
		{
			set
			{
				this["Statistik"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Statistik"];
			}
		}

		public double Litermenge
		{
			set
			{
				this["Litermenge"] = value;
			}
			get
			{
				return (double)this["Litermenge"];
			}
		}
	}
}
