/*
 * Shows and edits one billing address at a time, held in _AktuelleRechnungsanschrift. Two pairs of
 * TextBoxKontakt boxes choose the customer and the address to copy from. Choosing a customer loads
 * that customer's first billing address; choosing an address copies its name and street fields
 * into the current one. Every reload follows one order: cancel or end the current edit, clear the
 * data bindings, change the item, set up the bindings, then update the view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Firmendaten;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Rechnungsanschrift.DBAL;

namespace DAL.Rechnungsanschrift.Forms
{
	/// <summary>
	/// Rechnungsanschriften der Kunden: Blättern nach Kundennummer, neue Rechnungsanschrift
	/// für einen Kunden (mit dessen UID-Nummer), Anschrift aus einer anderen Adresse übernehmen.
	/// </summary>
	public class RechnungsanschriftControl : DAL.Common.Forms.ControlBaseFirmenDaten
	{
		#region Members
		private Panel Panel;
		private Label LabelKundennummer;
		private TextBoxKontakt TextBoxKundennummer;
		private Label LabelKundeMatchcode;
		private TextBoxKontakt TextBoxKundeMatchcode;
		private Label LabelAnschriftnummer;
		private TextBoxKontakt TextBoxAnschriftnummer;
		private Label LabelAnschriftMatchcode;
		private TextBoxKontakt TextBoxAnschriftMatchcode;
		private Label LabelAnrede;
		private TextBox TextBoxAnrede;
		private Label LabelZuname;
		private TextBox TextBoxZuname;
		private Label LabelVorname;
		private TextBox TextBoxVorname;
		private Label LabelName2;
		private TextBox TextBoxName2;
		private Label LabelName3;
		private TextBox TextBoxName3;
		private Label LabelStrasse;
		private TextBox TextBoxStrasse;
		private Label LabelOrt;
		private TextBox TextBoxLand;
		private TextBox TextBoxPLZ;
		private TextBox TextBoxOrt;
		private Label LabelUIDNummer;
		private TextBox TextBoxUIDNummer;
		private JoinedKontaktTextBoxes KundenTextBoxes;
		private JoinedKontaktTextBoxes AnschriftTextBoxes;
		private Rechnungsanschrift _AktuelleRechnungsanschrift = null;
		#endregion

		#region Constructor
		public RechnungsanschriftControl(FirmenDaten fd)
			: base(fd)
		{
			InitializeComponent();

			AddMenuItem("Neue Rechnungsanschrift", new EventHandler(New_Click), Shortcut.F2);
			AddMenuItem("Erste", new EventHandler(First_Click), Shortcut.ShiftF3);
			AddMenuItem("Rückwärts", new EventHandler(Backward_Click), Shortcut.F3);
			AddMenuItem("Vorwärts", new EventHandler(Forward_Click), Shortcut.F4);
			AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);
			AddMenuItem("Löschen", new EventHandler(Delete_Click), Shortcut.F7);
		}
		#endregion

		#region Overrides
		protected override void OnCreateControl()
		{
			// The item is created and made the state item before base.OnCreateControl runs.
			_AktuelleRechnungsanschrift = new Rechnungsanschrift(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen);
			_AktuellesDALStateItem = _AktuelleRechnungsanschrift;

			KundenTextBoxes = new JoinedKontaktTextBoxes(TextBoxKundennummer, TextBoxKundeMatchcode);
			AnschriftTextBoxes = new JoinedKontaktTextBoxes(TextBoxAnschriftnummer, TextBoxAnschriftMatchcode);
			// With KeineAdresse as the default, Escape or an empty Return in these boxes falls
			// back to it.
			KundenTextBoxes.DefaultValue = KontaktItemView.KeineAdresse;
			AnschriftTextBoxes.DefaultValue = KontaktItemView.KeineAdresse;

			base.OnCreateControl();

			// The handlers are attached only after base.OnCreateControl, just before the first
			// Blättern loads a record.
			KundenTextBoxes.KontaktChanged += new EventHandler(KundeChanged);
			AnschriftTextBoxes.KontaktChanged += new EventHandler(AnschriftChanged);

			Blättern(FetchDirection.First);
		}

		public override void InitViewLists()
		{
			// The customer boxes search only the customer list, while the address boxes may use
			// any address.
			KundenTextBoxes.KontaktViewList = _FirmenDaten.KundenViewList;
			AnschriftTextBoxes.KontaktViewList = _FirmenDaten.KontaktViewList;
		}
		#endregion

		private void InitializeComponent()
		{
			this.Panel = new Panel();
			this.LabelKundennummer = new Label();
			this.TextBoxKundennummer = new TextBoxKontakt();
			this.LabelKundeMatchcode = new Label();
			this.TextBoxKundeMatchcode = new TextBoxKontakt();
			this.LabelAnschriftnummer = new Label();
			this.TextBoxAnschriftnummer = new TextBoxKontakt();
			this.LabelAnschriftMatchcode = new Label();
			this.TextBoxAnschriftMatchcode = new TextBoxKontakt();
			this.LabelAnrede = new Label();
			this.TextBoxAnrede = new TextBox();
			this.LabelZuname = new Label();
			this.TextBoxZuname = new TextBox();
			this.LabelVorname = new Label();
			this.TextBoxVorname = new TextBox();
			this.LabelName2 = new Label();
			this.TextBoxName2 = new TextBox();
			this.LabelName3 = new Label();
			this.TextBoxName3 = new TextBox();
			this.LabelStrasse = new Label();
			this.TextBoxStrasse = new TextBox();
			this.LabelOrt = new Label();
			this.TextBoxLand = new TextBox();
			this.TextBoxPLZ = new TextBox();
			this.TextBoxOrt = new TextBox();
			this.LabelUIDNummer = new Label();
			this.TextBoxUIDNummer = new TextBox();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelKundennummer
			// 
			this.LabelKundennummer.Location = new Point(8, 8);
			this.LabelKundennummer.Name = "LabelKundennummer";
			this.LabelKundennummer.Size = new Size(112, 21);
			this.LabelKundennummer.Text = "Kundennummer";
			// 
			// TextBoxKundennummer
			// 
			this.TextBoxKundennummer.Location = new Point(128, 8);
			this.TextBoxKundennummer.MaxLength = 6;
			this.TextBoxKundennummer.Name = "TextBoxKundennummer";
			this.TextBoxKundennummer.SearchColumn = KontaktViewListSortColumns.KontaktNummer;
			this.TextBoxKundennummer.Size = new Size(192, 20);
			this.TextBoxKundennummer.TabIndex = 0;
			// 
			// LabelKundeMatchcode
			// 
			this.LabelKundeMatchcode.Location = new Point(384, 8);
			this.LabelKundeMatchcode.Name = "LabelKundeMatchcode";
			this.LabelKundeMatchcode.Size = new Size(112, 21);
			this.LabelKundeMatchcode.Text = "MatchCode";
			// 
			// TextBoxKundeMatchcode
			// 
			this.TextBoxKundeMatchcode.CharacterCasing = CharacterCasing.Upper;
			this.TextBoxKundeMatchcode.Location = new Point(504, 8);
			this.TextBoxKundeMatchcode.MaxLength = 45;
			this.TextBoxKundeMatchcode.Name = "TextBoxKundeMatchcode";
			this.TextBoxKundeMatchcode.SearchColumn = KontaktViewListSortColumns.MatchCode;
			this.TextBoxKundeMatchcode.Size = new Size(152, 20);
			this.TextBoxKundeMatchcode.TabIndex = 1;
			// 
			// LabelAnschriftnummer
			// 
			this.LabelAnschriftnummer.Location = new Point(8, 48);
			this.LabelAnschriftnummer.Name = "LabelAnschriftnummer";
			this.LabelAnschriftnummer.Size = new Size(112, 21);
			this.LabelAnschriftnummer.Text = "Anschrift von";
			// 
			// TextBoxAnschriftnummer
			// 
			this.TextBoxAnschriftnummer.Location = new Point(128, 48);
			this.TextBoxAnschriftnummer.MaxLength = 6;
			this.TextBoxAnschriftnummer.Name = "TextBoxAnschriftnummer";
			this.TextBoxAnschriftnummer.SearchColumn = KontaktViewListSortColumns.KontaktNummer;
			this.TextBoxAnschriftnummer.Size = new Size(192, 20);
			this.TextBoxAnschriftnummer.TabIndex = 2;
			// 
			// LabelAnschriftMatchcode
			// 
			this.LabelAnschriftMatchcode.Location = new Point(384, 48);
			this.LabelAnschriftMatchcode.Name = "LabelAnschriftMatchcode";
			this.LabelAnschriftMatchcode.Size = new Size(112, 21);
			this.LabelAnschriftMatchcode.Text = "MatchCode";
			// 
			// TextBoxAnschriftMatchcode
			// 
			this.TextBoxAnschriftMatchcode.CharacterCasing = CharacterCasing.Upper;
			this.TextBoxAnschriftMatchcode.Location = new Point(504, 48);
			this.TextBoxAnschriftMatchcode.MaxLength = 45;
			this.TextBoxAnschriftMatchcode.Name = "TextBoxAnschriftMatchcode";
			this.TextBoxAnschriftMatchcode.SearchColumn = KontaktViewListSortColumns.MatchCode;
			this.TextBoxAnschriftMatchcode.Size = new Size(152, 20);
			this.TextBoxAnschriftMatchcode.TabIndex = 3;
			// 
			// LabelAnrede
			// 
			this.LabelAnrede.Location = new Point(8, 88);
			this.LabelAnrede.Name = "LabelAnrede";
			this.LabelAnrede.Size = new Size(112, 21);
			this.LabelAnrede.Text = "Anrede";
			// 
			// TextBoxAnrede
			// 
			this.TextBoxAnrede.Location = new Point(128, 88);
			this.TextBoxAnrede.MaxLength = 35;
			this.TextBoxAnrede.Name = "TextBoxAnrede";
			this.TextBoxAnrede.Size = new Size(192, 20);
			this.TextBoxAnrede.TabIndex = 4;
			// 
			// LabelZuname
			// 
			this.LabelZuname.Location = new Point(8, 112);
			this.LabelZuname.Name = "LabelZuname";
			this.LabelZuname.Size = new Size(112, 21);
			this.LabelZuname.Text = "Zuname";
			// 
			// TextBoxZuname
			// 
			this.TextBoxZuname.Location = new Point(128, 112);
			this.TextBoxZuname.MaxLength = 35;
			this.TextBoxZuname.Name = "TextBoxZuname";
			this.TextBoxZuname.Size = new Size(240, 20);
			this.TextBoxZuname.TabIndex = 5;
			// 
			// LabelVorname
			// 
			this.LabelVorname.Location = new Point(384, 112);
			this.LabelVorname.Name = "LabelVorname";
			this.LabelVorname.Size = new Size(112, 21);
			this.LabelVorname.Text = "Vorname";
			// 
			// TextBoxVorname
			// 
			this.TextBoxVorname.Location = new Point(504, 112);
			this.TextBoxVorname.MaxLength = 35;
			this.TextBoxVorname.Name = "TextBoxVorname";
			this.TextBoxVorname.Size = new Size(192, 20);
			this.TextBoxVorname.TabIndex = 6;
			// 
			// LabelName2
			// 
			this.LabelName2.Location = new Point(8, 136);
			this.LabelName2.Name = "LabelName2";
			this.LabelName2.Size = new Size(112, 21);
			this.LabelName2.Text = "Name 2";
			// 
			// TextBoxName2
			// 
			this.TextBoxName2.Location = new Point(128, 136);
			this.TextBoxName2.MaxLength = 35;
			this.TextBoxName2.Name = "TextBoxName2";
			this.TextBoxName2.Size = new Size(240, 20);
			this.TextBoxName2.TabIndex = 7;
			// 
			// LabelName3
			// 
			this.LabelName3.Location = new Point(384, 136);
			this.LabelName3.Name = "LabelName3";
			this.LabelName3.Size = new Size(112, 21);
			this.LabelName3.Text = "Name 3";
			// 
			// TextBoxName3
			// 
			this.TextBoxName3.Location = new Point(504, 136);
			this.TextBoxName3.MaxLength = 35;
			this.TextBoxName3.Name = "TextBoxName3";
			this.TextBoxName3.Size = new Size(192, 20);
			this.TextBoxName3.TabIndex = 8;
			// 
			// LabelStrasse
			// 
			this.LabelStrasse.Location = new Point(8, 160);
			this.LabelStrasse.Name = "LabelStrasse";
			this.LabelStrasse.Size = new Size(112, 21);
			this.LabelStrasse.Text = "Straße";
			// 
			// TextBoxStrasse
			// 
			this.TextBoxStrasse.Location = new Point(128, 160);
			this.TextBoxStrasse.MaxLength = 35;
			this.TextBoxStrasse.Name = "TextBoxStrasse";
			this.TextBoxStrasse.Size = new Size(240, 20);
			this.TextBoxStrasse.TabIndex = 9;
			// 
			// LabelOrt
			// 
			this.LabelOrt.Location = new Point(8, 184);
			this.LabelOrt.Name = "LabelOrt";
			this.LabelOrt.Size = new Size(112, 21);
			this.LabelOrt.Text = "Land, PLZ, Ort";
			// 
			// TextBoxLand
			// 
			this.TextBoxLand.CharacterCasing = CharacterCasing.Upper;
			this.TextBoxLand.Location = new Point(128, 184);
			this.TextBoxLand.MaxLength = 3;
			this.TextBoxLand.Name = "TextBoxLand";
			this.TextBoxLand.Size = new Size(40, 20);
			this.TextBoxLand.TabIndex = 10;
			// 
			// TextBoxPLZ
			// 
			this.TextBoxPLZ.Location = new Point(176, 184);
			this.TextBoxPLZ.MaxLength = 8;
			this.TextBoxPLZ.Name = "TextBoxPLZ";
			this.TextBoxPLZ.Size = new Size(64, 20);
			this.TextBoxPLZ.TabIndex = 11;
			// 
			// TextBoxOrt
			// 
			this.TextBoxOrt.Location = new Point(248, 184);
			this.TextBoxOrt.MaxLength = 30;
			this.TextBoxOrt.Name = "TextBoxOrt";
			this.TextBoxOrt.Size = new Size(240, 20);
			this.TextBoxOrt.TabIndex = 12;
			// 
			// LabelUIDNummer
			// 
			this.LabelUIDNummer.Location = new Point(8, 224);
			this.LabelUIDNummer.Name = "LabelUIDNummer";
			this.LabelUIDNummer.Size = new Size(112, 21);
			this.LabelUIDNummer.Text = "UID-Nr.";
			// 
			// TextBoxUIDNummer
			// 
			this.TextBoxUIDNummer.Location = new Point(128, 224);
			this.TextBoxUIDNummer.MaxLength = 15;
			this.TextBoxUIDNummer.Name = "TextBoxUIDNummer";
			this.TextBoxUIDNummer.Size = new Size(192, 20);
			this.TextBoxUIDNummer.TabIndex = 13;
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelKundennummer);
			this.Panel.Controls.Add(this.TextBoxKundennummer);
			this.Panel.Controls.Add(this.LabelKundeMatchcode);
			this.Panel.Controls.Add(this.TextBoxKundeMatchcode);
			this.Panel.Controls.Add(this.LabelAnschriftnummer);
			this.Panel.Controls.Add(this.TextBoxAnschriftnummer);
			this.Panel.Controls.Add(this.LabelAnschriftMatchcode);
			this.Panel.Controls.Add(this.TextBoxAnschriftMatchcode);
			this.Panel.Controls.Add(this.LabelAnrede);
			this.Panel.Controls.Add(this.TextBoxAnrede);
			this.Panel.Controls.Add(this.LabelZuname);
			this.Panel.Controls.Add(this.TextBoxZuname);
			this.Panel.Controls.Add(this.LabelVorname);
			this.Panel.Controls.Add(this.TextBoxVorname);
			this.Panel.Controls.Add(this.LabelName2);
			this.Panel.Controls.Add(this.TextBoxName2);
			this.Panel.Controls.Add(this.LabelName3);
			this.Panel.Controls.Add(this.TextBoxName3);
			this.Panel.Controls.Add(this.LabelStrasse);
			this.Panel.Controls.Add(this.TextBoxStrasse);
			this.Panel.Controls.Add(this.LabelOrt);
			this.Panel.Controls.Add(this.TextBoxLand);
			this.Panel.Controls.Add(this.TextBoxPLZ);
			this.Panel.Controls.Add(this.TextBoxOrt);
			this.Panel.Controls.Add(this.LabelUIDNummer);
			this.Panel.Controls.Add(this.TextBoxUIDNummer);
			this.Panel.Dock = DockStyle.Fill;
			this.Panel.Location = new Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new Size(704, 256);
			this.Panel.TabIndex = 0;
			// 
			// RechnungsanschriftControl
			// 
			this.Controls.Add(this.Panel);
			this.HeaderText = "Rechnungsanschriften";
			this.Name = "RechnungsanschriftControl";
			this.ProgID = "S210:";
			this.Size = new Size(704, 256);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}

		public override bool BindToData()
		{
			// An empty item gets no bindings and returns false, and the address boxes show
			// KeineAdresse.
			if (_AktuelleRechnungsanschrift.Empty)
			{
				AnschriftTextBoxes.KontaktView = KontaktItemView.KeineAdresse;
				return false;
			}

			RechnungsanschriftItem r = _AktuelleRechnungsanschrift;
			KundenTextBoxes.KontaktView = r.Kunde;
			AnschriftTextBoxes.KontaktView = r.Anschrift;

			// WinForms throws when a property that is already bound gets a second binding, and
			// every path here that rebinds calls ClearDataBindings first.
			TextBoxAnrede.DataBindings.Add("Text", r, "Anrede");
			TextBoxZuname.DataBindings.Add("Text", r, "Zuname");
			TextBoxVorname.DataBindings.Add("Text", r, "Vorname");
			TextBoxName2.DataBindings.Add("Text", r, "Name2");
			TextBoxName3.DataBindings.Add("Text", r, "Name3");
			TextBoxStrasse.DataBindings.Add("Text", r, "Strasse");
			TextBoxLand.DataBindings.Add("Text", r, "Land");
			TextBoxPLZ.DataBindings.Add("Text", r, "PLZ");
			TextBoxOrt.DataBindings.Add("Text", r, "Ort");
			TextBoxUIDNummer.DataBindings.Add("Text", r, "UID_Nr");
			return true;
		}

		public override void UpdateView()
		{
			// ohne Rechnungsanschrift bleibt nur die Wahl des Kunden
			foreach (Control c in Panel.Controls)
				if (c is TextBox && c != TextBoxKundennummer && c != TextBoxKundeMatchcode)
				{
					// Without a record, everything except the customer boxes is disabled. Plain
					// text boxes are emptied, while TextBoxKontakt boxes keep the text set through
					// KontaktView.
					c.Enabled = !_AktuelleRechnungsanschrift.Empty;
					if (_AktuelleRechnungsanschrift.Empty && !(c is TextBoxKontakt))
						c.Text = "";
				}
		}

		#region NewDeleteSaveClicked
		private void New_Click(object sender, EventArgs e)
		{
			KontaktItemView kunde = KundenTextBoxes.KontaktView;
			// Nothing happens unless a customer with a non-empty ID is chosen.
			if (kunde == null || kunde.ID == Guid.Empty)
				return;

			CancelCurrentEdit();
			ClearDataBindings();
			// The new item starts with the customer's UID number, read from the database.
			_AktuelleRechnungsanschrift.New(kunde, new GetUIDNummerCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen).GetUIDNummer(kunde.ID));
			SetupDataBindings();
			UpdateView();
			TextBoxZuname.Focus();
		}

		private void First_Click(object sender, EventArgs e)
		{
			Blättern(FetchDirection.First);
		}

		private void Backward_Click(object sender, EventArgs e)
		{
			// From the empty state, stepping back starts at the last record.
			Blättern(_AktuelleRechnungsanschrift.Empty ? FetchDirection.Last : FetchDirection.previous);
		}

		private void Forward_Click(object sender, EventArgs e)
		{
			Blättern(FetchDirection.next);
		}

		private void Blättern(FetchDirection FetchDir)
		{
			CancelCurrentEdit();
			ClearDataBindings();

			// The ID is kept so that a step past the first or last record reloads the current one.
			// With no previous record (Guid.Empty), the item stays empty.
			Guid id = _AktuelleRechnungsanschrift.ID;
			_AktuelleRechnungsanschrift.Refresh(FetchDir);
			// am Ende bleibt die bisherige Rechnungsanschrift stehen
			if (_AktuelleRechnungsanschrift.Empty && id != Guid.Empty)
				_AktuelleRechnungsanschrift.Refresh(id);

			SetupDataBindings();
			UpdateView();
		}

		private void Save_Click(object sender, EventArgs e)
		{
			// EndCurrentEdit writes pending text box edits into the item before Update stores it.
			EndCurrentEdit();
			_AktuelleRechnungsanschrift.Update();
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			if (_AktuelleRechnungsanschrift.Empty)
				return;

			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleRechnungsanschrift.Delete();
			SetupDataBindings();
			UpdateView();
		}
		#endregion

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.PageUp:
					Backward_Click(null, null);
					// Returning true consumes the key, so the base class does not act on it.
					return true;
				case Keys.PageDown:
					Forward_Click(null, null);
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Zeigt die Rechnungsanschrift des gewählten Kunden; hat er keine, kann sie neu angelegt werden.
		/// </summary>
		private void KundeChanged(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();

			// The list holds the billing addresses of the chosen customer, taken from the
			// KontaktChangedEventArgs that TextBoxKontakt raises. Only the first one is shown; an
			// empty list leaves the item empty so New can create one.
			RechnungsanschriftViewList liste = new RechnungsanschriftViewList(
				new RechnungsanschriftViewDataAdapter(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen), ((KontaktChangedEventArgs)e).KontaktView);
			if (liste.Count > 0)
				_AktuelleRechnungsanschrift.Refresh((RechnungsanschriftItemView)liste[0]);
			else
				_AktuelleRechnungsanschrift.Clear();

			SetupDataBindings();
			UpdateView();
		}

		/// <summary>
		/// Übernimmt Namen und Anschrift der gewählten Adresse.
		/// </summary>
		private void AnschriftChanged(object sender, EventArgs e)
		{
			// Without a current record there is nothing to copy into.
			if (_AktuelleRechnungsanschrift.Empty)
				return;

			// EndCurrentEdit, rather than Cancel, keeps edits already typed in other fields before
			// the copied fields overwrite the item.
			EndCurrentEdit();
			ClearDataBindings();

			RechnungsanschriftItem r = _AktuelleRechnungsanschrift;
			KontaktItemView a = ((KontaktChangedEventArgs)e).KontaktView;
			r.Anschrift = a;
			r.Anrede = a.Anrede;
			r.Zuname = a.Zuname;
			r.Vorname = a.Vorname;
			r.Name2 = a.Name2;
			r.Name3 = a.Name3;
			r.Strasse = a.Strasse;
			r.Land = a.Land;
			r.PLZ = a.PLZ;
			r.Ort = a.Ort;

			// Rebinding makes the text boxes show the copied values. The record stays non-empty,
			// so the enabled state set by UpdateView still holds.
			SetupDataBindings();
		}
	}
}
