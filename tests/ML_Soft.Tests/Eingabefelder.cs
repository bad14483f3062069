using System;
using System.Data;
using System.Windows.Forms;
using DAL.Berechtigung;
using DAL.Berechtigung.Forms;
using DAL.Common;
using DAL.Vertreterprovision.Forms;
using Xunit;

// Regeln der Eingabefelder und Listen, auf denen die Masken aufbauen.
public class Eingabefelder
{
	[Fact]
	public void Zahlenfeld_liest_deutsche_und_invariante_Eingaben_und_rundet()
	{
		// Provision 1 der Vertreterprovisionen: zwei Nachkommastellen, keine negativen Zahlen
		Control maske = new VertreterprovisionControl();
		Teslab.DoubleTextBox.DoubleTextBox feld = (Teslab.DoubleTextBox.DoubleTextBox)maske.Controls.Find("TextBoxProvision1", true)[0];

		feld.Text = "1.234,567";
		Assert.Equal(1234.57, feld.Value);
		feld.Text = "12.5";
		Assert.Equal(12.5, feld.Value);
		feld.Text = "-3";
		Assert.Equal(12.5, feld.Value);
		feld.Text = "";
		Assert.Equal(0, feld.Value);
		feld.Value = 7.125;
		Assert.Equal("7,13", feld.Text);
	}

	[Fact]
	public void Liste_zeigt_die_Zeilen_einer_Tabelle_und_waehlt_nach_IndexOf()
	{
		DataTable t = new DataTable();
		foreach (string c in new string[] { "Benutzername", "Benutzerrolle", "Rollenbezeichnung", "Kontakt" }) t.Columns.Add(c);
		t.Columns.Add("ID", typeof(Guid));
		t.Rows.Add("Huber", "A", "Administrator", "Huber Anna", Guid.NewGuid());
		t.Rows.Add("Meier", "V", "Verkauf", "Meier Max", Guid.NewGuid());
		DALItemViewList liste = new DALItemViewList(t, typeof(BerechtigungItemView));

		BerechtigungListView lv = new BerechtigungListView();
		Form f = new Form();
		f.Controls.Add(lv);
		f.Show();
		lv.DALItemViewList = liste;

		Assert.Equal(2, lv.ItemCount);
		Assert.Equal("Verkauf", lv.Items[1].SubItems[1].Text);
		lv.SelectedItem = liste.IndexOf("Benutzername", "meier", true);
		Assert.Equal("Meier", lv.SelectedBerechtigungView.Benutzername);
		// Vorwärts über die letzte Zeile hinaus bleibt die Auswahl stehen
		lv.SelectedItem++;
		Assert.Equal(1, lv.SelectedItem);
		lv.SelectedItem = -1;
		Assert.Null(lv.SelectedBerechtigungView);
		f.Close();
	}
}
