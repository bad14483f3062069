/*
 * Tests ordering: the order proposal built from minimum and maximum stock, the orders created from
 * it per supplier, and the open deliveries and their reports. Helpers set up articles with stock
 * and supplier prices, run CreateBestellvorschlagCommand and read the stored proposals back
 * through their data adapter. The menu actions open modal dialogs, which DialogSchließen closes
 * from a timer. The two nested report classes record each text in place of drawing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Auftrag;
using DAL.Bestellwesen;
using DAL.Bestellwesen.DBAL;
using DAL.Bestellwesen.Forms;
using DAL.Bestellwesen.Reports;
using DAL.Common;
using DAL.Firmendaten;
using DAL.Konfiguration;
using DAL.Konstante;
using DAL.Kontakt;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Bestellwesen: Bestellvorschlag, Bestellungen je Lieferant, offene Lieferungen und ihre Berichte.
	/// </summary>
	public class BestellwesenTests
	{
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		/// <summary>
		/// Unlike the report classes in Berichte, these overrides do not call base, so nothing is
		/// drawn; they only collect the texts.
		/// </summary>
		class Offene : OffeneLieferungenReport
		{
			public readonly List<string> Texte = new List<string>();
			public Offene(FirmenDaten fd, OffeneLieferungen l, OffeneLieferungRestrictions r) : base(fd, l, r) { }
			protected override void DrawString(string Text, Font Font, Brush Farbe, RectangleF Rahmen) { Texte.Add(Text); }
		}

		class Bestellungen : ErzeugteBestellungen
		{
			public readonly List<string> Texte = new List<string>();
			public Bestellungen(FirmenDaten fd, BestellKopfzeile[] b) : base(fd, b) { }
			protected override void DrawString(string Text, Font Font, Brush Farbe, RectangleF Rahmen) { Texte.Add(Text); }
		}

		#region Hilfsmethoden
		/// <summary>
		/// Replaces the $...$ table placeholders with the company's table names, then runs the
		/// statement.
		/// </summary>
		private void Sql(string Befehl)
		{
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames(Befehl));
		}

		/// <summary>
		/// Artikel mit Mindest- und Höchstbestand, Lagerbestand und Einkaufspreisen je Lieferant.
		/// </summary>
		private Artikel Artikel(string Nummer, double Mindestbestand, double Höchstbestand, double Bestand, params object[] LieferantUndPreis)
		{
			// LieferantUndPreis alternates supplier view and price as a double, e.g. (holz, 2.0,
			// eisen, 1.5). An int price fails the cast to double, and an odd length runs past the
			// end of the array.
			Artikel a = new Artikel(fd);
			a.New(Nummer, fd.Standardwerte);
			((ArtikelItem)a).Bezeichnung = "Artikel " + Nummer;
			a.Artikelzusatzdaten.Mindestbestand = Mindestbestand;
			a.Artikelzusatzdaten.Höchstbestand = Höchstbestand;
			for (int i = 0; i < LieferantUndPreis.Length; i += 2)
			{
				EinkaufspreisItem e = a.Einkaufspreis((KontaktItemView)LieferantUndPreis[i]);
				e.Einkaufspreis = (double)LieferantUndPreis[i + 1];
				a.Einkaufspreise.Add(e);
			}
			a.Update();
			Sql("INSERT INTO $LAGERMENGEN$ (ID, ArtikelID, Bestand) VALUES ('" + Guid.NewGuid() + "', '" + a.ID + "', " + Bestand + ")");
			return a;
		}

		/// <summary>
		/// Builds the proposal for today, the default warehouse group and article numbers 0 to
		/// 999999999, passing Toleranz in percent and the two flags. It then loads the stored
		/// proposals from the table 'Bestellvorschläge'.
		/// </summary>
		private BestellvorschlagViewList Vorschlag(double Toleranz, bool MitMinusbestand, bool OhneLagerplatz)
		{
			new CreateBestellvorschlagCommand(fd.Database.ServerConnection, fd.Tabellennamen).CreateBestellvorschlag(DateTime.Today,
				fd.Standardwerte[KonstanteKennung.Warengruppen].ID, ArtikelnummerConverter.ToDBValue("0"), ArtikelnummerConverter.ToDBValue("999999999"),
				100, 100, Toleranz, MitMinusbestand, OhneLagerplatz, true);
			DataSet ds = new DataSet();
			new BestellvorschlagViewDataAdapter(fd.Database.ServerConnection, fd.Tabellennamen).Fill(ds);
			return new BestellvorschlagViewList(ds.Tables["Bestellvorschläge"]);
		}

		/// <summary>
		/// Schließt den nächsten modalen Dialog (Hinweis, Seitenansicht), sobald er offen ist; liefert seine Bilder.
		/// </summary>
		private static List<PictureBox> DialogSchließen()
		{
			// The list is empty when returned and is filled only when the dialog closes, so read
			// it after the action that opens the dialog has returned.
			List<PictureBox> Seiten = new List<PictureBox>();
			// A WinForms timer ticks on the UI thread only while messages are pumped, e.g. inside
			// ShowDialog. It must therefore be started before the click that opens the dialog.
			Timer t = new Timer();
			t.Interval = 50;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
					{
						t.Stop();
						// Collects the page images from a control named PanelSeiten at any depth;
						// a dialog without it adds nothing.
						Seiten.AddRange(f.Controls.Find("PanelSeiten", true).SelectMany(p => p.Controls.OfType<PictureBox>()));
						f.Close();
						return;
					}
			};
			t.Start();
			return Seiten;
		}
		#endregion

		[Fact]
		public void Vorschlag_markieren_und_je_Lieferant_bestellen_über_die_Menüpunkte()
		{
			// Setting Belegnummer to 41 makes the two orders 42 and 43 and leaves the setting at
			// 43.
			Konfiguration belegnummer = new Konfiguration(fd.Database.ServerConnection, fd.Tabellennamen);
			belegnummer.New((KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 1);
			((KonfigurationItem)belegnummer).Wert = "41";
			belegnummer.Update();
			KontaktItemView holz = View(Adresse(fd, 2, "L", "Holz AG")), eisen = View(Adresse(fd, 3, "L", "Eisen GmbH"));
			// Article 1 is proposed at 50 − 3 = 47 from Eisen at 1.50 rather than Holz at 2.00.
			// Article 2 is proposed at 20 − 1 = 19 from Holz. Article 3 has 9, above its minimum
			// 5, and is not proposed. Article 4 has no supplier.
			Artikel("1", 10, 50, 3, holz, 2.0, eisen, 1.5);
			Artikel("2", 5, 20, 1, holz, 4.0);
			Artikel("3", 5, 20, 9, holz, 1.0);
			Artikel("4", 5, 20, 0);

			BestellvorschlagControl maske = new BestellvorschlagControl(fd);
			Form form = new Form();
			form.Controls.Add(maske);
			form.Show();
			BestellvorschlagListView liste = (BestellvorschlagListView)maske.Controls.Find("BestellvorschlagListView", true)[0];

			Klick(maske, "Neue Bestellvorschlagsliste");
			Assert.Equal(3, liste.ItemCount);
			Assert.Equal(new[] { "1", "1", "Eisen GmbH", "Artikel 1", "47 Stk", 1.5.ToString("#,##0.00") + " EUR" }, liste.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			// Article 4 has no supplier, so its supplier column is empty.
			Assert.Equal("", liste.Items[2].SubItems[2].Text);

			Klick(maske, "Auswahl ein/aus");
			// Only the two proposals with a supplier are marked; they become the orders to Eisen
			// and Holz.
			Assert.Equal(2, liste.SelectedDALItemViewArrayList.Count);
			DialogSchließen();	// "Es ist kein Drucker installiert."
			Klick(maske, "Bestellungen erzeugen");
			// The first closer takes the dialog opened by Bestellungen erzeugen; this one catches
			// the preview opened by Drucken.
			List<PictureBox> vorschau = DialogSchließen();
			Klick(maske, "Drucken");
			Assert.Equal(1, vorschau.Count);
			form.Close();

			KopfzeileViewList bestellungen = fd.KopfzeileViewList(Kopfzeilenart.Bestellung);
			Assert.Equal(new[] { "42 Eisen GmbH", "43 Holz AG" }, bestellungen.Cast<KopfzeileItemView>().Select(k => k.Verwaltungsnummer + " " + k.Name));
			belegnummer.Refresh(KonfigurationKennung.Belegnummer, 1);
			Assert.Equal("43", ((KonfigurationItem)belegnummer).Wert);

			OffeneLieferungRestrictions alle = new OffeneLieferungRestrictions();
			alle.LieferantBis = alle.AuftragBis = 999999;
			alle.DatumBis = DateTime.Today.AddDays(1);
			// The open deliveries match the ordered 19 and 47, and the 47 for article 1 also shows
			// as InBe_Menge on the article.
			Assert.Equal(new[] { "Artikel 2: 19", "Artikel 1: 47" }, OffeneLieferungen.GetOffeneLieferungen(fd, alle).Cast<OffeneLieferungItemView>().Select(l => l.Bezeichnung + ": " + l.OffeneMenge));
			Artikel artikel = new Artikel(fd);
			artikel.Refresh(ArtikelnummerConverter.ToDBValue("1"), DAL.Common.DBAL.FetchDirection.fix);
			Assert.Equal(47, artikel.InBe_Menge);
		}

		[Fact]
		public void Bestellungen_je_Seite_und_offene_Lieferungen_eines_Lieferanten_auf_zwei_Seiten()
		{
			KontaktItemView holz = View(Adresse(fd, 2, "L", "Holz AG")), eisen = View(Adresse(fd, 3, "L", "Eisen GmbH"));
			Artikel("1", 10, 50, 3, eisen, 1.5);
			Artikel("2", 5, 20, 1, holz, 4.0);
			BestellvorschlagViewList vorschlag = Vorschlag(0, true, true);
			// erzeugt[0] is the order to Eisen GmbH, number 1; its position 1 is copied below.
			BestellKopfzeile[] erzeugt = Bestellvorschlag.CreateBestellungen(fd, new object[] { vorschlag[1], vorschlag[0] });

			// ohne Belegnummer folgen die Nummern auf die höchste der Tabelle; jede Bestellung auf eigener Seite
			Bestellungen b = new Bestellungen(fd, erzeugt);
			Assert.Equal(2, b.Vorschau().Length);
			// Each order page begins with its number, its date and the supplier's number and name.
			Assert.Equal(new[] { "Bestellung Nr. 1", "vom " + DateTime.Today.ToShortDateString(), "an " + eisen.Nummer + " Eisen GmbH" }, b.Texte.GetRange(b.Texte.IndexOf("Bestellung Nr. 1"), 3));
			Assert.Equal(new[] { "1", "2", "Artikel 2", "19 Stk", 4.0.ToString("#,##0.00") + " EUR" }, b.Texte.GetRange(b.Texte.IndexOf("Artikel 2") - 2, 5));

			// 59 weitere offene Positionen bei Eisen, eine schon gelieferte
			for (int n = 2; n <= 61; n++)
				Sql("INSERT INTO $POSITIONEN$ (ID, KopfzeileID, Positionsnummer, ArtikelID, Bestellmenge, Liefermenge) SELECT '" + Guid.NewGuid() + "', KopfzeileID, " + n +
					", ArtikelID, " + n + ", " + (n == 61 ? n : 0) + " FROM $POSITIONEN$ WHERE KopfzeileID = '" + erzeugt[0].ID + "' AND Positionsnummer = 1");

			BestellListenControl maske = new BestellListenControl(fd);
			Form form = new Form();
			form.Controls.Add(maske);
			form.Show();
			// The from and to fields both name Eisen, so the preview and PrepareRestrictions cover
			// only that supplier.
			maske.Controls.Find("TextBoxLieferantVon", true)[0].Text = eisen.Nummer.ToString();
			maske.Controls.Find("TextBoxLieferantBis", true)[0].Text = eisen.Nummer.ToString();
			List<PictureBox> seiten = DialogSchließen();
			Klick(maske, "Vorschau");
			Assert.Equal(2, seiten.Count);

			OffeneLieferungRestrictions auswahl = maske.PrepareRestrictions();
			form.Close();
			Offene r = new Offene(fd, OffeneLieferungen.GetOffeneLieferungen(fd, auswahl), auswahl);
			Assert.Equal(2, r.Vorschau().Length);
			Assert.Equal(60, r.Texte.Count(t => t == "Eisen GmbH"));
			Assert.DoesNotContain("Holz AG", r.Texte);
			// The last Eisen row is position 60 of order 1, ordered today, with 60 ordered and 60
			// still open.
			Assert.Equal(new[] { "1", DateTime.Today.ToShortDateString(), "60", "1", "Artikel 1", "60", "60 Stk" }, r.Texte.GetRange(r.Texte.LastIndexOf("Eisen GmbH") + 1, 7));
		}

		[Fact]
		public void Vorschlag_mit_Toleranz_Minusbestand_Lagerplatz_Bestelltem_und_normaler_Warengruppe()
		{
			KontaktItemView holz = View(Adresse(fd, 2, "L", "Holz AG"));
			Artikel("1", 10, 30, 11, holz, 1.0);	// über dem Mindestbestand, mit 20 % Toleranz darunter
			Artikel("2", 0, 0, -4, holz, 1.0);		// Minusbestand
			Artikel a = Artikel("3", 10, 30, 2, holz, 1.0);	// ohne Lagerplatz
			Artikel b = Artikel("4", 10, 30, 2, holz, 1.0);	// ohne Warengruppe, zählt zur normalen; wird bestellt
			Sql("UPDATE $ARTIKEL$ SET Lagerplatz = 'A1' WHERE ID <> '" + a.ID + "'");
			Sql("UPDATE $ARTIKEL$ SET Warengruppe = '{00000000-0000-0000-0000-000000000000}' WHERE ID = '" + b.ID + "'");

			// With tolerance 0 and both flags set: article 1 (11, minimum 10) is not proposed,
			// article 2 gets 0 − (−4) = 4, and articles 3 and 4 get 30 − 2 = 28. With 20 % and
			// both flags off: 11 is below 10 + 20 % = 12, giving 30 − 11 = 19. Article 2 drops out
			// for its negative stock and article 3 for having no Lagerplatz.
			Assert.Equal(new[] { "2: 4", "3: 28", "4: 28" }, Vorschlag(0, true, true).Cast<BestellvorschlagItemView>().Select(v => v.Artikelnummer + ": " + v.Vorschlagsmenge));
			Assert.Equal(new[] { "1: 19", "4: 28" }, Vorschlag(20, false, false).Cast<BestellvorschlagItemView>().Select(v => v.Artikelnummer + ": " + v.Vorschlagsmenge));

			// Here the only proposal is article 4. Once it is ordered, a fresh proposal is empty,
			// so quantities already on order count against the gap.
			Bestellvorschlag.CreateBestellungen(fd, new object[] { Vorschlag(0, false, false)[0] });
			Assert.Equal(0, Vorschlag(0, false, false).Count);
		}
	}
}
