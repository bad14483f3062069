using System;
using System.Reflection;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;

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
			foreach (MenuItem m in Maske.MenuItems)
				if (m.Text == Menüpunkt) { m.PerformClick(); return; }
			throw new System.ArgumentException(Menüpunkt);
		}

		/// <summary>
		/// Tippt den Text ins Feld und drückt die Eingabetaste.
		/// </summary>
		public static void Eingabe(Control Feld, string Text)
		{
			Feld.Text = Text;
			typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Feld, new object[] { Keys.Return });
		}

		/// <summary>
		/// Legt eine Adresse der Art (K, L, M, V) an.
		/// </summary>
		public static Guid Adresse(FirmenDaten fd, int Nummer, string Art, string Zuname)
		{
			Guid id = Guid.NewGuid();
			fd.Database.ExecuteSQLQuery("INSERT INTO " + fd.Tabellennamen.Adressen + " (ID, Nummer, MatchCode, Zuname, Art) VALUES ('" + id + "', " + Nummer + ", '" + Zuname.ToUpper() + "', '" + Zuname + "', '" + Art + "')");
			return id;
		}

		public static T Feld<T>(Control Maske, string Name) where T : Control
		{
			return (T)Maske.Controls.Find(Name, true)[0];
		}
	}
}
