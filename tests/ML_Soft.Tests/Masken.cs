using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Kontakt;
using DAL.Masterdaten;
using GalleLin;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Bedienung einer Maske wie im Hauptfenster: Menüpunkte nach ihrem Text, Felder nach ihrem Namen.
	/// </summary>
	static class Masken
	{
		public static T Erzeugt<T>(T Maske) where T : Control
		{
			Maske.CreateControl();
			return Maske;
		}

		public static void Klick(ControlBase Maske, string Menüpunkt)
		{
			// Searches only the mask's top-level items and clicks the first with matching text.
			foreach (MenuItem m in Maske.MenuItems)
				if (m.Text == Menüpunkt) { m.PerformClick(); return; }
			// An unknown text fails with that text, so a renamed menu item shows up at once.
			throw new System.ArgumentException(Menüpunkt);
		}

		/// <summary>
		/// Tippt den Text ins Feld und drückt die Eingabetaste.
		/// </summary>
		public static void Eingabe(Control Feld, string Text)
		{
			Feld.Text = Text;
			BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
			// Both methods are protected. OnKeyDown runs only if ProcessDialogKey does not handle
			// Return.
			if (!(bool)typeof(Control).GetMethod("ProcessDialogKey", f).Invoke(Feld, new object[] { Keys.Return }))
				typeof(Control).GetMethod("OnKeyDown", f).Invoke(Feld, new object[] { new KeyEventArgs(Keys.Return) });
		}

		/// <summary>
		/// Beantwortet jede Meldung, die während der Aktion aufgeht, mit der Antwort.
		/// </summary>
		public static void Antworten(DialogResult Antwort, Action Aktion)
		{
			// The timer only ticks while a message loop runs, for example under a modal dialog
			// opened by Aktion. Each tick answers the first modal form.
			Timer t = new Timer();
			t.Interval = 50;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal) { f.DialogResult = Antwort; return; }
			};
			t.Start();
			// finally stops the timer even if Aktion throws.
			try { Aktion(); }
			finally { t.Stop(); }
		}

		/// <summary>
		/// Öffnet das Hauptfenster für den Benutzer wie GalleLin nach der Anmeldung; der Hinweis zur Lizenz wird geschlossen.
		/// </summary>
		public static MainWindow Hauptfenster(MasterDaten MasterDaten, string Benutzername)
		{
			// First throws if no user has that name.
			MainWindow mw = new MainWindow(MasterDaten.Database, MasterDaten, MasterDaten.Benutzer.Cast<BenutzerItemView>().First(b => b.Benutzername == Benutzername));
			// DoEvents lets the window finish showing; the licence notice is answered with OK.
			Antworten(DialogResult.OK, delegate { mw.Show(); Application.DoEvents(); });
			return mw;
		}

		private static IEnumerable<MenuItem> Alle(Menu.MenuItemCollection Items)
		{
			foreach (MenuItem mi in Items)
			{
				yield return mi;
				// Depth first, with the parent before its children.
				foreach (MenuItem sub in Alle(mi.MenuItems)) yield return sub;
			}
		}

		/// <summary>
		/// Der Menüpunkt des Hauptfensters mit der ID aus MainMenu.xml.
		/// </summary>
		public static MenuItem Punkt(MainWindow mw, string ID)
		{
			// Null if no item has this ID as its Tag.
			return Alle(mw.Menu.MenuItems).FirstOrDefault(mi => (mi.Tag as string) == ID);
		}

		/// <summary>
		/// Legt über die Datenschicht eine Adresse der Art (K, L, M, V) mit der Nummer an.
		/// </summary>
		public static Kontakt Adresse(FirmenDaten fd, int Nummer, string Art, string Zuname)
		{
			Kontakt k = new Kontakt(fd);
			k.New(Nummer);
			((KontaktItem)k).Zuname = Zuname;
			((KontaktItem)k).Adressart = Art;
			k.Update();
			return k;
		}

		public static KontaktItemView View(Kontakt k)
		{
			return new KontaktItemView((KontaktItem)k);
		}

		/// <summary>
		/// Legt über die Datenschicht einen Artikel mit den Standardwerten der Firma an.
		/// </summary>
		public static Artikel NeuerArtikel(FirmenDaten fd, string Nummer, string Bezeichnung, string EAN = "")
		{
			Artikel a = new Artikel(fd);
			a.New(Nummer, fd.Standardwerte);
			((ArtikelItem)a).Bezeichnung = Bezeichnung;
			a.Artikelzusatzdaten.EAN_Nummer = EAN;
			a.Update();
			return a;
		}

		public static T Feld<T>(Control Maske, string Name) where T : Control
		{
			// Searches all descendants; throws if the name is missing or the type differs.
			return (T)Maske.Controls.Find(Name, true)[0];
		}
	}
}
