/*
 * Holds one row of additional article data, such as weight, stock limits, material and unit
 * fields, tied to one article. The constructor links the row to that article and then branches on
 * row state. A detached row gets defaults: its units come from the company's Standardwerte and its
 * material-related fields are looked up under the empty Guid. A loaded row has its six stored keys
 * resolved to constant views from Firmenstammdaten.Konstanten. AcceptChanges follows either
 * branch, and the view-typed getters rely on this resolution because they cast to
 * KonstanteItemView.
 */
using System;
using System.Data;
using DAL.Konstante;
using DAL.Stammdaten;

namespace DAL.Artikel
{
	public class ArtikelzusatzdatenItem : DAL.Common.DALItemRow
	{

		//Lädt aus einer Datenzeile
		public ArtikelzusatzdatenItem(DataRow drArtikelzusatzdaten, ArtikelItem Artikel, FirmenStammdaten Firmenstammdaten) : base(drArtikelzusatzdaten)
		{
			// Same linkage as the tier-price rows: the article is the parent item for the base
			// class, and an ArtikelItemView wrapping it goes into the ArtikelID column.
			ParentDALStateItem = Artikel;
			this.Artikel = new ArtikelItemView(Artikel);
			if (drArtikelzusatzdaten.RowState == DataRowState.Detached)
			{
				Gewicht = 0;
				Mindestbestand = 0;
				Höchstbestand = 0;
				Bestellrhytmus = 0;
				EAN_Nummer = "";
				Tarifnummer = "";
				Kalkulatinszeit = 0;
				VAR_Kosten = 0;
				Vollkosten = 0;
				Nettopreis = 0;
				Materialzusammensetzung1 = "";
				Materialzusammensetzung2 = "";
				// The weight, weight-quantity and piece-quantity units all start from the single
				// Mengeneinheit default.
				Gewichteinheit = Firmenstammdaten.Standardwerte[KonstanteKennung.Mengeneinheit];
				Gewichtmengeneinheit = Firmenstammdaten.Standardwerte[KonstanteKennung.Mengeneinheit];
				Breite = 0;
				Ursprung = "";
				TextcaAndrucken = false;
				Bonus = false;
				// Starts at 1; a 0 set later is hidden by the getter.
				StueckProME = 1;
				GiftKlasse = "";
				Frostbestaendig = false;
				// These three lookups use Guid.Empty as the key instead of a configured default.
				Oberflaeche = Firmenstammdaten.Konstanten.ArtikelOberflaeche[Guid.Empty];
				Abriebgruppe = Firmenstammdaten.Konstanten.ArtikelAbriebGruppe[Guid.Empty];
				Materialart = Firmenstammdaten.Konstanten.Materialart[Guid.Empty];
				Stueckmengeneinheit = Firmenstammdaten.Standardwerte[KonstanteKennung.Mengeneinheit];
				HogastWarengruppe = 0;
			} else {
				// Unlike ArtikelItem, the loaded case has no row-state assertion, so any row that
				// is not detached lands here, and each of the six key columns must still hold a
				// Guid for its cast.
				Gewichteinheit = Firmenstammdaten.Konstanten.Mengeneinheit[(System.Guid)this["Gewichteinheit"]];
				Gewichtmengeneinheit = Firmenstammdaten.Konstanten.Mengeneinheit[(System.Guid)this["Gewichtmengeneinheit"]];
				Oberflaeche = Firmenstammdaten.Konstanten.ArtikelOberflaeche[(System.Guid)this["Oberflaeche"]];
				Materialart = Firmenstammdaten.Konstanten.Materialart[(System.Guid)this["Materialart"]];
				Abriebgruppe = Firmenstammdaten.Konstanten.ArtikelAbriebGruppe[(System.Guid)this["Abriebgruppe"]];
				Stueckmengeneinheit = Firmenstammdaten.Konstanten.Mengeneinheit[(System.Guid)this["Stueckmengeneinheit"]];

			}
			//Änderungsdatum aktualisieren
			AcceptChanges();
		}

		public ArtikelItemView Artikel
		{
			set
			{
				this["ArtikelID"] = value;
			}
			get
			{
				return (ArtikelItemView)this["ArtikelID"];
			}
		}

		public double Gewicht
		{
			set
			{
				this["Gewicht"] = value;
			}
			get
			{
				return (double)this["Gewicht"];
			}
		}

		public double Mindestbestand
		{
			set
			{
				this["Mindestbestand"] = value;
			}
			get
			{
				return (double)this["Mindestbestand"];
			}
		}

		public double Höchstbestand
		{
			set
			{
				this["Höchstbestand"] = value;
			}
			get
			{
				return (double)this["Höchstbestand"];
			}
		}

		public int Bestellrhytmus
		{
			set
			{
				this["Bestellrhytmus"] = value;
			}
			get
			{
				return (int)this["Bestellrhytmus"];
			}
		}

		public string EAN_Nummer
		{
			set
			{
				this["EAN_Nummer"] = value;
			}
			get
			{
				// A plain string cast, so unlike the ToString getters in ArtikelItem, a non-string
				// value throws here; every string property in this class reads the same way.
				return (string)this["EAN_Nummer"];
			}
		}

		public string Tarifnummer
		{
			set
			{
				this["Tarifnummer"] = value;
			}
			get
			{
				return (string)this["Tarifnummer"];
			}
		}

		public double Kalkulatinszeit
		{
			set
			{
				this["Kalkulatinszeit"] = value;
			}
			get
			{
				return (double)this["Kalkulatinszeit"];
			}
		}

		public double VAR_Kosten
		{
			set
			{
				this["VAR_Kosten"] = value;
			}
			get
			{
				return (double)this["VAR_Kosten"];
			}
		}

		public double Vollkosten
		{
			set
			{
				this["Vollkosten"] = value;
			}
			get
			{
				return (double)this["Vollkosten"];
			}
		}

		public double Nettopreis
		{
			set
			{
				this["Nettopreis"] = value;
			}
			get
			{
				return (double)this["Nettopreis"];
			}
		}

		public string Materialzusammensetzung1
		{
			set
			{
				this["Materialzusammensetzung1"] = value;
			}
			get
			{
				return (string)this["Materialzusammensetzung1"];
			}
		}

		public string Materialzusammensetzung2
		{
			set
			{
				this["Materialzusammensetzung2"] = value;
			}
			get
			{
				return (string)this["Materialzusammensetzung2"];
			}
		}

		public KonstanteItemView Gewichteinheit
		{
			set
			{
				this["Gewichteinheit"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Gewichteinheit"];
			}
		}

		public KonstanteItemView Gewichtmengeneinheit
		{
			set
			{
				this["Gewichtmengeneinheit"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Gewichtmengeneinheit"];
			}
		}

		public double Breite
		{
			set
			{
				this["Breite"] = value;
			}
			get
			{
				return (double)this["Breite"];
			}
		}

		public string Ursprung
		{
			set
			{
				this["Ursprung"] = value;
			}
			get
			{
				return (string)this["Ursprung"];
			}
		}

		public bool TextcaAndrucken
		{
			set
			{
				this["TextcaAndrucken"] = value;
			}
			get
			{
				return (bool)this["TextcaAndrucken"];
			}
		}

		public bool Bonus
		{
			set
			{
				this["Bonus"] = value;
			}
			get
			{
				return (bool)this["Bonus"];
			}
		}

		public double StueckProME
		{
			set
			{
				this["StueckProME"] = value;
			}
			get
			{
				// A stored 0 reads back as 1, so this getter never returns 0, while the setter
				// stores 0 unchanged and the column itself can still hold it.
				if ((double)this["StueckProME"] == 0) return 1;
				return (double)this["StueckProME"];
			}
		}

		public KonstanteItemView Stueckmengeneinheit
		{
			set
			{
				this["Stueckmengeneinheit"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Stueckmengeneinheit"];
			}
		}

		public string GiftKlasse
		{
			set
			{
				this["GiftKlasse"] = value;
			}
			get
			{
				return (string)this["GiftKlasse"];
			}
		}
		
		public KonstanteItemView Materialart
		{
			set
			{
				this["Materialart"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Materialart"];
			}
		}

		public KonstanteItemView Oberflaeche
		{
			set
			{
				this["Oberflaeche"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Oberflaeche"];
			}
		}

		public KonstanteItemView Abriebgruppe
		{
			set
			{
				this["Abriebgruppe"] = value;
			}
			get
			{
				return (KonstanteItemView)this["Abriebgruppe"];
			}
		}

		public bool Frostbestaendig
		{
			set
			{
				this["Frostbestaendig"] = value;
			}
			get
			{
				return (bool)this["Frostbestaendig"];
			}
		}

		public int HogastWarengruppe
		{
			set
			{
				this["HogastWarengruppe"] = value;
			}
			get
			{
				return (int)this["HogastWarengruppe"];
			}
		}
	}
}
