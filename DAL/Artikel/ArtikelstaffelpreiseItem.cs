/*
 * Holds one row of quantity-tier prices for an article: up to ten pairs of a threshold quantity
 * and a price. The constructor links the row to its article, zeroes every pair for a detached row
 * and then calls AcceptChanges. Verkaufspreis and Ab_Menge both ask MengenIndex which tier applies
 * to a given quantity and return that tier's price or threshold, with 0 meaning that no tier
 * applies.
 */
using System.Data;

namespace DAL.Artikel
{
	public class ArtikelstaffelpreiseItem : DAL.Common.DALItemRow
	{

		//Lädt aus einer Datenzeile
		public ArtikelstaffelpreiseItem(DataRow drArtikelstaffelpreise, ArtikelItem Artikel) : base(drArtikelstaffelpreise)
		{
			// The article becomes the ParentDALStateItem and is also stored in the ArtikelID
			// column, wrapped in a new ArtikelItemView that the Artikel getter casts back.
			ParentDALStateItem = Artikel;
			this.Artikel = new ArtikelItemView(Artikel);
			// Only a row that is not yet in a table gets the zero defaults; a loaded row keeps its
			// stored tiers.
			if (drArtikelstaffelpreise.RowState == DataRowState.Detached)
			{
				Ab_Menge1 = 0;
				Preis1 = 0;
				Ab_Menge2 = 0;
				Preis2 = 0;
				Ab_Menge3 = 0;
				Preis3 = 0;
				Ab_Menge4 = 0;
				Preis4 = 0;
				Ab_Menge5 = 0;
				Preis5 = 0;
				Ab_Menge6 = 0;
				Preis6 = 0;
				Ab_Menge7 = 0;
				Preis7 = 0;
				Ab_Menge8 = 0;
				Preis8 = 0;
				Ab_Menge9 = 0;
				Preis9 = 0;
				Ab_Menge10 = 0;
				Preis10 = 0;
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

		public double Ab_Menge1
		{
			set
			{
				this["Ab_Menge1"] = value;
			}
			get
			{
				return (double)this["Ab_Menge1"];
			}
		}

		public double Preis1
		{
			set
			{
				this["Preis1"] = value;
			}
			get
			{
				return (double)this["Preis1"];
			}
		}

		public double Ab_Menge2
		{
			set
			{
				this["Ab_Menge2"] = value;
			}
			get
			{
				return (double)this["Ab_Menge2"];
			}
		}

		public double Preis2
		{
			set
			{
				this["Preis2"] = value;
			}
			get
			{
				return (double)this["Preis2"];
			}
		}

		public double Ab_Menge3
		{
			set
			{
				this["Ab_Menge3"] = value;
			}
			get
			{
				return (double)this["Ab_Menge3"];
			}
		}

		public double Preis3
		{
			set
			{
				this["Preis3"] = value;
			}
			get
			{
				return (double)this["Preis3"];
			}
		}

		public double Ab_Menge4
		{
			set
			{
				this["Ab_Menge4"] = value;
			}
			get
			{
				return (double)this["Ab_Menge4"];
			}
		}

		public double Preis4
		{
			set
			{
				this["Preis4"] = value;
			}
			get
			{
				return (double)this["Preis4"];
			}
		}

		public double Ab_Menge5
		{
			set
			{
				this["Ab_Menge5"] = value;
			}
			get
			{
				return (double)this["Ab_Menge5"];
			}
		}

		public double Preis5
		{
			set
			{
				this["Preis5"] = value;
			}
			get
			{
				return (double)this["Preis5"];
			}
		}

		public double Ab_Menge6
		{
			set
			{
				this["Ab_Menge6"] = value;
			}
			get
			{
				return (double)this["Ab_Menge6"];
			}
		}

		public double Preis6
		{
			set
			{
				this["Preis6"] = value;
			}
			get
			{
				return (double)this["Preis6"];
			}
		}

		public double Ab_Menge7
		{
			set
			{
				this["Ab_Menge7"] = value;
			}
			get
			{
				return (double)this["Ab_Menge7"];
			}
		}

		public double Preis7
		{
			set
			{
				this["Preis7"] = value;
			}
			get
			{
				return (double)this["Preis7"];
			}
		}

		public double Ab_Menge8
		{
			set
			{
				this["Ab_Menge8"] = value;
			}
			get
			{
				return (double)this["Ab_Menge8"];
			}
		}

		public double Preis8
		{
			set
			{
				this["Preis8"] = value;
			}
			get
			{
				return (double)this["Preis8"];
			}
		}

		public double Ab_Menge9
		{
			set
			{
				this["Ab_Menge9"] = value;
			}
			get
			{
				return (double)this["Ab_Menge9"];
			}
		}

		public double Preis9
		{
			set
			{
				this["Preis9"] = value;
			}
			get
			{
				return (double)this["Preis9"];
			}
		}

		public double Ab_Menge10
		{
			set
			{
				this["Ab_Menge10"] = value;
			}
			get
			{
				return (double)this["Ab_Menge10"];
			}
		}

		public double Preis10
		{
			set
			{
				this["Preis10"] = value;
			}
			get
			{
				return (double)this["Preis10"];
			}
		}

		//Menge1 ... 10: 0 ... 10
		private int MengenIndex(double Menge)
		{
			//Prüfung beginnend mit dem höchsten Wert
			if ((Ab_Menge10 > 0) && (Preis10 > 0) && (Menge >= Ab_Menge10)) return 10;
			// A tier counts only when its threshold and its price are both above zero and the
			// quantity reaches the threshold. The checks run from tier 10 down and the first hit
			// wins, so with unordered thresholds the highest-numbered qualifying tier wins, not
			// the largest threshold. Example: tiers 10 at 5.0, 50 at 4.0 and 100 at price 0;
			// quantity 120 skips tier 3 for its zero price and returns 2.
			if ((Ab_Menge9 > 0) && (Preis9 > 0) && (Menge >= Ab_Menge9)) return 9;
			if ((Ab_Menge8 > 0) && (Preis8 > 0) && (Menge >= Ab_Menge8)) return 8;
			if ((Ab_Menge7 > 0) && (Preis7 > 0) && (Menge >= Ab_Menge7)) return 7;
			if ((Ab_Menge6 > 0) && (Preis6 > 0) && (Menge >= Ab_Menge6)) return 6;
			if ((Ab_Menge5 > 0) && (Preis5 > 0) && (Menge >= Ab_Menge5)) return 5;
			if ((Ab_Menge4 > 0) && (Preis4 > 0) && (Menge >= Ab_Menge4)) return 4;
			if ((Ab_Menge3 > 0) && (Preis3 > 0) && (Menge >= Ab_Menge3)) return 3;
			if ((Ab_Menge2 > 0) && (Preis2 > 0) && (Menge >= Ab_Menge2)) return 2;
			if ((Ab_Menge1 > 0) && (Preis1 > 0) && (Menge >= Ab_Menge1)) return 1;
			return 0;
		}

		/// <summary>
		/// Returns the price of the tier MengenIndex picks; in the example, quantity 120 gives 4.0
		/// and quantity 5 gives 0 because no tier is reached.
		/// </summary>
		public double Verkaufspreis(double Menge)
		{
			switch (MengenIndex(Menge))
			{
				case 0:
					return 0;
				case 1:
					return Preis1;
				case 2:
					return Preis2;
				case 3:
					return Preis3;
				case 4:
					return Preis4;
				case 5:
					return Preis5;
				case 6:
					return Preis6;
				case 7:
					return Preis7;
				case 8:
					return Preis8;
				case 9:
					return Preis9;
				case 10:
					return Preis10;
				// MengenIndex only returns 0 to 10, so this branch is not reached.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the threshold of the same tier, for example 50 for quantity 120, or 0 when no
		/// tier applies.
		/// </summary>
		public double Ab_Menge(double Menge)
		{
			switch (MengenIndex(Menge))
			{
				case 0:
					return 0;
				case 1:
					return Ab_Menge1;
				case 2:
					return Ab_Menge2;
				case 3:
					return Ab_Menge3;
				case 4:
					return Ab_Menge4;
				case 5:
					return Ab_Menge5;
				case 6:
					return Ab_Menge6;
				case 7:
					return Ab_Menge7;
				case 8:
					return Ab_Menge8;
				case 9:
					return Ab_Menge9;
				case 10:
					return Ab_Menge10;
				default:
					return 0;
			}
		}
	}
}
