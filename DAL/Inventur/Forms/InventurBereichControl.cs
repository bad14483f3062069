/*
 * Supplies the Lager, Lagerplatz, Warengruppe and Artikel von/bis ranges shared by the inventory
 * masks. Panel is docked at the top and LabelErgebnis at the bottom; derived masks add their own
 * controls to Panel and enlarge its height from 128. The protected range properties read the
 * controls live at each access. They therefore hold valid values only after InitViewLists has
 * filled and preset the controls. Stichtage lists the cut-off dates for which an inventory exists.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using DAL.Artikel;
using DAL.Artikel.Forms;
using DAL.Firmendaten;
using DAL.Inventur.DBAL;
using DAL.Konstante.Forms;

using Teslab.AutoScalePanel;

namespace DAL.Inventur.Forms
{
	/// <summary>
	/// Die Bereiche der Inventurmasken: Lager, Lagerplatz, Warengruppe und Artikel von/bis.
	/// Die abgeleiteten Masken legen ihre Felder darunter ins Panel; LabelErgebnis meldet, was geschah.
	/// </summary>
	public class InventurBereichControl : DAL.Common.Forms.ControlBaseFirmenDaten
	{
		#region Felder
		protected AutoScalePanel Panel;
		protected Label LabelErgebnis;
		private Label LabelLager;
		private Label LabelLagerplatz;
		private Label LabelWarengruppe;
		private Label LabelArtikel;
		private Label LabelVon;
		private Label LabelBis;
		private ComboBoxKonstante ComboBoxLagerVon;
		private ComboBoxKonstante ComboBoxLagerBis;
		private TextBox TextBoxLagerplatzVon;
		private TextBox TextBoxLagerplatzBis;
		private ComboBoxKonstante ComboBoxWarengruppeVon;
		private ComboBoxKonstante ComboBoxWarengruppeBis;
		private TextBoxArtikel TextBoxArtikelVon;
		private TextBoxArtikel TextBoxArtikelBis;
		#endregion

		public InventurBereichControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();
		}

		public override void InitViewLists()
		{
			// One ArtikelViewList is fetched and shared by both article boxes.
			ArtikelViewList artikel = _FirmenDaten.ArtikelViewList();

			ComboBoxLagerVon.Konstanten = _FirmenDaten.Konstanten.Lagernummer;
			ComboBoxLagerBis.Konstanten = _FirmenDaten.Konstanten.Lagernummer;
			ComboBoxWarengruppeVon.Konstanten = _FirmenDaten.Konstanten.Warengruppen;
			ComboBoxWarengruppeBis.Konstanten = _FirmenDaten.Konstanten.Warengruppen;
			TextBoxArtikelVon.ArtikelViewList = artikel;
			TextBoxArtikelBis.ArtikelViewList = artikel;

			// The presets span every range: the first to the last combo entry, and Lagerplatz from
			// empty to "ZZZZZZ", which fills the six upper-case characters the boxes allow.
			// Artikel runs from "0" to "999999999".
			ComboBoxLagerVon.SelectedIndex = 0;
			ComboBoxLagerBis.SelectedIndex = ComboBoxLagerBis.Items.Count - 1;
			ComboBoxWarengruppeVon.SelectedIndex = 0;
			ComboBoxWarengruppeBis.SelectedIndex = ComboBoxWarengruppeBis.Items.Count - 1;
			TextBoxLagerplatzVon.Text = "";
			TextBoxLagerplatzBis.Text = "ZZZZZZ";
			TextBoxArtikelVon.Text = "0";
			TextBoxArtikelBis.Text = "999999999";
		}

		#region Bereiche
		protected int LagerVon { get { return ComboBoxLagerVon.SelectedKonstanteNummer; } }
		protected int LagerBis { get { return ComboBoxLagerBis.SelectedKonstanteNummer; } }
		protected int WarengruppeVon { get { return ComboBoxWarengruppeVon.SelectedKonstanteNummer; } }
		protected int WarengruppeBis { get { return ComboBoxWarengruppeBis.SelectedKonstanteNummer; } }
		protected string LagerplatzVon { get { return TextBoxLagerplatzVon.Text; } }
		protected string LagerplatzBis { get { return TextBoxLagerplatzBis.Text; } }
		/// <summary>
		/// Article numbers pass through ArtikelnummerConverter.ToDBValue, so callers get the
		/// database form and not the text as typed.
		/// </summary>
		protected string ArtikelnummerVon { get { return ArtikelnummerConverter.ToDBValue(TextBoxArtikelVon.Text); } }
		protected string ArtikelnummerBis { get { return ArtikelnummerConverter.ToDBValue(TextBoxArtikelBis.Text); } }

		/// <summary>
		/// Die Stichtage, zu denen es eine Inventur gibt.
		/// </summary>
		public static ArrayList Stichtage(FirmenDaten fd)
		{
			// Dates come in the reader's order, one per row from column 0. No inventory gives an
			// empty list, and the using block closes the reader.
			ArrayList stichtage = new ArrayList();
			using (IDataReader rd = new InventurStichtageCommand(fd.Database.ServerConnection, fd.Tabellennamen).ExecuteReader())
				while (rd.Read())
					stichtage.Add(rd.GetDateTime(0));
			return stichtage;
		}
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelErgebnis = new System.Windows.Forms.Label();
			this.LabelLager = new System.Windows.Forms.Label();
			this.LabelLagerplatz = new System.Windows.Forms.Label();
			this.LabelWarengruppe = new System.Windows.Forms.Label();
			this.LabelArtikel = new System.Windows.Forms.Label();
			this.LabelVon = new System.Windows.Forms.Label();
			this.LabelBis = new System.Windows.Forms.Label();
			this.ComboBoxLagerVon = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.ComboBoxLagerBis = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.TextBoxLagerplatzVon = new System.Windows.Forms.TextBox();
			this.TextBoxLagerplatzBis = new System.Windows.Forms.TextBox();
			this.ComboBoxWarengruppeVon = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.ComboBoxWarengruppeBis = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.TextBoxArtikelVon = new DAL.Artikel.Forms.TextBoxArtikel();
			this.TextBoxArtikelBis = new DAL.Artikel.Forms.TextBoxArtikel();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelVon);
			this.Panel.Controls.Add(this.LabelBis);
			this.Panel.Controls.Add(this.LabelLager);
			this.Panel.Controls.Add(this.ComboBoxLagerVon);
			this.Panel.Controls.Add(this.ComboBoxLagerBis);
			this.Panel.Controls.Add(this.LabelLagerplatz);
			this.Panel.Controls.Add(this.TextBoxLagerplatzVon);
			this.Panel.Controls.Add(this.TextBoxLagerplatzBis);
			this.Panel.Controls.Add(this.LabelWarengruppe);
			this.Panel.Controls.Add(this.ComboBoxWarengruppeVon);
			this.Panel.Controls.Add(this.ComboBoxWarengruppeBis);
			this.Panel.Controls.Add(this.LabelArtikel);
			this.Panel.Controls.Add(this.TextBoxArtikelVon);
			this.Panel.Controls.Add(this.TextBoxArtikelBis);
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Location = new System.Drawing.Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(704, 128);
			this.Panel.TabIndex = 0;
			// 
			// LabelVon
			// 
			this.LabelVon.Location = new System.Drawing.Point(144, 8);
			this.LabelVon.Name = "LabelVon";
			this.LabelVon.Size = new System.Drawing.Size(100, 16);
			this.LabelVon.Text = "von";
			// 
			// LabelBis
			// 
			this.LabelBis.Location = new System.Drawing.Point(344, 8);
			this.LabelBis.Name = "LabelBis";
			this.LabelBis.Size = new System.Drawing.Size(100, 16);
			this.LabelBis.Text = "bis";
			// 
			// LabelLager
			// 
			this.LabelLager.Location = new System.Drawing.Point(16, 28);
			this.LabelLager.Name = "LabelLager";
			this.LabelLager.Size = new System.Drawing.Size(120, 21);
			this.LabelLager.Text = "Lager";
			// 
			// ComboBoxLagerVon
			// 
			this.ComboBoxLagerVon.Location = new System.Drawing.Point(144, 28);
			this.ComboBoxLagerVon.Name = "ComboBoxLagerVon";
			this.ComboBoxLagerVon.Size = new System.Drawing.Size(184, 21);
			this.ComboBoxLagerVon.TabIndex = 10;
			// 
			// ComboBoxLagerBis
			// 
			this.ComboBoxLagerBis.Location = new System.Drawing.Point(344, 28);
			this.ComboBoxLagerBis.Name = "ComboBoxLagerBis";
			this.ComboBoxLagerBis.Size = new System.Drawing.Size(184, 21);
			this.ComboBoxLagerBis.TabIndex = 20;
			// 
			// LabelLagerplatz
			// 
			this.LabelLagerplatz.Location = new System.Drawing.Point(16, 52);
			this.LabelLagerplatz.Name = "LabelLagerplatz";
			this.LabelLagerplatz.Size = new System.Drawing.Size(120, 21);
			this.LabelLagerplatz.Text = "Lagerplatz";
			// 
			// TextBoxLagerplatzVon
			// 
			this.TextBoxLagerplatzVon.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextBoxLagerplatzVon.Location = new System.Drawing.Point(144, 52);
			this.TextBoxLagerplatzVon.MaxLength = 6;
			this.TextBoxLagerplatzVon.Name = "TextBoxLagerplatzVon";
			this.TextBoxLagerplatzVon.Size = new System.Drawing.Size(100, 20);
			this.TextBoxLagerplatzVon.TabIndex = 30;
			// 
			// TextBoxLagerplatzBis
			// 
			this.TextBoxLagerplatzBis.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextBoxLagerplatzBis.Location = new System.Drawing.Point(344, 52);
			this.TextBoxLagerplatzBis.MaxLength = 6;
			this.TextBoxLagerplatzBis.Name = "TextBoxLagerplatzBis";
			this.TextBoxLagerplatzBis.Size = new System.Drawing.Size(100, 20);
			this.TextBoxLagerplatzBis.TabIndex = 40;
			// 
			// LabelWarengruppe
			// 
			this.LabelWarengruppe.Location = new System.Drawing.Point(16, 76);
			this.LabelWarengruppe.Name = "LabelWarengruppe";
			this.LabelWarengruppe.Size = new System.Drawing.Size(120, 21);
			this.LabelWarengruppe.Text = "Warengruppe";
			// 
			// ComboBoxWarengruppeVon
			// 
			this.ComboBoxWarengruppeVon.Location = new System.Drawing.Point(144, 76);
			this.ComboBoxWarengruppeVon.Name = "ComboBoxWarengruppeVon";
			this.ComboBoxWarengruppeVon.Size = new System.Drawing.Size(184, 21);
			this.ComboBoxWarengruppeVon.TabIndex = 50;
			// 
			// ComboBoxWarengruppeBis
			// 
			this.ComboBoxWarengruppeBis.Location = new System.Drawing.Point(344, 76);
			this.ComboBoxWarengruppeBis.Name = "ComboBoxWarengruppeBis";
			this.ComboBoxWarengruppeBis.Size = new System.Drawing.Size(184, 21);
			this.ComboBoxWarengruppeBis.TabIndex = 60;
			// 
			// LabelArtikel
			// 
			this.LabelArtikel.Location = new System.Drawing.Point(16, 100);
			this.LabelArtikel.Name = "LabelArtikel";
			this.LabelArtikel.Size = new System.Drawing.Size(120, 21);
			this.LabelArtikel.Text = "Artikel";
			// 
			// TextBoxArtikelVon
			// 
			this.TextBoxArtikelVon.Location = new System.Drawing.Point(144, 100);
			this.TextBoxArtikelVon.Name = "TextBoxArtikelVon";
			this.TextBoxArtikelVon.Size = new System.Drawing.Size(100, 20);
			this.TextBoxArtikelVon.TabIndex = 70;
			// 
			// TextBoxArtikelBis
			// 
			this.TextBoxArtikelBis.Location = new System.Drawing.Point(344, 100);
			this.TextBoxArtikelBis.Name = "TextBoxArtikelBis";
			this.TextBoxArtikelBis.Size = new System.Drawing.Size(100, 20);
			this.TextBoxArtikelBis.TabIndex = 80;
			// 
			// LabelErgebnis
			// 
			this.LabelErgebnis.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LabelErgebnis.Name = "LabelErgebnis";
			this.LabelErgebnis.Size = new System.Drawing.Size(704, 24);
			this.LabelErgebnis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InventurBereichControl
			// 
			this.Controls.Add(this.Panel);
			this.Controls.Add(this.LabelErgebnis);
			this.HeaderText = "Inventur";
			this.Name = "InventurBereichControl";
			this.Size = new System.Drawing.Size(704, 408);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
