/*
 * Holds a read-only snapshot of one inventory list row and derives values and differences from it.
 * It is filled either from a DataRow by column name or from a data reader by column position.
 */
using System;
using System.Data;
using DAL.Common;

namespace DAL.Inventur
{	
	public class InventurItemView : DALItemView
	{
		#region Fields
		public readonly string Artikelnummer;
		public readonly string MatchCode;
		public readonly string Lagerplatz;
		public readonly int Lager;
		public readonly string Bezeichnung;
		public readonly int Warengruppe;
		public readonly double Bestand;
		public readonly double Einstandspreis;
		public readonly double Inventurbestand;
		public readonly double InventurPreis;
		public readonly double Abwertung;
		public readonly string Bemerkung;
		public readonly string ProduktionsID;

		/// <summary>
		/// Passed to TrimStart to strip leading zeros from Artikelnummer, so "000123" becomes
		/// "123".
		/// </summary>
		private static char[] Zeros = new char[] { '0' };
		#endregion

		#region Properties
		/// <summary>
		/// Example: Bestand 10, Einstandspreis 2.5, Inventurbestand 8 and InventurPreis 2.5 give
		/// WertAlt 25, Inventurwert 20, Differenzwert -5 and Differenzmenge -2.
		/// </summary>
		public double WertAlt
		{
			get { return(Bestand * Einstandspreis); }
		}

		public double Inventurwert
		{
			get { return(Inventurbestand * InventurPreis); }
		}
		
		public double Differenzwert
		{
			get { return(Inventurwert - WertAlt); }
		}

		public double Differenzmenge
		{
			get { return(Inventurbestand - Bestand); }
		}

		/// <summary>
		/// Abwertung is used as a percentage taken off the inventory value: Inventurwert 20 with
		/// Abwertung 20 gives 20 * 80 / 100 = 16.
		/// </summary>
		public double Abwertungwert
		{
			get { return(Inventurwert * (100 - Abwertung) / 100); }
		}
		#endregion

		public InventurItemView(DataRow drInventur) : base(drInventur)
		{
			Artikelnummer = ((string)drInventur["Artikelnummer"]).TrimStart(Zeros);
			MatchCode = (string)drInventur["MatchCode"];
			Lagerplatz = (string)drInventur["Lagerplatz"];
			Lager = (int)drInventur["Lager"];
			Bezeichnung = (string)drInventur["Bezeichnung"];
			Warengruppe = (int)drInventur["Warengruppe"];
			Bestand = (double)drInventur["Bestand"];
			Einstandspreis = (double)drInventur["Einstandspreis"];
			Inventurbestand = (double)drInventur["Inventurbestand"];
			InventurPreis = (double)drInventur["InventurPreis"];
			Abwertung = (double)drInventur["Abwertung"];
			Bemerkung = (string)drInventur["Bemerkung"];
			ProduktionsID = (string)drInventur["ProduktionsID"];
		}

		/// <summary>
		/// Column 0 supplies the ID, and columns 1 to 13 follow the SELECT order built in
		/// InventurViewDataAdapter.
		/// </summary>
		public InventurItemView(IDataReader rd) : base((Guid)rd.GetValue(0))
		{
			Artikelnummer = "";
			MatchCode = "";
			Lagerplatz = "";
			Lager = 0;
			Bezeichnung = "";
			Warengruppe = 0;
			Bestand = 0;
			Einstandspreis = 0;
			Inventurbestand = 0;
			InventurPreis = 0;
			Abwertung = 0;
			Bemerkung = "";
			ProduktionsID = "";

			Artikelnummer = rd.GetString(1).TrimStart(Zeros);
			MatchCode = rd.GetString(2);
			Lagerplatz = rd.GetString(3);
			Lager = rd.GetInt32(4);
			Bezeichnung = rd.GetString(5);
			Warengruppe = rd.GetInt32(6);
			Bestand = rd.GetDouble(7);
			Einstandspreis = rd.GetDouble(8);
			Inventurbestand = rd.GetDouble(9);
			InventurPreis = rd.GetDouble(10);
			Abwertung = rd.GetDouble(11);
			Bemerkung = rd.GetString(12);
			ProduktionsID = rd.GetString(13);
		}
	}
}
