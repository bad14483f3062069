/*
 * Holds per-company data access: the database, the table names, one DataAdapter per table stored
 * in a Hashtable under the table name, the configuration entries and the logged-in user. Most
 * properties build a new list on every access through GetDataAdapter, which first compares the
 * adapter's cached table version with MasterDaten and clears the adapter when they differ. The
 * constructor registers the adapters before anything reads through them, because Benutzerrolle,
 * Berechtigungen and the date limit all call GetDataAdapter. Project switches from the Konstanten
 * table drive several derived settings, such as decimal places, the date limit and price
 * recalculation.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Data;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Konstante;
using System.Globalization;

using DAL.Berechtigung;
using DAL.Berechtigung.DBAL;

namespace DAL.Stammdaten
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// FirmenDaten
	/// Enthaelt alle Konstante, Berechtigung etc. der Firma.
	/// </summary>
	public abstract class FirmenStammdaten
	{
		/////////////////////////////////////////////////////////////
		#region Interne Attribute

		/////////////////////////////////////////////////////////////
		public readonly Tabellennamen Tabellennamen;

		/////////////////////////////////////////////////////////////
		/// <summary>
		/// Alle DataAdapter der Firma.
		/// </summary>
		protected Hashtable _DataAdapters = new Hashtable();

		/////////////////////////////////////////////////////////////
		public readonly string Bezeichnung;
		public readonly global::DBAL.Database Database;
		public readonly Kontakt.KontaktItemView Benutzer;
		private Kontakt.KontaktItemView _Benutzerfilter;
		public readonly string Benutzername;
		public readonly DAL.Masterdaten.Lizenz Lizenz;
		/// <summary>
		/// Cache for DatenAnzeigenAb; null until the first read.
		/// </summary>
		private DateTime? datenEinlesenAb = null;

		/////////////////////////////////////////////////////////////
		public readonly Konfigurationen Konfigurationen = new Konfigurationen();// Alle Konfigurationen

		/////////////////////////////////////////////////////////////
		public readonly DAL.Masterdaten.MasterDaten MasterDaten;

		/// <summary>
		/// Backing delegate for the BenutzerfilterChanged event.
		/// </summary>
		private EventHandler BenutzerfilterChangedHandler;

		#endregion

		/////////////////////////////////////////////////////////////
		public FirmenStammdaten(global::DBAL.Database Database, DAL.Masterdaten.FirmaItemView fiv, Tabellennamen Tabellennamen, DAL.Masterdaten.MasterDaten Masterdaten, string Benutzername)
		{
			// MasterDaten has to be set first: the reads further down go through GetDataAdapter
			// and CheckTableVersion, which asks MasterDaten for the table version.
			this.MasterDaten = Masterdaten;

			this.Database = Database;
			this.Bezeichnung = fiv.Bezeichnung;
			this.Lizenz = fiv.Lizenz;
			this.Benutzername = Benutzername;

			this.Tabellennamen = Tabellennamen;

			// Registration must come before any property that calls GetDataAdapter, since that
			// method asserts the table name is already a key here.
			_DataAdapters[Tabellennamen.Konstanten] = new Konstante.DBAL.KonstantenViewDataAdapter(Database.ServerConnection, Tabellennamen);
			_DataAdapters[Tabellennamen.Berechtigungen] = new DAL.Berechtigung.DBAL.BerechtigungViewDataAdapter(Database.ServerConnection, Tabellennamen);
			_DataAdapters[Tabellennamen.Textbausteine] = new DAL.Textbaustein.DBAL.TextbausteinViewDataAdapter(Database.ServerConnection, Tabellennamen);
			// Postal codes are registered under a literal key, not a name from Tabellennamen; the
			// Postleitzahlen property must use the same string.
			_DataAdapters["Postleitzahlen"] = new DAL.Postleitzahlen.DBAL.PLZViewDataAdapter(Database.ServerConnection, Tabellennamen);

			// Globale Datenbegrenzung setzen
			Datenbegrenzung.Datum.Ab = DatenAnzeigenAb;

			// A user without a Berechtigungen entry gets the role "*"; construction stops here, so
			// configurations are not loaded and Benutzer and Benutzerfilter stay null.
			if (this.Benutzerrolle == "*") return;

			RefreshKonfigurationen();
			// Einloggender Mitarbeiter
			DAL.Berechtigung.Berechtigung _Benutzer = new DAL.Berechtigung.Berechtigung(this.Database.ServerConnection, Tabellennamen);
			// Looks up the user's Berechtigung ID by name and loads that record to reach the
			// linked contact, which becomes both Benutzer and the initial filter.
			_Benutzer.Refresh(this.Berechtigungen[Benutzername].ID);
			Debug.Assert(!_Benutzer.Empty);
			Benutzer = ((BerechtigungItem)_Benutzer).Kontakt;
			Debug.Assert(Benutzer != null);
			_Benutzerfilter = Benutzer;
		}
		#region Hilfs-Properties

		/////////////////////////////////////////////////////////////
		public Konstanten Konstanten
		{
			// Each access creates a new Konstanten over the registered adapter, after the
			// table-version check in GetDataAdapter.
			get { return new Konstanten((Konstante.DBAL.KonstantenViewDataAdapter)GetDataAdapter(Tabellennamen.Konstanten)); }
		}

		/////////////////////////////////////////////////////////////
		public Programmsteuerkonstanten Programmsteuerkonstanten
		{
			// Both this and Standardwerte build a fresh Konstanten and read its full list on every
			// access.
			get { return new Programmsteuerkonstanten(Konstanten.Alle); }
		}

		/////////////////////////////////////////////////////////////
		public Standardwerte Standardwerte
		{
			get { return new Standardwerte(Konstanten.Alle); }
		}

		/////////////////////////////////////////////////////////////
		public BerechtigungViewList Berechtigungen
		{
			get	{ return new BerechtigungViewList((BerechtigungViewDataAdapter)GetDataAdapter(Tabellennamen.Berechtigungen)); }
		}

		/////////////////////////////////////////////////////////////
		public DAL.Textbaustein.TextbausteinViewList Textbausteine
		{
			get { return new DAL.Textbaustein.TextbausteinViewList((Textbaustein.DBAL.TextbausteinViewDataAdapter)GetDataAdapter(Tabellennamen.Textbausteine)); }
		}

		/////////////////////////////////////////////////////////////
		public DAL.Postleitzahlen.PLZViewList Postleitzahlen
		{
			get { return new DAL.Postleitzahlen.PLZViewList((DAL.Postleitzahlen.DBAL.PLZViewDataAdapter)GetDataAdapter("Postleitzahlen")); }
		}

		/////////////////////////////////////////////////////////////
		public void RefreshKonfigurationen()
		{
			// Einlesen der Dateien.
			DataSet dsKonfiguration = new DataSet();
			// Uses new adapters created on each call, not the ones in _DataAdapters, so the
			// table-version check does not apply here.
			Stammdaten.DBAL.KonfigurationViewDataAdapter da = new Stammdaten.DBAL.KonfigurationViewDataAdapter(Database.ServerConnection, Tabellennamen);
			da.Fill(dsKonfiguration);

			DataSet dsFormularTexte = new DataSet();
			Stammdaten.DBAL.FormularTexteViewDataAdapter da2 = new Stammdaten.DBAL.FormularTexteViewDataAdapter(Database.ServerConnection, Tabellennamen);
			da2.Fill(dsFormularTexte);

			// Relies on the filled DataSets holding tables named "Konfigurationen" and
			// "FormularTexte".
			this.Konfigurationen.Refresh(
				new DAL.Konfiguration.KonfigurationViewList(dsKonfiguration.Tables["Konfigurationen"]),
				new DAL.Konfiguration.KonfigurationViewList(dsFormularTexte.Tables["FormularTexte"])
				);
		}

		/////////////////////////////////////////////////////////////
		public string Benutzerrolle
		{
			get
			{
				BerechtigungItemView biv = this.Berechtigungen[Benutzername];
				// A missing entry yields "*", which the constructor treats as the signal to skip
				// loading the user.
				if (biv == null) return "*";
				return biv.Benutzerrolle;
			}
		}
		/////////////////////////////////////////////////////////////
		public Kontakt.KontaktItemView Benutzerfilter
		{
			get { return _Benutzerfilter; }
			set
			{
				// Setting the same value or null changes nothing and raises no event; otherwise
				// subscribers are called with null event args.
				if (_Benutzerfilter == value) return;
				if (value == null) return;
				_Benutzerfilter = value;
				if (BenutzerfilterChangedHandler != null)
					BenutzerfilterChangedHandler(this, null);
			}
		}

		/// <summary>
		/// Custom accessors wrap the private delegate so the setter above can invoke it directly.
		/// </summary>
		public event EventHandler BenutzerfilterChanged
		{
			add { BenutzerfilterChangedHandler += value; }
			remove { BenutzerfilterChangedHandler -= value; }
		}

		/////////////////////////////////////////////////////////////
		public int VerpackungsmengeNachkommastellen
		{
			get
			{
				// Three decimal places only when the customer-specific switch contains "FLIESEN"
				// (case-sensitive), otherwise zero; the property below uses the same rule.
				if (this.Projektschalter(ProjektschalterID.KundenspezifischeAnpassung).IndexOf("FLIESEN") == -1)
				{
					return 0;
				}
				return 3;
			}
		}

		/////////////////////////////////////////////////////////////
		public int VerrechnungsmengeNachkommastellen
		{
			get
			{
				if (this.Projektschalter(ProjektschalterID.KundenspezifischeAnpassung).IndexOf("FLIESEN") == -1)
				{
					return 0;
				}
				return 3;
			}
		}

		/////////////////////////////////////////////////////////////
		public string Projektschalter(DAL.Konstante.ProjektschalterID id)
		{
			// Returns the Wert of the first constant whose Nummer equals the enum value, or ""
			// when there is none.
			KonstanteViewList kvl = this.Konstanten.Projektschalter;
			if (kvl.Count == 0) return "";
			foreach (KonstanteItemView kiv in kvl)
			{
				if (kiv.Nummer == (int)id)
					return kiv.Wert;
			}
			return "";
		}

		/////////////////////////////////////////////////////////////
		public DateTime DatenAnzeigenAb
		{
			get
			{
				// Computed once per instance and cached, so later changes to the switch are not
				// seen.
				if (datenEinlesenAb == null)
				{
					DateTime dt = new DateTime(1900, 1, 1);
					try
					{
						DateTimeFormatInfo dtFormat = new CultureInfo("de-DE").DateTimeFormat;
						// The first ten characters are parsed with German date format; a switch
						// shorter than ten characters makes Substring throw, and that, like any
						// parse failure, falls back to the default below.
						dt = Convert.ToDateTime(this.Projektschalter(ProjektschalterID.DatenEinlesenAb).Substring(0, 10), dtFormat);

					}
					catch
					{
						dt = new DateTime(1900, 1, 1);
					}
					datenEinlesenAb = dt;
				}
				return (DateTime)datenEinlesenAb;

			}
		}

		public bool PositionsPreisNichtNeuBerechnen
		{
			get
			{
				// A space is appended so an empty switch still has a first character; the first
				// character, upper-cased, must be J, Y or 1. Example: "ja" gives "J" and true, ""
				// gives " " and false.
				return ("JY1".IndexOf((this.Projektschalter(ProjektschalterID.PositionsPreisNichtNeuBerechnen) + " ").Substring(0, 1).ToUpper()) != -1);
			}
		}

		/////////////////////////////////////////////////////////////
		public string SprachenText(int Nummer)
		{
			// Same lookup as Projektschalter over the language constants, returning Bezeichnung
			// instead of Wert.
			KonstanteViewList kvl = this.Konstanten.Sprache;
			if (kvl.Count == 0) return "";
			foreach (KonstanteItemView kiv in kvl)
			{
				if (kiv.Nummer == Nummer)
					return kiv.Bezeichnung;
			}
			return "";
		}

		///////////////////////////////////
		public Artikel.ArtikelViewList ArtikelViewList()
		{
			// Tabellennamen.Artikel is not registered by this constructor, so it must already be a
			// key in _DataAdapters before these overloads are called; the overload without
			// arguments passes false.
			return new Artikel.ArtikelViewList((Artikel.DBAL.ArtikelViewDataAdapter)GetDataAdapter(Tabellennamen.Artikel), false);
		}

		///////////////////////////////////
		public Artikel.ArtikelViewList ArtikelViewList(bool NurArtikelMitEinzelstückverwaltung)
		{
			return new Artikel.ArtikelViewList((Artikel.DBAL.ArtikelViewDataAdapter)GetDataAdapter(Tabellennamen.Artikel), NurArtikelMitEinzelstückverwaltung);
		}

		///////////////////////////////////
		public Artikel.ArtikelViewList ArtikelViewList(bool NurArtikelMitEinzelstückverwaltung,bool NurAktiveArtikel)
		{
			return new Artikel.ArtikelViewList((Artikel.DBAL.ArtikelViewDataAdapter)GetDataAdapter(Tabellennamen.Artikel), NurArtikelMitEinzelstückverwaltung,NurAktiveArtikel);
		}


		///////////////////////////////////
		public DAL.Kontakt.KontaktViewList KontaktViewList
		{
			get
			{
				// All contact lists share the Adressen adapter and differ only in the Adressart
				// filter passed in.
				return new DAL.Kontakt.KontaktViewList((DAL.Kontakt.DBAL.KontaktViewDataAdapter)GetDataAdapter(Tabellennamen.Adressen), DAL.Kontakt.Adressart.Alle);
			}
		}
		///////////////////////////////////
		public DAL.Kontakt.KontaktViewList KundenViewList
		{
			get
			{
				return new DAL.Kontakt.KontaktViewList((DAL.Kontakt.DBAL.KontaktViewDataAdapter)GetDataAdapter(Tabellennamen.Adressen), DAL.Kontakt.Adressart.Kunden);
			}
		}

		public DAL.Kontakt.KontaktViewList MitarbeiterViewList
		{
			get
			{
				return new DAL.Kontakt.KontaktViewList((DAL.Kontakt.DBAL.KontaktViewDataAdapter)GetDataAdapter(Tabellennamen.Adressen), DAL.Kontakt.Adressart.Mitarbeiter);
			}
		}

		public DAL.Kontakt.KontaktViewList LieferantenViewList
		{
			get
			{
				return new DAL.Kontakt.KontaktViewList((DAL.Kontakt.DBAL.KontaktViewDataAdapter)GetDataAdapter(Tabellennamen.Adressen), DAL.Kontakt.Adressart.Lieferanten);
			}
		}

		public DAL.Kontakt.KontaktViewList VertreterViewList
		{
			get
			{
				return new DAL.Kontakt.KontaktViewList((DAL.Kontakt.DBAL.KontaktViewDataAdapter)GetDataAdapter(Tabellennamen.Adressen), DAL.Kontakt.Adressart.Vertreter);
			}
		}
		///////////////////////////////////
		public string FirmenLogoDatei
		{
			get
			{
				// A missing logo entry yields an empty path instead of null.
				if (Konfigurationen.FirmenLogo != null)
					return Konfigurationen.FirmenLogo.Wert;
				else
					return "";
			}
		}

		public string FirmenLogo2Datei
		{
			get
			{
				if (Konfigurationen.FirmenLogo2 != null)
					return Konfigurationen.FirmenLogo2.Wert;
				else
					return "";
			}
		}
		#endregion

		#region Hilfs-Methoden
		/// <summary>
		/// Tables with no registered adapter are skipped; the method is virtual so derived classes
		/// can change the check.
		/// </summary>
		protected  virtual void CheckTableVersion(string Tablename)
		{
			// nicht alle Tabellen MÜSSEN auf Änderungen überprüft werden
			if (!this._DataAdapters.ContainsKey(Tablename)) return;
			int AktuelleTabellenversion = this.MasterDaten.TabellenVersion(Tablename);
			DALItemViewDataAdapter da = (DALItemViewDataAdapter)this._DataAdapters[Tablename];
			// Example: adapter version 3, MasterDaten reports 4, so the adapter is cleared and set
			// to 4, and the next call returns here early. If MasterDaten reports -1 the stored
			// version is left unchanged, so the mismatch remains and the adapter is cleared on
			// every call.
			if (da.Tabellenversion == AktuelleTabellenversion) return;
			da.Clear();
			if (AktuelleTabellenversion != -1) da.Tabellenversion = AktuelleTabellenversion;
		}

		/////////////////////////////////////////////////////////////
		/// <summary>
		/// Liest einen DataAdapter zu einer Tabelle der Firma aus der Hashtable.
		/// </summary>
		/// <param name="Tablename">Name der Tabelle</param>
		/// <returns>DataAdapter zur Tabelle</returns>
		protected DALItemViewDataAdapter GetDataAdapter(string Tablename)
		{
			// The assert runs only in debug builds; the version check comes before returning, so
			// callers always receive an adapter whose cached version has been checked.
			Debug.Assert(this._DataAdapters.ContainsKey(Tablename));
			// zuerst überprüfen, ob die Tabellenstruktur noch in Ordnung ist.
			CheckTableVersion(Tablename);
			return (DALItemViewDataAdapter)this._DataAdapters[Tablename];
		}
		#endregion


	}
}
