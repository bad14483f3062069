/*
 * Tests the master-data lists through their own data adapters and commands. Each test builds its
 * rows with the Masken helpers, sometimes adds raw rows by SQL, then checks the count, order and
 * formatted text columns of the view list it gets back. xUnit creates one class instance per test
 * method, so fd, and with it the company the test works in, is built anew for every test.
 */
using System;
using System.Collections;
using DAL.Aktivität;
using DAL.Artikel;
using DAL.Berechtigung;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Einkaufskondition;
using DAL.Einkaufskondition.DBAL;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Kontakt;
using DAL.Kontakt.DBAL;
using DAL.Postleitzahlen;
using DAL.Verkaufskondition;
using DAL.Verkaufskondition.DBAL;
using DAL.Vertreterprovision;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Listen der Stammdaten über ihre eigenen DataAdapter und Kommandos: Blättern in Konditionen und
	/// Provisionen, Aktivitäten mit Filtern, Adressauswahl, Artikel, Berechtigungen, Postleitzahlen, nächste Kontaktnummer.
	/// </summary>
	public class AdapterTests
	{
		/// <summary>
		/// The tests read several things from this company: Standardwerte, Konstanten, Benutzer and
		/// one existing login 'test' with role Administrator, which the permissions test counts.
		/// </summary>
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		#region Hilfsmethoden
		/// <summary>
		/// A linear search by Nummer that returns the first match. If no entry has that number it
		/// returns null, and that null is then handed on as an open filter or empty value.
		/// </summary>
		private static KonstanteItemView Nummer(KonstanteViewList Liste, int Nummer)
		{
			foreach (KonstanteItemView k in Liste)
				if (k.Nummer == Nummer) return k;
			return null;
		}
		#endregion

		/// <summary>
		/// Each of the two partners of every kind gets one purchase condition, sales condition or
		/// commission for the same article. FetchDirection.fix shows the partner's own entry. next
		/// and previous move to the neighbouring partner that has an entry and wrap around at both
		/// ends.
		/// </summary>
		[Fact]
		public void KonditionenUndProvisionenBlätternZumNächstenUndVorigenPartner()
		{
			ArtikelItemView artikel = new ArtikelItemView((ArtikelItem)NeuerArtikel(fd, "4711", "Schraube"));
			KonstanteItemView pl = fd.Standardwerte[KonstanteKennung.Preisliste], wg = fd.Standardwerte[KonstanteKennung.Warengruppen];
			Kontakt kunde = Adresse(fd, 10, "K", "Huber");
			Guid[] ek = new Guid[2], vk = new Guid[2], vp = new Guid[2];
			Kontakt[] lf = new Kontakt[2], kd = new Kontakt[2], vt = new Kontakt[2];
			for (int i = 0; i < 2; i++)
			{
				// Suppliers get 20 and 22, leaving 21 for the supplier without a condition that is
				// added after the loop.
				lf[i] = Adresse(fd, 20 + 2 * i, "L", "Lieferant");
				kd[i] = Adresse(fd, 30 + i, "K", "Kunde");
				vt[i] = Adresse(fd, 40 + i, "V", "Vertreter");
				Einkaufskondition e = new Einkaufskondition(fd);
				e.New(View(lf[i]), pl, wg, artikel);
				e.Update();
				ek[i] = e.ID;
				Verkaufskondition v = new Verkaufskondition(fd);
				v.New(View(kd[i]), pl, wg, artikel);
				v.Update();
				vk[i] = v.ID;
				Vertreterprovision p = new Vertreterprovision(fd);
				// Every commission names the same customer Huber, which vpv.Kunde reads back
				// below.
				p.New(View(vt[i]), View(kunde), pl, wg, artikel);
				p.Update();
				vp[i] = p.ID;
			}
			// ohne Kondition zwischen den beiden: wird übersprungen
			Adresse(fd, 21, "L", "Lieferant");

			// One factory per kind of list, each taking a partner and a direction. Purchase and
			// sales lists are built from their data adapters, commissions through fd. The loop
			// below runs the same checks on all three.
			Func<Kontakt, FetchDirection, DALItemViewList>[] listen = {
				(k, d) => new EinkaufskonditionViewList(new EinkaufskonditionViewDataAdapter(fd.Database.ServerConnection, fd.Tabellennamen, View(k).Nummer, d)),
				(k, d) => new VerkaufskonditionViewList(new VerkaufskonditionViewDataAdapter(fd.Database.ServerConnection, fd.Tabellennamen, View(k).Nummer, d)),
				(k, d) => fd.VertreterprovisionViewList(View(k).Nummer, d) };
			Kontakt[][] partner = { lf, kd, vt };
			Guid[][] ids = { ek, vk, vp };
			// For x = 0, 1, 2 the same checks run on suppliers, customers and representatives,
			// each with its own IDs.
			for (int x = 0; x < 3; x++)
			{
				Kontakt erster = partner[x][0], zweiter = partner[x][1];
				Assert.Equal(ids[x][0], listen[x](erster, FetchDirection.fix)[0].ID);
				// next from the first supplier gives the second's condition, so supplier 21 in
				// between, having none, is skipped.
				Assert.Equal(ids[x][1], listen[x](erster, FetchDirection.next)[0].ID);
				Assert.Equal(ids[x][0], listen[x](zweiter, FetchDirection.previous)[0].ID);
				// über das Ende hinaus beginnt es von vorn
				Assert.Equal(ids[x][0], listen[x](zweiter, FetchDirection.next)[0].ID);
				// previous from the first partner wraps to the last, which here is the second.
				Assert.Equal(ids[x][1], listen[x](erster, FetchDirection.previous)[0].ID);
				// A fix list holds just the partner's own entry, not its neighbours'.
				Assert.Equal(1, listen[x](erster, FetchDirection.fix).Count);
			}
			EinkaufskonditionItemView ekv = (EinkaufskonditionItemView)listen[0](lf[0], FetchDirection.fix)[0];
			// Warengruppe and Kunde are display texts. The warehouse group shows its padded number
			// before the name, and the contact name ends in a blank, e.g. 'Huber '.
			Assert.Equal(" 100 Allgemein", ekv.Warengruppe);
			Assert.Equal("Standard", ekv.Preisliste);
			VertreterprovisionItemView vpv = (VertreterprovisionItemView)listen[2](vt[1], FetchDirection.fix)[0];
			Assert.Equal("Huber ", vpv.Kunde);
			Assert.Equal(" 100 Allgemein", vpv.Warengruppe);
		}

		/// <summary>
		/// Anruf at Huber keeps what a new activity brings: a date inside today to today+5 and
		/// status 1 offen. Besuch at Maier is due in ten days, is done, and has Huber as
		/// responsible person.
		/// </summary>
		[Fact]
		public void AktivitätenNachZeitraumVerantwortlichemAdresseUndStatus()
		{
			Kontakt huber = Adresse(fd, 10, "K", "Huber"), maier = Adresse(fd, 11, "K", "Maier");
			KonstanteItemView offen = Nummer(fd.Konstanten.AktivitätStatus, 1), erledigt = Nummer(fd.Konstanten.AktivitätStatus, 2);
			AktivitätItem anruf = huber.NewAktivität;
			anruf.Beschreibung = "Anruf";
			huber.Aktivitäten.Add(anruf);
			huber.UpdateAktivitäten();
			AktivitätItem besuch = maier.NewAktivität;
			besuch.Beschreibung = "Besuch";
			besuch.Termin = DateTime.Today.AddDays(10);
			besuch.Status = erledigt;
			besuch.Verantwortlicher = View(huber);
			maier.Aktivitäten.Add(besuch);
			maier.UpdateAktivitäten();

			DateTime heute = DateTime.Today;
			// The six trailing arguments are from/to pairs for responsible person, address and
			// status, in that order; null leaves that pair open. Besuch at today+10 falls outside
			// this five-day range, so only Anruf is left.
			AktivitätViewList l = fd.AktivitätViewList(heute, heute.AddDays(5), null, null, null, null, null, null);
			Assert.Equal(1, l.Count);
			AktivitätItemView a = (AktivitätItemView)l[0];
			Assert.Equal("Anruf", a.Beschreibung);
			Assert.Equal("Huber ", a.Kontakt);
			Assert.Equal(View(huber).Nummer, a.Kontaktnummer);
			Assert.Equal("  1 offen", a.Status);
			// Erfasser is the company's current user, written as Zuname, a blank, then Vorname.
			Assert.Equal(fd.Benutzer.Zuname + " " + fd.Benutzer.Vorname, a.Erfasser);

			// Widening the range to ten days includes Besuch, so a Termin on the end day counts.
			Assert.Equal(2, fd.AktivitätViewList(heute, heute.AddDays(10), null, null, null, null, null, null).Count);
			l = fd.AktivitätViewList(heute, heute.AddDays(10), View(huber), View(huber), null, null, null, null);
			Assert.Equal("Besuch", ((AktivitätItemView)l[0]).Beschreibung);
			Assert.Equal(1, l.Count);
			l = fd.AktivitätViewList(heute, heute.AddDays(10), null, null, View(huber), View(huber), null, null);
			Assert.Equal("Anruf", ((AktivitätItemView)l[0]).Beschreibung);
			Assert.Equal(1, l.Count);
			l = fd.AktivitätViewList(heute, heute.AddDays(10), null, null, null, null, erledigt, erledigt);
			Assert.Equal("Maier ", ((AktivitätItemView)l[0]).Kontakt);
			Assert.Equal(1, l.Count);
			// Benutzerfilter: Kontakt, Erfasser oder Verantwortlicher
			fd.Benutzerfilter = View(huber);
			// With Huber as user filter both show: Anruf as his address, Besuch with him
			// responsible. With Maier only Besuch is left, where Maier is the address.
			Assert.Equal(2, fd.AktivitätViewList(heute, heute.AddDays(10), null, null, null, null, null, null).Count);
			fd.Benutzerfilter = View(maier);
			Assert.Equal("Besuch", ((AktivitätItemView)fd.AktivitätViewList(heute, heute.AddDays(10), null, null, null, null, null, null)[0]).Beschreibung);
		}

		/// <summary>
		/// After a and a second address at a's number + 3, New() without a number takes a's number
		/// + 1. It fills the gap instead of going past the highest number.
		/// </summary>
		[Fact]
		public void NeueAdresseErhältDieErsteFreieNummer()
		{
			Kontakt a = Adresse(fd, 2, "K", "A");
			Kontakt fünf = new Kontakt(fd);
			fünf.New(View(a).Nummer + 3);
			fünf.Update();
			Kontakt neu = new Kontakt(fd);
			neu.New();
			Assert.Equal(View(a).Nummer + 1, ((KontaktItem)neu).Kontaktnummer);
		}

		/// <summary>
		/// Each of the twelve saves raises the Adressen table version by exactly one, so after save
		/// i it reads v + i.
		/// </summary>
		[Fact]
		public void JedesSpeichernEinerAdresseZähltIhreTabellenversionUmEins()
		{
			Kontakt k = Adresse(fd, 10, "K", "Huber");
			int v = fd.MasterDaten.TabellenVersion(fd.Tabellennamen.Adressen);
			for (int i = 1; i <= 12; i++)
			{
				((KontaktItem)k).Telefon = "0815-" + i;
				k.Update();
				Assert.Equal(v + i, fd.MasterDaten.TabellenVersion(fd.Tabellennamen.Adressen));
			}
		}

		/// <summary>
		/// Bestand is the sum of an article's Lagermengen rows, 7.5 + 2 = 9.5 for Schraube. Mutter
		/// has no rows and shows 0.
		/// </summary>
		[Fact]
		public void ArtikellisteMitWarengruppeUndBestand()
		{
			Artikel schraube = NeuerArtikel(fd, "4711", "Schraube"), mutter = NeuerArtikel(fd, "4712", "Mutter");
			foreach (double menge in new double[] { 7.5, 2 })
				fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames(
					"INSERT INTO $LAGERMENGEN$ (ID, ArtikelID, Bestand) VALUES ('" + Guid.NewGuid() + "', '" + schraube.ID + "', " + menge.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"));

			ArtikelViewList l = fd.ArtikelViewList();
			Assert.Equal(2, l.Count);
			// The article list can be indexed by the article's ID as well as by position.
			ArtikelItemView a = (ArtikelItemView)l[schraube.ID];
			Assert.Equal(" 100 Allgemein", a.Warengruppe);
			Assert.Equal(9.5, a.Bestand);
			Assert.Equal(0, ((ArtikelItemView)l[mutter.ID]).Bestand);
		}

		/// <summary>
		/// Of the seven addresses only Huber (code 1, his representative is the selected one) and
		/// Maier (code 1 among '3 1 ', no customer data) pass. Bauer drops out on code 2, Gruber on
		/// the other representative.
		/// </summary>
		[Fact]
		public void AdressauswahlNachArtWerbecodeUndVertreterbereich()
		{
			Kontakt vertreter = Adresse(fd, 10, "V", "Vertreter"), anderer = Adresse(fd, 11, "V", "Vertreter");
			Kontakt huber = Adresse(fd, 20, "K", "Huber");
			((KontaktItem)huber).WerbeCodes = "1 ";
			huber.Kundenzusatzdaten.Vertreter1 = View(vertreter);
			huber.Update();
			Kontakt maier = Adresse(fd, 21, "K", "Maier");		// ohne Kundendaten: alle Bereiche passen
			((KontaktItem)maier).WerbeCodes = "3 1 ";
			maier.Update();
			Kontakt bauer = Adresse(fd, 22, "K", "Bauer");		// anderer Werbecode
			((KontaktItem)bauer).WerbeCodes = "2 ";
			bauer.Update();
			Kontakt gruber = Adresse(fd, 23, "K", "Gruber");	// anderer Vertreter
			((KontaktItem)gruber).WerbeCodes = "1 ";
			gruber.Kundenzusatzdaten.Vertreter1 = View(anderer);
			gruber.Update();
			Adresse(fd, 24, "L", "Lieferant");

			KontaktSelektion s = new KontaktSelektion();
			s.Adressart = s.AdressartVon = Nummer(fd.Konstanten.Adressart, 1);
			s.AdressartBis = Nummer(fd.Konstanten.Adressart, 2);
			s.PreislisteVon = s.PreislisteBis = fd.Standardwerte[KonstanteKennung.Preisliste];
			s.BrancheVon = s.BrancheBis = fd.Standardwerte[KonstanteKennung.Branche];
			s.KundengruppeVon = s.KundengruppeBis = fd.Standardwerte[KonstanteKennung.Kundengruppe];
			s.VerkaufsgebietVon = s.VerkaufsgebietBis = fd.Standardwerte[KonstanteKennung.Verkaufsgebiet];
			s.VertreterVon = s.VertreterBis = View(vertreter).Nummer;
			s.WerbeCodes = fd.Konstanten.Werbecode;
			ArrayList auswahl = new ArrayList { s };
			// The constructor with and without the address-type list must give the same two rows,
			// sorted by Zuname.
			foreach (KontaktViewDataAdapter da in new KontaktViewDataAdapter[] {
				new KontaktViewDataAdapter(fd.Database.ServerConnection, fd.Tabellennamen, auswahl),
				new KontaktViewDataAdapter(fd.Database.ServerConnection, fd.Tabellennamen, auswahl, fd.Konstanten.Adressart) })
			{
				KontaktViewList l = new KontaktViewList(da, Adressart.Alle);
				l.SortColumn = KontaktViewListSortColumns.Zuname;
				Assert.Equal(2, l.Count);
				Assert.Equal("Huber", ((KontaktItemView)l[0]).Zuname);
				Assert.Equal("Maier", ((KontaktItemView)l[1]).Zuname);
			}
		}

		/// <summary>
		/// The new login 'gast' with role V shows role name Verkauf and the display name of its
		/// linked contact. Together with the existing 'test' the list holds two entries, indexed by
		/// user name.
		/// </summary>
		[Fact]
		public void BerechtigungenMitRollenbezeichnungUndKontakt()
		{
			Berechtigung b = new Berechtigung(fd.Database.ServerConnection, fd.Tabellennamen);
			b.New();
			((BerechtigungItem)b).Benutzername = "gast";
			((BerechtigungItem)b).Benutzerrolle = "V";
			((BerechtigungItem)b).Kontakt = View(Adresse(fd, 10, "M", "Huber"));
			b.Update();

			BerechtigungViewList l = fd.Berechtigungen;
			Assert.Equal(2, l.Count);
			Assert.Equal("Verkauf", l["gast"].Rollenbezeichnung);
			Assert.Equal("Huber ", l["gast"].Kontakt);
			Assert.Equal("Administrator", l["test"].Rollenbezeichnung);
		}

		/// <summary>
		/// The list merges PLZ constants with the codes on addresses. The constant ' 4020 ' and the
		/// address '4020' count once, so surrounding blanks do not matter. The blank Graz code is
		/// dropped, and the result is sorted by code: 1010 Wien before 4020 Linz.
		/// </summary>
		[Fact]
		public void PostleitzahlenAusKonstantenUndAdressenOhneDoppelte()
		{
			Konstante plz = new Konstante(fd.Database.ServerConnection, fd.Tabellennamen);
			plz.New();
			((KonstanteItem)plz).Kennung = "PLZ";
			((KonstanteItem)plz).Nummer = 1;
			((KonstanteItem)plz).Wert = " 4020 ";
			((KonstanteItem)plz).Bezeichnung = "Linz";
			plz.Update();
			int n = 10;
			foreach (string[] a in new string[][] { new[] { "4020", "Linz" }, new[] { "1010", "Wien" }, new[] { "  ", "Graz" } })
			{
				Kontakt k = Adresse(fd, n++, "K", a[1]);
				((KontaktItem)k).PLZ = a[0];
				((KontaktItem)k).Ort = a[1];
				k.Update();
			}

			PLZViewList l = fd.Postleitzahlen;
			Assert.Equal(2, l.Count);
			Assert.Equal("1010 Wien", l[0].ToString());
			Assert.Equal("4020 Linz", l[1].ToString());
		}
	}
}
