/*
 * Covers data layer branches that no mask reaches, using the DAL classes directly on a fresh
 * company. Each test writes records through New, property setters and Update. It then reads them
 * back with a separate object through Refresh, so the checked values come from the database.
 */
using System;
using DAL.Aktivität;
using DAL.Artikel;
using DAL.Einkaufskondition;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Kontakt;
using DAL.Verkaufskondition;
using DAL.Vertreterprovision;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Zweige der Stammdatenskripte, die keine Maske erreicht: Ansprechpartner und Benutzerfilter der Aktivitäten,
	/// unbekannte EAN, Provision und Konditionen eines Artikels am Datum.
	/// </summary>
	public class StammdatenSkriptTests
	{
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		[Fact]
		public void AnsprechpartnerMitDenWerbeCodesDerAdresseUndBenutzerfilterDerAktivitäten()
		{
			Kontakt maier = Adresse(fd, 10, "K", "Maier"), huber = Adresse(fd, 11, "K", "Huber");
			((KontaktItem)huber).WerbeCodes = "1 5 ";
			huber.AnsprechKontakte.Add(View(maier));
			huber.Update();
			AktivitätItem anruf = huber.NewAktivität;
			anruf.Beschreibung = "Anruf";
			huber.Aktivitäten.Add(anruf);
			// Activities are saved by their own call, after the address Update.
			huber.UpdateAktivitäten();

			Kontakt k = new Kontakt(fd);
			k.Refresh(huber.ID);
			Assert.Equal("Maier", ((KontaktItemView)k.AnsprechKontakte[0]).Zuname);
			Assert.Equal(1, k.Aktivitäten.Count);
			maier.Refresh(maier.ID);
			// The first address, only a contact person of the second, now carries the codes "1 5 "
			// as well.
			Assert.Equal("1 5 ", ((KontaktItem)maier).WerbeCodes);

			// Benutzerfilter auf eine andere Adresse: deren Aktivitäten gibt es nicht
			fd.Benutzerfilter = View(maier);
			// A newly built view is passed here, and the removal still takes effect, as the count
			// of 0 below shows.
			huber.AnsprechKontakte.Remove(View(maier));
			huber.Update();
			k.Refresh(huber.ID);
			// With the user filter set to the first address, the second address's activity is no
			// longer returned.
			Assert.Equal(0, k.Aktivitäten.Count);
			Assert.Equal(0, k.AnsprechKontakte.Count);
		}

		[Fact]
		public void UnbekannteEANLeertDenArtikel()
		{
			Artikel schraube = NeuerArtikel(fd, "4711", "Schraube", "9001234567890");
			Artikel a = new Artikel(fd);
			// Finds the article by the EAN stored in its additional article data.
			a.RefreshArtikelEAN("9001234567890");
			Assert.Equal(schraube.ID, a.ID);
			a.RefreshArtikelEAN("1");
			// An unknown code does not keep the previously loaded article; the object becomes
			// empty.
			Assert.True(a.Empty);
		}

		[Fact]
		public void PreiseUndKonditionenDesArtikelsAmDatum()
		{
			Kontakt lieferant = Adresse(fd, 10, "L", "Holz AG"), kunde = Adresse(fd, 11, "K", "Huber"), vertreter = Adresse(fd, 12, "V", "Vertreter");
			Artikel schraube = NeuerArtikel(fd, "4711", "Schraube");
			// Price list and product group are the company's defaults, so every condition below
			// shares them.
			KonstanteItemView pl = fd.Standardwerte[KonstanteKennung.Preisliste], wg = fd.Standardwerte[KonstanteKennung.Warengruppen];
			PreislisteItem p = schraube.Preisliste(pl);
			p.Verkaufspreis = 2.5;
			schraube.Preislisten.Add(p);
			EinkaufspreisItem e = schraube.Einkaufspreis(View(lieferant));
			e.Einkaufspreis = 1.2;
			schraube.Einkaufspreise.Add(e);
			schraube.Update();
			ArtikelItemView artikel = new ArtikelItemView((ArtikelItem)schraube);

			Einkaufskondition ek = new Einkaufskondition(fd);
			ek.New(View(lieferant), pl, wg, artikel);
			((EinkaufskonditionItem)ek).Rabatt_1 = 3;
			ek.Update();
			// eine allgemeine Verkaufskondition der Warengruppe und eine genauere für den Artikel
			Verkaufskondition allgemein = new Verkaufskondition(fd);
			// KeinArtikel makes this a condition for the whole product group, with discount 1.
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

			Vertreterprovision vpg = new Vertreterprovision(fd);
			// Looking up by representative, customer, price list, article and today's date finds
			// the saved commission.
			vpg.Refresh(View(vertreter), View(kunde), pl, artikel, DateTime.Today);
			Assert.Equal(vp.ID, vpg.ID);
			Artikel a = new Artikel(fd);
			a.RefreshEinkauf(artikel, View(lieferant), pl, DateTime.Today);
			Assert.Equal(1.2, a.AktuellerEinkaufspreis.Einkaufspreis);
			Assert.Equal(3, a.AktuelleEinkaufskondition.Rabatt_1);
			// Of the two sales conditions, the one for the article wins: discount 4, not the
			// group's 1.
			a.RefreshVerkauf(artikel, View(kunde), View(vertreter), pl, DateTime.Today);
			Assert.Equal(2.5, a.AktuellePreisliste.Verkaufspreis);
			Assert.Equal(4, a.AktuelleVerkaufskondition.Rabatt_1);
			Assert.Equal(5, a.AktuelleVertreterprovision.Provision_1);
			a.RefreshVerkauf(artikel, View(kunde), View(vertreter), pl, DateTime.Today.AddDays(-1));
			// For yesterday neither sales condition is found, not even the group condition.
			Assert.Null(a.AktuelleVerkaufskondition);
		}
	}
}
