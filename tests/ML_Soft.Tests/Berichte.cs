/*
 * Renders the activity and constant reports as preview pages without a printer, then checks the
 * page count and the texts drawn. The two nested classes override DrawString to record each text
 * and then draw it. Because the texts are recorded in drawing order, a test finds a row by one of
 * its texts and compares its neighbours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DAL.Aktivität;
using DAL.Aktivität.Reports;
using DAL.Common.Reports;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Konstante.Reports;
using DAL.Kontakt;
using DAL.Masterdaten;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Berichte der Aktivitäten- und der Konstantenmaske, ohne Drucker gezeichnet; mitgeschrieben wird jeder gezeichnete Text.
	/// </summary>
	public class Berichte
	{
		class Aktivitäten : AktivitätenReport
		{
			public readonly List<string> Texte = new List<string>();
			/// <summary>
			/// AlleAdressen is passed as the user argument; each page of the result shows
			/// 'Benutzer: alle'.
			/// </summary>
			public Aktivitäten(AktivitätViewList Liste) : base(Liste, KontaktItemView.AlleAdressen) { }
			protected override void DrawString(string Text, Font Font, Brush Farbe, RectangleF Rahmen) { Texte.Add(Text); base.DrawString(Text, Font, Farbe, Rahmen); }
		}

		class Konstanten : Konstantenliste
		{
			public readonly List<string> Texte = new List<string>();
			public Konstanten(KonstanteViewList Liste) : base(Liste) { }
			protected override void DrawString(string Text, Font Font, Brush Farbe, RectangleF Rahmen) { Texte.Add(Text); base.DrawString(Text, Font, Farbe, Rahmen); }
		}

		[Fact]
		public void Aktivitätenliste_zwei_Seiten_mit_den_Spalten_der_Maske()
		{
			FirmenDaten fd = new TestDatenbank().NeueFirma();
			Kontakt meier = Adresse(fd, 10, "K", "Meier GmbH");
			KontaktItemView huber = View(Adresse(fd, 11, "M", "Huber"));
			// Seventy activities a week apart, all for Meier and with Huber responsible, fill
			// exactly two preview pages.
			for (int i = 0; i < 70; i++)
			{
				AktivitätItem a = meier.NewAktivität;
				a.Beschreibung = "Besuch " + i;
				a.Bemerkung = "Angebot " + i;
				a.Termin = new DateTime(2024, 1, 1).AddDays(7 * i);
				a.Verantwortlicher = huber;
				meier.Aktivitäten.Add(a);
			}
			meier.UpdateAktivitäten();

			Aktivitäten r = new Aktivitäten(fd.AktivitätViewList(new DateTime(2024, 1, 1), new DateTime(2025, 12, 31), null, null, null, null, null, null));
			Assert.Equal(2, r.Vorschau().Length);
			for (int i = 0; i < 70; i++)
				Assert.Single(r.Texte, "Besuch " + i);
			int z = r.Texte.IndexOf("Besuch 10");
			// The row for i = 10 is numbered 11 and dated 70 days after the first Termin. It draws
			// date, number, description, responsible person, address, remark and status in that
			// order.
			Assert.Equal(new[] { new DateTime(2024, 3, 11).ToShortDateString(), "11", "Besuch 10", "Huber ", "Meier GmbH ", "Angebot 10", "  1 offen" }, r.Texte.GetRange(z - 2, 7));
			Assert.Equal(2, r.Texte.Count(s => s == "Benutzer: alle"));
		}

		[Fact]
		public void Konstantenliste_drei_Seiten_mit_Wasserzeichen_der_nicht_lizenzierten_Firma()
		{
			// MLReport keeps the company name and license state in static fields, so they stay set
			// for any later test in the same process.
			MLReport.Firmenbezeichnung = "Testfirma";	// wie MainWindow.ChangeFirma aus der Lizenz der Firma
			// This license text comes out as not licensed, as the three 'Nicht lizenziert' texts
			// show, one per page.
			MLReport.Lizensiert = new Lizenz("Lizenznehmer: Muster\nFirma: Testfirma").Lizensiert;
			KonstanteViewList l = KonstanteViewList.Empty;
			l.Description = "\nKennung von: A bis: Z\nNummer von:  1 bis: 9999";
			// Values go straight into the backing table in its column order; 130 rows need three
			// pages.
			for (int i = 0; i < 130; i++) l.DALItemViewTable.Rows.Add(Guid.NewGuid(), "WARENGRP", "Gruppe " + i, "W" + i, i, false);

			Konstanten r = new Konstanten(l);
			Assert.Equal(3, r.Vorschau().Length);
			for (int i = 0; i < 130; i++)
				Assert.Single(r.Texte, "Gruppe " + i);
			Assert.Equal(new[] { "WARENGRP", "7", "Gruppe 7", "W7" }, r.Texte.GetRange(r.Texte.IndexOf("Gruppe 7") - 2, 4));
			// The selection text set in Description is drawn once on each of the three pages.
			Assert.Equal(3, r.Texte.Count(s => s == l.Description));
			Assert.Equal(3, r.Texte.Count(s => s == "Nicht lizenziert"));
			Assert.Equal(3, r.Texte.Count(s => s == "Testfirma"));
		}
	}
}
