/*
 * Read-only snapshot of a constant whose Bezeichnung, Wert and ToString depend on Kennung. For the
 * listed Kennungen, the stored description and value trade places, and an empty or "Leer" Kennung
 * with Nummer 0 gives empty text. Subclasses parse the Wert text: ZahlungsbedingungItemView reads
 * a ten-digit code of days and percents, and ErlöskontoView reads a slash-separated account list.
 */
using System;
using System.Data;
using DAL.Common;

namespace DAL.Konstante
{
	//BEGIN <automatic code file="Konstante_ItemView.cs" />
	public class KonstanteItemView : DALItemView
	{
		public readonly string Kennung;
		public readonly string bezeichnung;
		public readonly string wert;
		public readonly int Nummer;

		public static KonstanteItemView Leer
		{
			get
			{
				// Kennung is "" and Nummer is 0, so Bezeichnung, Wert and ToString all return ""
				// for this view.
				return new KonstanteItemView("Leer", "");
			}
		}
		public KonstanteItemView( string Bezeichnung, string Wert, int Nummer )
			:base(Guid.Empty)
		{
			Kennung = "";
			bezeichnung = Bezeichnung;
			wert = Wert;
			this.Nummer = Nummer;
		}
		public KonstanteItemView( string Bezeichnung, string Wert )
			:this(Bezeichnung, Wert, 0)
		{
		}
		public KonstanteItemView( System.Data.DataRow drKonstante )
			:base(drKonstante)
		{
			Kennung = drKonstante["Kennung"].ToString();
			bezeichnung = drKonstante["Bezeichnung"].ToString();
			wert = drKonstante["Wert"].ToString();
			Nummer = (int) drKonstante["Nummer"];
		}
		public KonstanteItemView(KonstanteItemView other)
			:base(other.ID)
		{
			Kennung = other.Kennung;
			bezeichnung = other.bezeichnung;
			wert = other.wert;
			Nummer = other.Nummer;
		}
		public KonstanteItemView(KonstanteItem KonstanteItem)
			:base(KonstanteItem.ID)
		{
			Kennung = KonstanteItem.Kennung;
			bezeichnung = KonstanteItem.Bezeichnung;
			wert = KonstanteItem.Wert;
			Nummer = KonstanteItem.Nummer;
		}

		#region mytry
		public string Bezeichnung
		{
			get
			{
				if( ( Kennung == "" || Kennung == "Leer" ) && Nummer == 0 )return "";
				else switch( Kennung )
				{
					case "MENGENEINH":
					case "AKTBESCH":
					case "AKTSTATUS":
					case "ANREDE":
					case "AUFTRAGART":
					case "BESTART":
					case "BRANCHE":
					case "KUNDENGRP":
					case "LAGERBEW":
					case "LAGERNR":
					case "LEITKZ":
					case "LIEFBED":
					case "LIEFGRP":
					case "PREISCODE":
					case "VERKGEB":
					case "VERSART":
					case "WARENGRP":
						return wert;
					case "WAEHRUNG":
						// Four spaces are appended so that Substring(0,4) works on short values.
						// For example, "EU" becomes "EU" and "EURO12" becomes "EURO".
						return (wert+"    ").Substring( 0, 4 ).Trim();
					default:
						return bezeichnung;
				}
			}
		}

		public string Wert
		{
			get
			{
				if( ( Kennung == "" || Kennung == "Leer" ) && Nummer == 0 )return "";
				else switch( Kennung )
				{
					case "MENGENEINH":
					case "AKTBESCH":
					case "AKTSTATUS":
					case "ANREDE":
					case "AUFTRAGART":
					case "BESTART":
					case "BRANCHE":
					case "KUNDENGRP":
					case "LAGERBEW":
					case "LAGERNR":
					case "LEITKZ":
					case "LIEFBED":
					case "LIEFGRP":
					case "PREISCODE":
					case "VERKGEB":
					case "VERSART":
					case "WARENGRP":
						// For the listed Kennungen, the stored description is returned as the
						// value, the mirror of the Bezeichnung property.
						return bezeichnung;
					default:
						return wert;
				}
			}
		}

		public override string ToString()
		{
			if( ( Kennung == "" || Kennung == "Leer" ) && Nummer == 0 )return "";
			else switch( Kennung )
			{
				case "MENGENEINH":
				case "AKTBESCH":
				case "AKTSTATUS":
				case "ANREDE":
				case "AUFTRAGART":
				case "BESTART":
				case "BRANCHE":
				case "KUNDENGRP":
				case "LAGERBEW":
				case "LAGERNR":
				case "LEITKZ":
				case "LIEFBED":
				case "LIEFGRP":
				case "PREISCODE":
				case "VERKGEB":
				case "VERSART":
				case "WARENGRP":
					return wert;
				default:
					return Nummer.ToString()+" "+ bezeichnung;
			}
		}
		#endregion mytry
	}
	//Monat: Tage Prozent Zahlung / Tage Prozent / Tage Netto
	public class ZahlungsbedingungItemView : KonstanteItemView
	{
		public readonly int Tage1;
		public readonly int Tage2;
		public readonly int Tage3;
		public readonly int Prozent1;
		public readonly int Prozent2;
		private bool bCodierteZahlungsbedingung = false;

		public ZahlungsbedingungItemView( KonstanteItemView kiv ):base( kiv )
		{
			Tage1 = 0;
			Tage2 = 0;
			Tage3 = 0;
			Prozent1 = 0;
			Prozent2 = 0;
			bCodierteZahlungsbedingung = false;
			// Reads through the Wert property, so for the listed Kennungen the stored description
			// is what gets parsed. Only text that starts with a digit is decoded.
			if( kiv.Wert.Length > 0 && char.IsDigit( kiv.Wert[ 0 ] ))
			{
				try
				{
					// Example: "1402300060" gives Tage1 14, Prozent1 2, Tage2 30, Prozent2 0 and
					// Tage3 60. Text shorter than ten characters, or a non-digit pair, resets
					// everything to 0 and leaves the code flag false.
					Tage1 = Convert.ToInt32(kiv.Wert.Substring(0,2));
					Prozent1 = Convert.ToInt32(kiv.Wert.Substring(2,2));
					Tage2 = Convert.ToInt32(kiv.Wert.Substring(4,2));
					Prozent2 = Convert.ToInt32(kiv.Wert.Substring(6,2));
					Tage3 = Convert.ToInt32(kiv.Wert.Substring(8,2));
					bCodierteZahlungsbedingung = true;
				}
				catch
				{
					Tage1 = 0;
					Tage2 = 0;
					Tage3 = 0;
					Prozent1 = 0;
					Prozent2 = 0;
				}
			}
		}

		public string ToStringSprache( string cTage, string cNetto )
		{
			// Text that was not decoded is returned as it is.
			if( !bCodierteZahlungsbedingung )return Wert;
			string c = Tage1.ToString()+" "+cTage.Trim()+" "+Prozent1.ToString()+"%";
			// The second and third parts are added only when their days are above zero. For
			// example, "1402000000" gives "14 Tage 2%", and the full example above gives "14 Tage
			// 2%, 30 Tage 0%, 60 Tage netto".
			if(Tage2 > 0 ) c += ", "+Tage2.ToString()+" "+cTage.Trim()+" "+Prozent2.ToString()+"%";
			if(Tage3 > 0 ) c +=", "+Tage3.ToString()+" "+cTage.Trim()+" "+cNetto.Trim();
			return c;
		}
		public override string ToString()
		{
			return ToStringSprache( "Tage" , "netto" );
		}
	}

	public class ErlöskontoView : KonstanteItemView
	{
		public ErlöskontoView( KonstanteItemView kiv ):base( kiv ){}

		public int this[ string Erlöskontogruppe ]
		{
			get
			{
				// The group number is 1-based: with Wert "4000/4010" and group "2", the result is
				// 4010. A non-numeric group leaves i at 0, and a group past the end or a
				// non-numeric entry makes the second parse fail; in each case the result is 0.
				string[] sErlöskonten = Wert.Split( '/' );
				int i = 0;
				try
				{ 
					i = int.Parse( Erlöskontogruppe );
				}
				catch( System.Exception ){}

				int erg = 0;
				try
				{ 
					erg = int.Parse( sErlöskonten[i-1] );
				}
				catch( System.Exception ){}
				return erg;
			}
		}
	}
}
