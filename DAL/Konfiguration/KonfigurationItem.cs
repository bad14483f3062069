/*
 * Wraps one configuration row whose Wert column is a string that encodes typed settings, and
 * offers subclasses that read and write that string as one flag, an integer, flags at fixed
 * positions or two-digit counters. The static Kennungen list maps each KonfigurationKennung value
 * to the string stored in the Kennung column, and the Kennung property translates through it in
 * both directions. Subclasses are built from an existing item through the copy constructor and
 * then address Wert by character position, so each depends on the stored string being long enough
 * for its positions. BelegKonfigurationItem first extends shorter stored values so that later
 * positions exist.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;

using DAL.Common;

namespace DAL.Konfiguration
{
	/// <summary>
	/// Zur Konfiguration der Firma.
	/// Besteht aus zwei DataRows, einem Standardwert und einem DBWert
	/// Standardwert (drStandardkonfiguration) wird aus der Standardkonfiguration der Firma geladen
	/// DBWert (drKonfiguration) wird aus der DB geladen oder in die DB geschrieben.
	/// </summary>
	public class KonfigurationItem : DAL.Common.DALItemRow
	{

		#region Statische Member
		/// <summary>
		/// Maps enum value to the code string stored in the Kennung column; filled once by the
		/// static constructor and read by the Kennung property in both directions.
		/// </summary>
		public static readonly SortedList Kennungen;

		/// <summary>
		/// SortedList.Add throws on a duplicate key, so each enum value may appear only once here;
		/// the stored strings must also be distinct, because the Kennung getter returns the first
		/// match by value.
		/// </summary>
		static KonfigurationItem()
		{
			Kennungen = new SortedList();
			Kennungen.Add(KonfigurationKennung.Beleganzahl, "BELEGANZ");
			Kennungen.Add(KonfigurationKennung.Belegnummer, "BELEGNR");
			Kennungen.Add(KonfigurationKennung.Belege, "BELEGE");
			Kennungen.Add(KonfigurationKennung.Sofortdruck, "SOROFTDRUCK");
			Kennungen.Add(KonfigurationKennung.DatumAlsLieferdatum, "DATALSLIEDAT");
			Kennungen.Add(KonfigurationKennung.GedruckteRechnungÄnderbar, "DRREAENDERBAR");
			Kennungen.Add(KonfigurationKennung.ValutadatumJN, "VALUTADATUM");
			Kennungen.Add(KonfigurationKennung.Auftragsbestätigung, "AUFBEST");
			Kennungen.Add(KonfigurationKennung.Lieferschein, "LIEFERSCHEIN");
			Kennungen.Add(KonfigurationKennung.Rechnung, "RECHNUNG");
			Kennungen.Add(KonfigurationKennung.Werbetext, "WERBETEXT");
			Kennungen.Add(KonfigurationKennung.Formulartext, "FORMULARTEXT");
			Kennungen.Add(KonfigurationKennung.TA_ResetRückstandsmengen, "RESETRS");
			Kennungen.Add(KonfigurationKennung.TA_DeleteIndividualtexte, "DELINDTEXT");
			Kennungen.Add(KonfigurationKennung.TA_AufträgeArchivieren, "ARCHAUFTR");
			Kennungen.Add(KonfigurationKennung.LagerabbuchungBeiLSDruck, "LBBEILSDRUCK");
			Kennungen.Add(KonfigurationKennung.Einzelstückverwaltung, "ESTVERWALTUNG");
			Kennungen.Add(KonfigurationKennung.FirmenlogoPfad, "FIRMENLOGOPFAD");
			Kennungen.Add(KonfigurationKennung.PreisAnfangPos, "PREISANFPOS");
			Kennungen.Add(KonfigurationKennung.Angebot, "ANGEBOT");
			Kennungen.Add(KonfigurationKennung.Bestellung, "BESTELLUNG");
			Kennungen.Add(KonfigurationKennung.VertreterAndrucken, "VERTRETER");
			Kennungen.Add(KonfigurationKennung.Firmenlogo2Pfad, "FIRMENLOGO2PFAD");
		}
		#endregion
		#region Konstruktor

		/////////////////////////////////////////////////////////////
		/// <summary>
		/// Erzeugt ein KonfigurationItem als Kopie eines anderen KonfigurationItem
		/// </summary>
		/// <param name="other">Zu kopierendes KonfigurationItem</param>
		public KonfigurationItem(DAL.Konfiguration.KonfigurationItem other) : base(other) { }

		/////////////////////////////////////////////////////////////
		/// <summary>
		/// Erzeugt ein KonfigurationItem aus der Konfigurationstabelle
		/// </summary>
		public KonfigurationItem(System.Data.DataRow drKonfiguration)
			: base(drKonfiguration)
		{
			// A row handed in here must already belong to a table and be neither new nor deleted,
			// i.e. a row loaded from the database; these checks run only in debug builds.
			Debug.Assert(drKonfiguration.RowState != DataRowState.Detached);
			Debug.Assert(drKonfiguration.RowState != DataRowState.Added);
			Debug.Assert(drKonfiguration.RowState != DataRowState.Deleted);
		}

		/////////////////////////////////////////////////////////////
		/// <summary>
		/// Erzeugt ein KonfigurationItem aus KonfigurationStandardItem
		/// </summary>
		public KonfigurationItem(
			System.Data.DataRow drKonfiguration,
			KonfigurationItemView Standardwert,
			int Nummer
			)
			: base(drKonfiguration)
		{
			// This path is for a fresh row not yet added to a table; its Kennung, Bezeichnung and
			// Wert are taken from the standard value and only Nummer comes from the caller.
			Debug.Assert(drKonfiguration.RowState == DataRowState.Detached);
			Kennung = Standardwert.Kennung;
			Bezeichnung = Standardwert.Bezeichnung;
			Wert = Standardwert.Wert;
			this.Nummer = Nummer;
		}
		#endregion


		#region Member-Properties
		public KonfigurationKennung Kennung
		{
			get
			{
				// Reverse lookup by value is a linear search over the list; a stored string that
				// is not in Kennungen throws instead of returning a default.
				int i = Kennungen.IndexOfValue((string)this["Kennung"]);
				if (i == -1) throw new Exception("Falsche Konfigurationskennung!");
				return (KonfigurationKennung)Kennungen.GetKey(i);
			}
			set { this["Kennung"] = (string)KonfigurationItem.Kennungen[value]; }
		}

		/// <summary>
		/// These casts throw InvalidCastException if the column holds DBNull.
		/// </summary>
		public int Nummer
		{
			get { return (int)this["Nummer"]; }
			set { this["Nummer"] = value; }
		}

		public string Bezeichnung
		{
			get { return (string)this["Bezeichnung"]; }
			set { this["Bezeichnung"] = value; }
		}

		public string Wert
		{
			get { return (string)this["Wert"]; }
			set { this["Wert"] = value; }
		}

		public override string ToString()
		{
			return this.Wert.ToString();
		}
		#endregion
		#region Methods
		/// <summary>
		/// Overwrites the single character at Index with 'J' or 'N'; Index must be below
		/// Wert.Length or an IndexOutOfRangeException is thrown. Example: Wert "NNN", SetJN(1,
		/// true) gives "NJN".
		/// </summary>
		public void SetJN(int Index, bool value)
		{
			char[] c = this.Wert.ToCharArray();
			c[Index] = value ? 'J' : 'N';
			this.Wert = new String(c);
		}

		/// <summary>
		/// 'J', 'j', 'Y' and 'y' count as true and every other character as false, so a blank or
		/// digit reads as false; an Index past the end throws.
		/// </summary>
		public bool GetJN(int Index)
		{
			switch (this.Wert[Index])
			{
				case 'j':
				case 'J':
				case 'y':
				case 'Y':
					return true;
				default:
					return false;
			}
		}
		#endregion
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// KonfigurationItem, das eine boolsche Konfiguration speichert.
	/// </summary>
	public class JaNeinKonfigurationItem : DAL.Konfiguration.KonfigurationItem
	{
		public JaNeinKonfigurationItem(DAL.Konfiguration.KonfigurationItem ki)
			: base(ki)
		{
		}
		/// <summary>
		/// The flag is the first character of Wert.
		/// </summary>
		public bool Value
		{
			get { return base.GetJN(0); }
			set { base.SetJN(0, value); }
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// KonfigurationItem, das eine Integerkonfiguration speichert.
	/// </summary>
	public class IntegerKonfigurationItem : DAL.Konfiguration.KonfigurationItem
	{
		public IntegerKonfigurationItem(DAL.Konfiguration.KonfigurationItem ki)
			: base(ki)
		{
		}
		/// <summary>
		/// int.Parse throws a FormatException if Wert is not a plain integer.
		/// </summary>
		public int Value
		{
			get { return int.Parse(base.Wert); }
			set { base.Wert = value.ToString(); }
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// KonfigurationItem, das einen kombinierten JaNein-Boolwert für 
	/// AB, LS und RE der Firma speichert.
	/// </summary>
	public class BelegeKonfigurationItem : DAL.Konfiguration.KonfigurationItem
	{
		public BelegeKonfigurationItem(DAL.Konfiguration.KonfigurationItem ki)
			: base(ki)
		{
		}
		/// <summary>
		/// Character positions 0, 1 and 2 of Wert hold the flags for Auftragsbestätigung,
		/// Lieferschein and Rechnung.
		/// </summary>
		public bool Auftragsbestätigung
		{
			get { return base.GetJN(0); }
			set { base.SetJN(0, value); }
		}
		public bool Lieferschein
		{
			get { return base.GetJN(1); }
			set { base.SetJN(1, value); }
		}
		public bool Rechnung
		{
			get { return base.GetJN(2); }
			set { base.SetJN(2, value); }
		}
	}



	/////////////////////////////////////////////////////////////
	/// <summary>
	/// KonfigurationItem, das den AB, LS und RE-Zähler der Firma speichert.
	/// </summary>
	/// <remarks>Pro Zähler sind zwei Stellen reserviert</remarks>
	public class BeleganzahlKonfigurationItem : DAL.Konfiguration.KonfigurationItem
	{
		/// <summary>
		/// Counter n occupies characters 2n and 2n+1. Example: Wert "0102030405", index 3 reads
		/// Substring(6, 2) = "04", so Rechnungen is 4.
		/// </summary>
		private int GetIntWert(int Index)
		{
			return int.Parse(this.Wert.Substring(Index * 2, 2));
		}

		private void SetIntWert(int Index, int value)
		{
			char[] c = this.Wert.ToCharArray();
			// Only values from 0 to 99 round-trip, because exactly two characters of the formatted
			// number are written back; Wert must already be at least 2*Index+2 characters long.
			string wert = value.ToString("00");
			c[(Index * 2)] = wert[0];
			c[(Index * 2) + 1] = wert[1];
			this.Wert = new String(c);
		}
		public int Angebote
		{
			get { return GetIntWert(0); }
			set { SetIntWert(0, value); }
		}
		public int Auftragsbestätigungen
		{
			get { return GetIntWert(1); }
			set { SetIntWert(1, value); }
		}
		public int Lieferscheine
		{
			get { return GetIntWert(2); }
			set { SetIntWert(2, value); }
		}
		public int Rechnungen
		{
			get { return GetIntWert(3); }
			set { SetIntWert(3, value); }
		}
		public int Bestellungen
		{
			get { return GetIntWert(4); }
			set { SetIntWert(4, value); }
		}
		public BeleganzahlKonfigurationItem(DAL.Konfiguration.KonfigurationItem ki)
			: base(ki)
		{ }
	}

	/// <summary>
	/// Zur Konfiguration der Belege.
	/// </summary>
	/// <remarks>
	/// Bei einigen "alten" Firmendatenbanken hat die Spezifikation der
	/// BelegeKonfiguration einige Stellen weniger. BelegKonfiguration soll hiermit
	/// die Position an der Stelle EXTRA_POS erweitern.
	/// </remarks>
	#region class BelegKonfigurationItem
	public class BelegKonfigurationItem : DAL.Konfiguration.KonfigurationItem
	{
		public BelegKonfigurationItem(DAL.Konfiguration.KonfigurationItem ki)
			: base(ki)
		{
			// The checks run in sequence, so each appended character lengthens Wert into the next
			// case: a 10-character value gains "00J", then J, N, J, N, N and ends at 18
			// characters. Values of other lengths, such as 11 or 12, are left as they are.
			if (this.Wert.Length == 10) this.Wert += "00J";
			// Neue Dateien erhalten die LeerzeilenAnzahl sowie den zusätzlichen Wert der Vorkasse
			if (this.Wert.Length == 13) this.Wert += "J";
			if (this.Wert.Length == 14) this.Wert += "N";
			if (this.Wert.Length == 15) this.Wert += "J";
			if (this.Wert.Length == 16) this.Wert += "N";
			if (this.Wert.Length == 17) this.Wert += "N";
		}

		/// <summary>
		/// The enum value is used directly as the character position in Wert.
		/// </summary>
		public bool this[BelegKonfigId BelegKonfigId]
		{
			get
			{
				// Any failure, such as a position past the end of Wert, makes the getter return
				// false and the setter do nothing, so unsupported positions read as off and writes
				// to them are lost.
				try
				{
					return GetJN((int)BelegKonfigId);
				}
				catch
				{
					return false;
				}
			}
			set
			{
				try
				{
					SetJN((int)BelegKonfigId, value);
				}
				catch { }
			}
		}

		/// <summary>
		/// Characters 10 and 11 hold a two-digit count; a Wert shorter than 12 characters reads as
		/// 1.
		/// </summary>
		public int LeerzeilenZwischenPositionen
		{
			get
			{
				if (this.Wert.Length < 12)
					return 1;
				else
					return Int32.Parse(this.Wert.Substring(10, 2));
			}
			set
			{
				// PadLeft prepends spaces, so the characters already in a short Wert move to the
				// right by the number of spaces added before the count is written at 10 and 11.
				if (this.Wert.Length < 12)
					this.Wert = this.Wert.PadLeft(12, ' ');
				char[] c = this.Wert.ToCharArray();
				string wert = value.ToString("00");
				c[10] = wert[0];
				c[11] = wert[1];
				this.Wert = new String(c);
			}

		}

	}
	#endregion
}
