using System;
using DAL.Aktivität;
using DAL.Artikel;
using DAL.Berechtigung;
using DAL.Common.DBAL;
using DAL.Einkaufskondition;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Kontakt;
using DAL.Rechnungsanschrift;
using DAL.Verkaufskondition;
using DAL.Vertreterprovision;
using Xunit;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Skripte der Stammdaten über ihre DALItems: Adressen, Artikel, Konditionen, Provisionen,
	/// Rechnungsanschriften und Berechtigungen.
	/// </summary>
	public class StammdatenSkriptTests
	{
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		#region Hilfsmethoden
		private Kontakt Adresse(string Zuname, string Art)
		{
			Kontakt k = new Kontakt(fd);
			k.New();
			((KontaktItem)k).Zuname = Zuname;
			((KontaktItem)k).Adressart = Art;
			k.Update();
			return k;
		}

		private static KontaktItemView View(Kontakt k)
		{
			return new KontaktItemView((KontaktItem)k);
		}

		/// <summary>
		/// Artikel 4711 mit EAN, Staffelpreis, Standardpreisliste 2,5 und Einkaufspreis 1,2 beim Lieferanten.
		/// </summary>
		private Artikel Schraube(Kontakt Lieferant)
		{
			Artikel a = new Artikel(fd);
			a.New("4711", fd.Standardwerte);
			((ArtikelItem)a).Bezeichnung = "Schraube";
			((ArtikelItem)a).ArtikelCodeNummer = "S1";
			a.Artikelzusatzdaten.EAN_Nummer = "9001234567890";
			a.Artikelstaffelpreise.Ab_Menge1 = 10;
			a.Artikelstaffelpreise.Preis1 = 2;
			PreislisteItem p = a.Preisliste(fd.Standardwerte[KonstanteKennung.Preisliste]);
			p.Verkaufspreis = 2.5;
			a.Preislisten.Add(p);
			EinkaufspreisItem e = a.Einkaufspreis(View(Lieferant));
			e.Einkaufspreis = 1.2;
			a.Einkaufspreise.Add(e);
			a.Update();
			return a;
		}
		#endregion

		[Fact]
		public void AdresseMitKundendatenAnsprechpartnerUndAktivitätBlätternUndLöschen()
		{
			Kontakt maier = Adresse("Maier", "K");
			Kontakt huber = new Kontakt(fd);
			huber.New();
			((KontaktItem)huber).Zuname = "Huber";
			((KontaktItem)huber).WerbeCodes = "1 5 ";
			huber.Kundenzusatzdaten.UID_NR = "ATU12345678";
			huber.AnsprechKontakte.Add(View(maier));
			huber.Update();
			AktivitätItem anruf = huber.NewAktivität;
			anruf.Beschreibung = "Anruf";
			huber.Aktivitäten.Add(anruf);
			huber.UpdateAktivitäten();

			Kontakt k = new Kontakt(fd);
			k.Refresh(huber.ID);
			Assert.Equal("ATU12345678", k.Kundenzusatzdaten.UID_NR);
			Assert.Equal(Guid.Empty, k.Kundenzusatzdaten.Vertreter1.ID);
			Assert.Equal("Maier", ((KontaktItemView)k.AnsprechKontakte[0]).Zuname);
			Assert.Equal("Anruf", ((AktivitätItem)k.Aktivitäten[0]).Beschreibung);
			Assert.Equal(fd.Benutzer.ID, ((AktivitätItem)k.Aktivitäten[0]).Erfasser.ID);
			maier.Refresh(maier.ID);
			Assert.Equal("1 5 ", ((KontaktItem)maier).WerbeCodes);

			k.Refresh(FetchDirection.First);
			Assert.Equal("test", ((KontaktItem)k).Zuname);
			k.Refresh(FetchDirection.next);
			Assert.Equal("Maier", ((KontaktItem)k).Zuname);
			k.Refresh(FetchDirection.next);
			Assert.Equal("Huber", ((KontaktItem)k).Zuname);
			k.Refresh(FetchDirection.prev);
			Assert.Equal("Maier", ((KontaktItem)k).Zuname);

			// Benutzerfilter auf eine andere Adresse: deren Aktivitäten gibt es nicht
			fd.Benutzerfilter = View(maier);
			huber.AnsprechKontakte.Remove(View(maier));
			huber.Update();
			k.Refresh(huber.ID);
			Assert.Equal(0, k.Aktivitäten.Count);
			Assert.Equal(0, k.AnsprechKontakte.Count);

			huber.Delete();
			k.Refresh(FetchDirection.Last);
			Assert.Equal("Maier", ((KontaktItem)k).Zuname);
			k.Refresh(huber.ID);
			Assert.True(((KontaktItem)k).Gelöscht);
		}

		[Fact]
		public void ArtikelNachNummerCodeUndEANMitZusatzdatenPreisenUndBestand()
		{
			Artikel schraube = Schraube(Adresse("Holz AG", "L"));
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames(
				"INSERT INTO $LAGERMENGEN$ (ID, ArtikelID, Bestand) VALUES ('" + Guid.NewGuid() + "', '" + schraube.ID + "', 7.5)"));

			Artikel a = new Artikel(fd);
			a.Refresh("", FetchDirection.First);
			Assert.Equal(schraube.ID, a.ID);
			Assert.Equal("9001234567890", a.Artikelzusatzdaten.EAN_Nummer);
			Assert.Equal(2, a.Artikelstaffelpreise.Preis1);
			Assert.Equal(2.5, ((PreislisteItem)a.Preislisten[0]).Verkaufspreis);
			Assert.Equal("Holz AG", ((EinkaufspreisItem)a.Einkaufspreise[0]).Lieferant.Zuname);
			Assert.Equal(7.5, a.Bestand);
			Assert.Equal(0, a.InBe_Menge);

			a.Refresh(ArtikelnummerConverter.ToDBValue("4711"), FetchDirection.Exact);
			Assert.Equal("Schraube", ((ArtikelItem)a).Bezeichnung);
			a.RefreshArtikelcode(((ArtikelItem)schraube).ArtikelCode, FetchDirection.Exact);
			Assert.Equal(schraube.ID, a.ID);
			a.RefreshArtikelEAN("9001234567890");
			Assert.Equal(schraube.ID, a.ID);
			a.RefreshArtikelEAN("1");
			Assert.True(a.Empty);
		}

		[Fact]
		public void KonditionenUndProvisionNachSchlüsselUndPreiseAmDatum()
		{
			Kontakt lieferant = Adresse("Holz AG", "L"), kunde = Adresse("Huber", "K"), vertreter = Adresse("Vertreter", "V");
			Artikel schraube = Schraube(lieferant);
			ArtikelItemView artikel = new ArtikelItemView((ArtikelItem)schraube);
			KonstanteItemView pl = fd.Standardwerte[KonstanteKennung.Preisliste], wg = fd.Standardwerte[KonstanteKennung.Warengruppen];

			Einkaufskondition ek = new Einkaufskondition(fd);
			ek.New(View(lieferant), pl, wg, artikel);
			((EinkaufskonditionItem)ek).Rabatt_1 = 3;
			ek.Update();
			// eine allgemeine Verkaufskondition der Warengruppe und eine genauere für den Artikel
			Verkaufskondition allgemein = new Verkaufskondition(fd);
			allgemein.New(View(kunde), pl, wg, ArtikelItemView.KeinArtikel);
			((VerkaufskonditionItem)allgemein).Rabatt_1 = 1;
			allgemein.Update();
			Verkaufskondition vk = new Verkaufskondition(fd);
			vk.New(View(kunde), pl, wg, artikel);
			((VerkaufskonditionItem)vk).Rabatt_1 = 4;
			vk.Update();
			Vertreterprovision vp = new Vertreterprovision(fd);
			vp.New(View(vertreter), View(kunde), pl, wg, artikel);
			((VertreterprovisionItem)vp).Provision_1 = 5;
			vp.Update();

			Einkaufskondition ekg = new Einkaufskondition(fd);
			ekg.Refresh(View(lieferant), FetchDirection.curr, pl, wg, artikel);
			Assert.Equal(3, ((EinkaufskonditionItem)ekg).Rabatt_1);
			Verkaufskondition vkg = new Verkaufskondition(fd);
			vkg.Refresh(View(kunde), FetchDirection.curr, pl, wg, ArtikelItemView.KeinArtikel);
			Assert.Equal(1, ((VerkaufskonditionItem)vkg).Rabatt_1);
			vkg.Refresh(new VerkaufskonditionItemView((VerkaufskonditionItem)vk));
			Assert.Equal(4, ((VerkaufskonditionItem)vkg).Rabatt_1);
			Vertreterprovision vpg = new Vertreterprovision(fd);
			vpg.Refresh(View(vertreter), View(kunde), FetchDirection.curr, pl, wg, artikel);
			Assert.Equal(5, ((VertreterprovisionItem)vpg).Provision_1);
			vpg.Refresh(View(vertreter), View(kunde), pl, artikel, DateTime.Today);
			Assert.Equal(vp.ID, vpg.ID);
			vpg.Refresh((VertreterprovisionItemView)fd.VertreterprovisionViewList(View(vertreter).Nummer, FetchDirection.curr)[0]);
			Assert.Equal("Huber", ((VertreterprovisionItem)vpg).Kunde.Zuname);

			Artikel a = new Artikel(fd);
			a.RefreshEinkauf(artikel, View(lieferant), pl, DateTime.Today);
			Assert.Equal(1.2, a.AktuellerEinkaufspreis.Einkaufspreis);
			Assert.Equal(3, a.AktuelleEinkaufskondition.Rabatt_1);
			a.RefreshVerkauf(artikel, View(kunde), View(vertreter), pl, DateTime.Today);
			Assert.Equal(2.5, a.AktuellePreisliste.Verkaufspreis);
			Assert.Equal(4, a.AktuelleVerkaufskondition.Rabatt_1);
			Assert.Equal(5, a.AktuelleVertreterprovision.Provision_1);
			a.RefreshVerkauf(artikel, View(kunde), View(vertreter), pl, DateTime.Today.AddDays(-1));
			Assert.Null(a.AktuelleVerkaufskondition);
		}

		[Fact]
		public void RechnungsanschriftNachNummerUndIDUndBerechtigungOhneKontakt()
		{
			Kontakt huber = Adresse("Huber", "K");
			Rechnungsanschrift r = new Rechnungsanschrift(fd.Database.ServerConnection, fd.Tabellennamen);
			r.New(View(huber), "ATU1");
			((RechnungsanschriftItem)r).Ort = "Wien";
			r.Update();

			Rechnungsanschrift g = new Rechnungsanschrift(fd.Database.ServerConnection, fd.Tabellennamen);
			g.Refresh(FetchDirection.next);
			Assert.Equal(r.ID, g.ID);
			Assert.Equal("Huber", ((RechnungsanschriftItem)g).Anschrift.Zuname);
			g.Refresh(FetchDirection.next);
			Assert.True(g.Empty);
			g.Refresh(r.ID);
			Assert.Equal("Wien", ((RechnungsanschriftItem)g).Ort);

			// ohne Kontakt findet die Berechtigung die leere Adresse
			Berechtigung b = new Berechtigung(fd.Database.ServerConnection, fd.Tabellennamen);
			b.New();
			((BerechtigungItem)b).Benutzername = "gast";
			b.Update();
			Berechtigung bg = new Berechtigung(fd.Database.ServerConnection, fd.Tabellennamen);
			bg.Refresh(b.ID);
			Assert.Equal("gast", ((BerechtigungItem)bg).Benutzername);
			Assert.Equal(Guid.Empty, ((BerechtigungItem)bg).Kontakt.ID);
		}
	}
}
