/*
 * Builds an isolated database for each instance. The constructor opens a server connection on a
 * new temp folder, creates the GalleLin database, switches to it and adds the master tables.
 * NeueFirma must run after that: it first registers a constants table, because the address and
 * article tables and the firm all take it, then adds a user and the firm, and opens the firm by
 * name. Öffnen and Tabelle search the master lists in order and return null when nothing matches.
 */
using System;
using System.IO;
using DAL.Common;
using DAL.Firmendaten;
using DAL.Masterdaten;
using DBAL;

// Die Masken und die Berichte teilen statische Werte (z.B. MLReport.Firmenbezeichnung): nacheinander testen.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ML_Soft.Tests
{
	/// <summary>
	/// Eine frische Datenbank in einem eigenen Ordner mit den Tabellen der Stammdaten;
	/// NeueFirma legt Tabellen, Benutzer und Firma an wie das Setup und öffnet sie wie MainWindow.
	/// </summary>
	public class TestDatenbank
	{
		/// <summary>
		/// The GUID suffix keeps the folders of separate instances apart.
		/// </summary>
		public readonly string Ordner = Path.Combine(Path.GetTempPath(), "gallelin-" + Guid.NewGuid().ToString("N"));
		public readonly ServerConnection Server = new ServerConnection();
		public readonly Database Database;
		public readonly MasterDaten MasterDaten;

		public TestDatenbank()
		{
			Directory.CreateDirectory(Ordner);
			Server.Info = new ServerConnectionInfo(Ordner, new LoginInfo("sa", ""));
			Server.Open();
			// The database has to exist before ChangeDatabase can switch to it; CurrentDatabase
			// then refers to it.
			Server.ExecuteSQLQuery("CREATE DATABASE [GalleLin]");
			Server.ChangeDatabase("GalleLin");
			Database = Server.CurrentDatabase;
			MasterDaten = new MasterDaten(Database);
			MasterDaten.AddMastertabellen();
		}

		public FirmenDaten NeueFirma(string Bezeichnung = "Testfirma", string Benutzername = "test")
		{
			MasterDaten.AddKonstantentabelle(Bezeichnung + "Konstanten");
			TabellenItemView konstanten = Tabelle(Bezeichnung + "Konstanten");
			MasterDaten.AddAdresstabelle(Bezeichnung + "Adressen", konstanten);
			MasterDaten.AddArtikeltabelle(Bezeichnung + "Artikel", konstanten);
			BenutzerItemView benutzer = MasterDaten.AddBenutzer(Benutzername, "geheim");
			MasterDaten.AddFirma(Bezeichnung, konstanten, Tabelle(Bezeichnung + "Adressen"), Tabelle(Bezeichnung + "Artikel"), benutzer, 0);
			// Lookup is by name, so with duplicate Bezeichnung values the first firm listed is
			// returned.
			return Öffnen(Bezeichnung, Benutzername);
		}

		public FirmenDaten Öffnen(string Bezeichnung, string Benutzername)
		{
			foreach (FirmaItemView item in MasterDaten.Firmen)
				if (item.Bezeichnung == Bezeichnung)
					return new FirmenDaten(Database, item, new Tabellennamen(item.TabellenPräfix, item.Adresstabelle, item.Artikeltabelle, item.Konstantentabelle, item.Textbausteintabelle), MasterDaten, Benutzername);
			return null;
		}

		private TabellenItemView Tabelle(string Name)
		{
			foreach (TabellenItemView t in MasterDaten.Tabellen)
				if (t.Name == Name) return t;
			return null;
		}
	}
}
