using System;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Konstante.Forms;
using Xunit;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Masken Adressen und Konstanten, über ihre Menüpunkte und Felder bedient.
	/// </summary>
	public class KontakteTests
	{
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		#region Hilfsmethoden
		private static void Klick(ControlBase Maske, string Menüpunkt)
		{
			foreach (MenuItem mi in Maske.MenuItems)
				if (mi.Text == Menüpunkt) { mi.PerformClick(); return; }
			throw new ArgumentException(Menüpunkt);
		}

		private static T Feld<T>(Control Maske, string Name) where T : Control
		{
			return (T)Maske.Controls.Find(Name, true)[0];
		}
		#endregion

		[Fact]
		public void KonstanteNeuKopierenLöschenUndSteuerkonstanteBleibt()
		{
			KonstanteControl c = new KonstanteControl(fd);
			c.CreateControl();
			Feld<ComboBox>(c, "ComboBoxKennung").SelectedItem = KonstanteKennung.AktivitätStatus;
			Klick(c, "Neue Konstante");
			Feld<TextBox>(c, "TextBoxBezeichnung").Text = "wartet";
			Feld<TextBox>(c, "TextBoxWert").Text = "W";
			Klick(c, "Speichern");
			KonstanteViewList status = fd.Konstanten.AktivitätStatus;
			Assert.Equal(3, status.Count);
			Assert.Equal("wartet", status[2].bezeichnung);
			Assert.Equal(3, status[2].Nummer);

			Klick(c, "Konstante kopieren");
			Klick(c, "Speichern");
			Assert.Equal(4, fd.Konstanten.AktivitätStatus[3].Nummer);
			Assert.Equal("W", fd.Konstanten.AktivitätStatus[3].wert);
			Klick(c, "Löschen");
			Assert.Equal(3, fd.Konstanten.AktivitätStatus.Count);

			Feld<ComboBox>(c, "ComboBoxKennung").SelectedItem = KonstanteKennung.Umsatzsteuerschlüssel;
			Feld<ListView>(c, "ListViewKonstanten").Items[0].Selected = true;
			Assert.True(Feld<CheckBox>(c, "CheckBoxSteuerkonstante").Checked);
			Klick(c, "Löschen");
			Assert.Equal(1, fd.Konstanten.Umsatzsteuerschlüssel.Count);
		}
	}
}
