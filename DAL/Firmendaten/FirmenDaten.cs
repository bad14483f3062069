/*
 * Gives the screens of one company their data lists. The constructor registers the article and
 * address data adapters in the inherited adapter table, keyed by the company's own table names.
 * The other public methods each build a new view list over a new data adapter that shares the
 * database connection and the company's Tabellennamen. Callers pass their ranges, direction or
 * record kind straight through to that adapter.
 */
using System;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Kontakt;
using DAL.Konstante;
using DAL.Stammdaten;

namespace DAL.Firmendaten
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Die Daten einer Firma: die Stammdaten und die Listen, die die Masken lesen.
	/// </summary>
	public class FirmenDaten : FirmenStammdaten
	{
		public FirmenDaten(global::DBAL.Database Database, DAL.Masterdaten.FirmaItemView fiv, Tabellennamen Tabellennamen, DAL.Masterdaten.MasterDaten Masterdaten, string Benutzername)
			: base(Database, fiv, Tabellennamen, Masterdaten, Benutzername)
		{
			_DataAdapters[Tabellennamen.Artikel] = new DAL.Artikel.DBAL.ArtikelViewDataAdapter(Database.ServerConnection, Tabellennamen);
			_DataAdapters[Tabellennamen.Adressen] = new DAL.Kontakt.DBAL.KontaktViewDataAdapter(Database.ServerConnection, Tabellennamen);
		}

		/////////////////////////////////////////////////////////////
		/// <summary>
		/// Aktivitäten im Zeitraum, deren Verantwortlicher, Adresse und Status in den Bereichen liegen,
		/// eingeschränkt auf den Benutzerfilter.
		/// </summary>
		public DAL.Aktivität.AktivitätViewList AktivitätViewList(DateTime Von, DateTime Bis, KontaktItemView VerantwortlicherVon, KontaktItemView VerantwortlicherBis,
			KontaktItemView AdresseVon, KontaktItemView AdresseBis, KonstanteItemView StatusVon, KonstanteItemView StatusBis)
		{
			// Missing limits become open values. No user filter passes Guid.Empty, and missing
			// status limits become 0 and int.MaxValue. Contacts are passed as names built by Name.
			return new DAL.Aktivität.AktivitätViewList(new DAL.Aktivität.DBAL.AktivitätViewDataAdapter(Database.ServerConnection, Tabellennamen,
				Benutzerfilter == null ? Guid.Empty : Benutzerfilter.ID, Von, Bis,
				Name(VerantwortlicherVon), Name(VerantwortlicherBis), Name(AdresseVon), Name(AdresseBis),
				StatusVon == null ? 0 : StatusVon.Nummer, StatusBis == null ? int.MaxValue : StatusBis.Nummer));
		}

		private static string Name(KontaktItemView Kontakt)
		{
			// A missing contact, or one with an empty ID, yields null. Otherwise the result is the
			// surname and first name joined by one space, e.g. Zuname "A" and Vorname "B" give "A
			// B".
			return (Kontakt == null || Kontakt.ID == Guid.Empty) ? null : Kontakt.Zuname + " " + Kontakt.Vorname;
		}

		/////////////////////////////////////////////////////////////
		public DAL.Vertreterprovision.VertreterprovisionViewList VertreterprovisionViewList(int Vertreternummer, FetchDirection FetchDir)
		{
			return new DAL.Vertreterprovision.VertreterprovisionViewList(new DAL.Vertreterprovision.DBAL.VertreterprovisionViewDataAdapter(Database.ServerConnection, Tabellennamen, Vertreternummer, FetchDir));
		}

		/////////////////////////////////////////////////////////////
		public DAL.Auftrag.KopfzeileViewList KopfzeileViewList(Kopfzeilenart Kopfzeilenart)
		{
			return new DAL.Auftrag.KopfzeileViewList(new DAL.Auftrag.DBAL.KopfzeileViewDataAdapter(Database.ServerConnection, Tabellennamen, Kopfzeilenart));
		}

		/////////////////////////////////////////////////////////////
		public KundeninfoViewList Kundeninformationen(KontaktItemView Kunde)
		{
			// Kunde must not be null, because its ID is read directly.
			return new KundeninfoViewList(new DAL.Kontakt.DBAL.KundeninfoViewDataAdapter(Database.ServerConnection, Tabellennamen, Kunde.ID));
		}
	}
}
