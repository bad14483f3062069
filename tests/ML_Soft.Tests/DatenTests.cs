using System;
using DAL.Common;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Stammdaten;
using DAL.Textbaustein;
using Xunit;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Datenschicht: Firma anlegen, DALItems schreiben und lesen, Listen und ihr Zwischenspeicher.
	/// </summary>
	public class DatenTests
	{
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		[Fact]
		public void FirmaWirdAngelegtUndGeöffnet()
		{
			Assert.Equal("A", fd.Benutzerrolle);
			Assert.Equal("test", fd.Benutzer.Zuname);
			Assert.NotNull(fd.Standardwerte[KonstanteKennung.Währung]);
			Assert.Equal("*", new FirmenDaten(fd.Database, fd.MasterDaten.Firmen[0] as DAL.Masterdaten.FirmaItemView, fd.Tabellennamen, fd.MasterDaten, "fremd").Benutzerrolle);
		}

		[Fact]
		public void TextbausteinSpeichernLesenÄndernLöschen()
		{
			int vorher = fd.Textbausteine.Count;
			Textbaustein tb = new Textbaustein(fd);
			tb.New(fd.Standardwerte);
			TextbausteinItem item = tb;
			item.Kennung = "GRUSS";
			item.Nummer = 1;
			item.Text = "Mit freundlichen Grüßen";
			tb.Update();
			Assert.Equal(vorher + 1, fd.Textbausteine.Count);

			Textbaustein gelesen = new Textbaustein(fd);
			gelesen.Refresh(tb.ID);
			Assert.Equal("Mit freundlichen Grüßen", ((TextbausteinItem)gelesen).Text);
			Assert.Equal(fd.Standardwerte[KonstanteKennung.Warengruppen].ID, ((TextbausteinItem)gelesen).Warengruppe.ID);
			((TextbausteinItem)gelesen).Text = "Hochachtungsvoll";
			gelesen.Update();
			Assert.Equal("Hochachtungsvoll", ((TextbausteinItemView)fd.Textbausteine[tb.ID]).Text);

			gelesen.Delete();
			Assert.True(gelesen.Empty);
			Assert.Equal(vorher, fd.Textbausteine.Count);
		}

		[Fact]
		public void KonstanteKopierenMitNächsterNummerUndSteuerkonstanteBleibt()
		{
			Konstante k = new Konstante(fd.Database.ServerConnection, fd.Tabellennamen);
			k.Refresh(KonstanteKennung.AktivitätStatus, 2);
			k.Copy();
			Assert.Equal(3, ((KonstanteItem)k).Nummer);
			k.Update();
			Assert.Equal(3, fd.Konstanten.AktivitätStatus.Count);
			k.Delete();
			Assert.Equal(2, fd.Konstanten.AktivitätStatus.Count);

			Konstante ust = new Konstante(fd.Database.ServerConnection, fd.Tabellennamen);
			ust.Refresh(KonstanteKennung.Umsatzsteuerschlüssel, 1);
			ust.Delete();
			Assert.False(ust.Empty);
			Assert.Equal(1, fd.Konstanten.Umsatzsteuerschlüssel.Count);
		}

		[Fact]
		public void ListeFindetNachWertUndAnfang()
		{
			KonstanteViewList liste = fd.Konstanten.Alle;
			int i = liste.IndexOf(KonstanteViewListSortColumns.Kennung, "waehrung", true);
			Assert.Equal("WAEHRUNG", liste[i].Kennung);
			Assert.Equal(-1, liste.IndexOf(KonstanteViewListSortColumns.Kennung, "WAEH", true));
			Assert.Equal("WAEHRUNG", liste[liste.IndexOf(KonstanteViewListSortColumns.Kennung, "WAEH", false)].Kennung);
			Assert.Same(liste[i], liste[liste[i].ID]);
		}
	}
}
