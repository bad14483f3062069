using DAL.Stammdaten;
using Galtaza = Teslab;

namespace DAL.Artikel.Forms
{
    partial class Etikettendrucken
    {
        private TextBoxArtikel TextBoxArtikelnummerVon;
        private TextBoxArtikel TextBoxArtikelnummerBis;
        private System.Windows.Forms.Label LabelArtikelnummerBis;
        private System.Windows.Forms.Label LabelArtikelnummerVon;
        private System.Windows.Forms.Label LabelPreisedrucken;
        private System.Windows.Forms.ComboBox ComboBoxPreisedrucken;
        private System.Windows.Forms.Label LabelArtikelcodeBis;
        private System.Windows.Forms.Label LabelArtikelcodeVON;
        private System.Windows.Forms.Label LabelPreisliste;
        private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxPreisliste;
        private System.Windows.Forms.Label LabelSprache;
        private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxSprache;
        private System.Windows.Forms.Label LabelAnzahlEtiketten;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxAnzahlEtiketten;
        private System.Windows.Forms.Label LabelEtikettenformular;
        private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxEtikettenFormular;
        private System.Windows.Forms.Label LabelDateiloeschen;
        private Galtaza.YesNoControl.YesNoControl YesNoControlDateiloeschen;
        private TextBoxArtikelCode TextBoxArtikelCodeBis;
        private TextBoxArtikelCode TextBoxArtikelCodeVon;
        private System.Windows.Forms.Label LabelSortierung;
        private System.Windows.Forms.ComboBox ComboBoxSortierung;
        private System.Windows.Forms.Label LabelArtikelTotal;
        private System.Windows.Forms.Label LabelAnzArtikel;
        private System.Windows.Forms.Label LabelSaetze;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label3;
        private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxWaehrung;
        private System.Windows.Forms.Label LabelWaehrung;
        private Galtaza.AutoScalePanel.AutoScalePanel Panel;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.Panel = new Galtaza.AutoScalePanel.AutoScalePanel();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.LabelSaetze = new System.Windows.Forms.Label();
            this.LabelArtikelTotal = new System.Windows.Forms.Label();
            this.LabelAnzArtikel = new System.Windows.Forms.Label();
            this.LabelSortierung = new System.Windows.Forms.Label();
            this.ComboBoxSortierung = new System.Windows.Forms.ComboBox();
            this.TextBoxArtikelCodeBis = new TextBoxArtikelCode();
            this.TextBoxArtikelCodeVon = new TextBoxArtikelCode();
            this.LabelDateiloeschen = new System.Windows.Forms.Label();
            this.YesNoControlDateiloeschen = new Galtaza.YesNoControl.YesNoControl();
            this.LabelAnzahlEtiketten = new System.Windows.Forms.Label();
            this.TextBoxAnzahlEtiketten = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.LabelEtikettenformular = new System.Windows.Forms.Label();
            this.ComboBoxEtikettenFormular = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.LabelSprache = new System.Windows.Forms.Label();
            this.ComboBoxSprache = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.ComboBoxPreisliste = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.TextBoxArtikelnummerVon = new TextBoxArtikel();
            this.TextBoxArtikelnummerBis = new TextBoxArtikel();
            this.LabelArtikelnummerBis = new System.Windows.Forms.Label();
            this.LabelArtikelnummerVon = new System.Windows.Forms.Label();
            this.ComboBoxPreisedrucken = new System.Windows.Forms.ComboBox();
            this.LabelPreisedrucken = new System.Windows.Forms.Label();
            this.LabelPreisliste = new System.Windows.Forms.Label();
            this.LabelArtikelcodeBis = new System.Windows.Forms.Label();
            this.LabelArtikelcodeVON = new System.Windows.Forms.Label();
            this.ComboBoxWaehrung = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.LabelWaehrung = new System.Windows.Forms.Label();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.LabelWaehrung);
            this.Panel.Controls.Add(this.ComboBoxWaehrung);
            this.Panel.Controls.Add(this.Label3);
            this.Panel.Controls.Add(this.Label2);
            this.Panel.Controls.Add(this.Label1);
            this.Panel.Controls.Add(this.LabelSaetze);
            this.Panel.Controls.Add(this.LabelArtikelTotal);
            this.Panel.Controls.Add(this.LabelAnzArtikel);
            this.Panel.Controls.Add(this.LabelSortierung);
            this.Panel.Controls.Add(this.ComboBoxSortierung);
            this.Panel.Controls.Add(this.TextBoxArtikelCodeBis);
            this.Panel.Controls.Add(this.TextBoxArtikelCodeVon);
            this.Panel.Controls.Add(this.LabelDateiloeschen);
            this.Panel.Controls.Add(this.YesNoControlDateiloeschen);
            this.Panel.Controls.Add(this.LabelAnzahlEtiketten);
            this.Panel.Controls.Add(this.TextBoxAnzahlEtiketten);
            this.Panel.Controls.Add(this.LabelEtikettenformular);
            this.Panel.Controls.Add(this.ComboBoxEtikettenFormular);
            this.Panel.Controls.Add(this.LabelSprache);
            this.Panel.Controls.Add(this.ComboBoxSprache);
            this.Panel.Controls.Add(this.ComboBoxPreisliste);
            this.Panel.Controls.Add(this.TextBoxArtikelnummerVon);
            this.Panel.Controls.Add(this.TextBoxArtikelnummerBis);
            this.Panel.Controls.Add(this.LabelArtikelnummerBis);
            this.Panel.Controls.Add(this.LabelArtikelnummerVon);
            this.Panel.Controls.Add(this.ComboBoxPreisedrucken);
            this.Panel.Controls.Add(this.LabelPreisedrucken);
            this.Panel.Controls.Add(this.LabelPreisliste);
            this.Panel.Controls.Add(this.LabelArtikelcodeBis);
            this.Panel.Controls.Add(this.LabelArtikelcodeVON);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(728, 358);
            this.Panel.TabIndex = 0;
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.Location = new System.Drawing.Point(405, 180);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(99, 21);
            this.Label3.TabIndex = 257;
            this.Label3.Text = "Total Etiketten";
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(510, 153);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(19, 21);
            this.Label2.TabIndex = 256;
            this.Label2.Text = "/";
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(405, 153);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(46, 21);
            this.Label1.TabIndex = 255;
            this.Label1.Text = "Artikel";
            // 
            // LabelSaetze
            // 
            this.LabelSaetze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSaetze.Location = new System.Drawing.Point(535, 180);
            this.LabelSaetze.Name = "LabelSaetze";
            this.LabelSaetze.Size = new System.Drawing.Size(71, 21);
            this.LabelSaetze.TabIndex = 254;
            this.LabelSaetze.Text = "0";
            this.LabelSaetze.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelArtikelTotal
            // 
            this.LabelArtikelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelArtikelTotal.Location = new System.Drawing.Point(535, 153);
            this.LabelArtikelTotal.Name = "LabelArtikelTotal";
            this.LabelArtikelTotal.Size = new System.Drawing.Size(71, 21);
            this.LabelArtikelTotal.TabIndex = 253;
            this.LabelArtikelTotal.Text = "0";
            this.LabelArtikelTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelAnzArtikel
            // 
            this.LabelAnzArtikel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAnzArtikel.Location = new System.Drawing.Point(457, 153);
            this.LabelAnzArtikel.Name = "LabelAnzArtikel";
            this.LabelAnzArtikel.Size = new System.Drawing.Size(47, 21);
            this.LabelAnzArtikel.TabIndex = 252;
            this.LabelAnzArtikel.Text = "0";
            this.LabelAnzArtikel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelSortierung
            // 
            this.LabelSortierung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSortierung.Location = new System.Drawing.Point(9, 230);
            this.LabelSortierung.Name = "LabelSortierung";
            this.LabelSortierung.Size = new System.Drawing.Size(130, 21);
            this.LabelSortierung.TabIndex = 251;
            this.LabelSortierung.Text = "Sortierung";
            // 
            // ComboBoxSortierung
            // 
            this.ComboBoxSortierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSortierung.Items.AddRange(new object[] {
            "Artikelnummer",
            "Artikelcode"});
            this.ComboBoxSortierung.Location = new System.Drawing.Point(159, 230);
            this.ComboBoxSortierung.Name = "ComboBoxSortierung";
            this.ComboBoxSortierung.Size = new System.Drawing.Size(160, 21);
            this.ComboBoxSortierung.TabIndex = 11;
            // 
            // TextBoxArtikelCodeBis
            // 
            this.TextBoxArtikelCodeBis.AllowNewArtikelnummer = false;
            this.TextBoxArtikelCodeBis.ArtikelItemView = null;
            this.TextBoxArtikelCodeBis.ArtikelViewList = null;
            this.TextBoxArtikelCodeBis.DefaultValue = null;
            this.TextBoxArtikelCodeBis.FilteredArtikelViewList = null;
            this.TextBoxArtikelCodeBis.FirmenDaten = null;
            this.TextBoxArtikelCodeBis.Location = new System.Drawing.Point(442, 44);
            this.TextBoxArtikelCodeBis.Name = "TextBoxArtikelCodeBis";
            this.TextBoxArtikelCodeBis.Size = new System.Drawing.Size(257, 23);
            this.TextBoxArtikelCodeBis.TabIndex = 4;
            // 
            // TextBoxArtikelCodeVon
            // 
            this.TextBoxArtikelCodeVon.AllowNewArtikelnummer = false;
            this.TextBoxArtikelCodeVon.ArtikelItemView = null;
            this.TextBoxArtikelCodeVon.ArtikelViewList = null;
            this.TextBoxArtikelCodeVon.DefaultValue = null;
            this.TextBoxArtikelCodeVon.FilteredArtikelViewList = null;
            this.TextBoxArtikelCodeVon.FirmenDaten = null;
            this.TextBoxArtikelCodeVon.Location = new System.Drawing.Point(159, 44);
            this.TextBoxArtikelCodeVon.Name = "TextBoxArtikelCodeVon";
            this.TextBoxArtikelCodeVon.Size = new System.Drawing.Size(234, 23);
            this.TextBoxArtikelCodeVon.TabIndex = 3;
            // 
            // LabelDateiloeschen
            // 
            this.LabelDateiloeschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDateiloeschen.Location = new System.Drawing.Point(9, 257);
            this.LabelDateiloeschen.Name = "LabelDateiloeschen";
            this.LabelDateiloeschen.Size = new System.Drawing.Size(139, 21);
            this.LabelDateiloeschen.TabIndex = 249;
            this.LabelDateiloeschen.Text = "Bestehende Datei löschen";
            // 
            // YesNoControlDateiloeschen
            // 
            this.YesNoControlDateiloeschen.Auswahl1 = "&Ja";
            this.YesNoControlDateiloeschen.Auswahl2 = "&Nein";
            this.YesNoControlDateiloeschen.Location = new System.Drawing.Point(159, 257);
            this.YesNoControlDateiloeschen.Name = "YesNoControlDateiloeschen";
            this.YesNoControlDateiloeschen.Size = new System.Drawing.Size(175, 28);
            this.YesNoControlDateiloeschen.TabIndex = 12;
            this.YesNoControlDateiloeschen.Value = true;
            // 
            // LabelAnzahlEtiketten
            // 
            this.LabelAnzahlEtiketten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAnzahlEtiketten.Location = new System.Drawing.Point(9, 176);
            this.LabelAnzahlEtiketten.Name = "LabelAnzahlEtiketten";
            this.LabelAnzahlEtiketten.Size = new System.Drawing.Size(130, 21);
            this.LabelAnzahlEtiketten.TabIndex = 247;
            this.LabelAnzahlEtiketten.Text = "Anzahl Ausdrucke";
            // 
            // TextBoxAnzahlEtiketten
            // 
            this.TextBoxAnzahlEtiketten.AllowNegativeNumbers = false;
            this.TextBoxAnzahlEtiketten.Decimal = 0;
            this.TextBoxAnzahlEtiketten.Location = new System.Drawing.Point(159, 177);
            this.TextBoxAnzahlEtiketten.Name = "TextBoxAnzahlEtiketten";
            this.TextBoxAnzahlEtiketten.Size = new System.Drawing.Size(160, 20);
            this.TextBoxAnzahlEtiketten.TabIndex = 9;
            this.TextBoxAnzahlEtiketten.Text = "0";
            this.TextBoxAnzahlEtiketten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxAnzahlEtiketten.Value = 0D;
            // 
            // LabelEtikettenformular
            // 
            this.LabelEtikettenformular.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelEtikettenformular.Location = new System.Drawing.Point(9, 150);
            this.LabelEtikettenformular.Name = "LabelEtikettenformular";
            this.LabelEtikettenformular.Size = new System.Drawing.Size(131, 21);
            this.LabelEtikettenformular.TabIndex = 245;
            this.LabelEtikettenformular.Text = "Etiketten - Art";
            // 
            // ComboBoxEtikettenFormular
            // 
            this.ComboBoxEtikettenFormular.DefaultValue = null;
            this.ComboBoxEtikettenFormular.Konstanten = null;
            this.ComboBoxEtikettenFormular.Location = new System.Drawing.Point(159, 150);
            this.ComboBoxEtikettenFormular.Name = "ComboBoxEtikettenFormular";
            this.ComboBoxEtikettenFormular.SelectedKonstante = null;
            this.ComboBoxEtikettenFormular.SelectedKonstanteNummer = -1;
            this.ComboBoxEtikettenFormular.SelectedKonstanteWert = "";
            this.ComboBoxEtikettenFormular.Size = new System.Drawing.Size(160, 21);
            this.ComboBoxEtikettenFormular.TabIndex = 8;
            // 
            // LabelSprache
            // 
            this.LabelSprache.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSprache.Location = new System.Drawing.Point(9, 123);
            this.LabelSprache.Name = "LabelSprache";
            this.LabelSprache.Size = new System.Drawing.Size(131, 21);
            this.LabelSprache.TabIndex = 243;
            this.LabelSprache.Text = "Sprache";
            // 
            // ComboBoxSprache
            // 
            this.ComboBoxSprache.DefaultValue = null;
            this.ComboBoxSprache.Konstanten = null;
            this.ComboBoxSprache.Location = new System.Drawing.Point(159, 123);
            this.ComboBoxSprache.Name = "ComboBoxSprache";
            this.ComboBoxSprache.SelectedKonstante = null;
            this.ComboBoxSprache.SelectedKonstanteNummer = -1;
            this.ComboBoxSprache.SelectedKonstanteWert = "";
            this.ComboBoxSprache.Size = new System.Drawing.Size(160, 21);
            this.ComboBoxSprache.TabIndex = 7;
            // 
            // ComboBoxPreisliste
            // 
            this.ComboBoxPreisliste.DefaultValue = null;
            this.ComboBoxPreisliste.Konstanten = null;
            this.ComboBoxPreisliste.Location = new System.Drawing.Point(159, 69);
            this.ComboBoxPreisliste.Name = "ComboBoxPreisliste";
            this.ComboBoxPreisliste.SelectedKonstante = null;
            this.ComboBoxPreisliste.SelectedKonstanteNummer = -1;
            this.ComboBoxPreisliste.SelectedKonstanteWert = "";
            this.ComboBoxPreisliste.Size = new System.Drawing.Size(160, 21);
            this.ComboBoxPreisliste.TabIndex = 5;
            // 
            // TextBoxArtikelnummerVon
            // 
            this.TextBoxArtikelnummerVon.ArtikelItemView = null;
            this.TextBoxArtikelnummerVon.DefaultValue = null;
            this.TextBoxArtikelnummerVon.Location = new System.Drawing.Point(159, 18);
            this.TextBoxArtikelnummerVon.MaxLength = 9;
            this.TextBoxArtikelnummerVon.Name = "TextBoxArtikelnummerVon";
            this.TextBoxArtikelnummerVon.SearchColumn = ArtikelViewListSortColumns.ArtikelNummer;
            this.TextBoxArtikelnummerVon.Size = new System.Drawing.Size(160, 20);
            this.TextBoxArtikelnummerVon.TabIndex = 1;
            this.TextBoxArtikelnummerVon.Text = "0";
            this.TextBoxArtikelnummerVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TextBoxArtikelnummerBis
            // 
            this.TextBoxArtikelnummerBis.ArtikelItemView = null;
            this.TextBoxArtikelnummerBis.DefaultValue = null;
            this.TextBoxArtikelnummerBis.Location = new System.Drawing.Point(442, 18);
            this.TextBoxArtikelnummerBis.MaxLength = 9;
            this.TextBoxArtikelnummerBis.Name = "TextBoxArtikelnummerBis";
            this.TextBoxArtikelnummerBis.SearchColumn = ArtikelViewListSortColumns.ArtikelNummer;
            this.TextBoxArtikelnummerBis.Size = new System.Drawing.Size(160, 20);
            this.TextBoxArtikelnummerBis.TabIndex = 2;
            this.TextBoxArtikelnummerBis.Text = "999999999";
            this.TextBoxArtikelnummerBis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelArtikelnummerBis
            // 
            this.LabelArtikelnummerBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelArtikelnummerBis.Location = new System.Drawing.Point(405, 18);
            this.LabelArtikelnummerBis.Name = "LabelArtikelnummerBis";
            this.LabelArtikelnummerBis.Size = new System.Drawing.Size(31, 20);
            this.LabelArtikelnummerBis.TabIndex = 241;
            this.LabelArtikelnummerBis.Text = "bis";
            // 
            // LabelArtikelnummerVon
            // 
            this.LabelArtikelnummerVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelArtikelnummerVon.Location = new System.Drawing.Point(9, 18);
            this.LabelArtikelnummerVon.Name = "LabelArtikelnummerVon";
            this.LabelArtikelnummerVon.Size = new System.Drawing.Size(142, 20);
            this.LabelArtikelnummerVon.TabIndex = 240;
            this.LabelArtikelnummerVon.Text = "Artikelnummer von";
            // 
            // ComboBoxPreisedrucken
            // 
            this.ComboBoxPreisedrucken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPreisedrucken.Items.AddRange(new object[] {
            "Staffelpreise",
            "Listenpreis",
            "Keine Preise"});
            this.ComboBoxPreisedrucken.Location = new System.Drawing.Point(159, 203);
            this.ComboBoxPreisedrucken.Name = "ComboBoxPreisedrucken";
            this.ComboBoxPreisedrucken.Size = new System.Drawing.Size(160, 21);
            this.ComboBoxPreisedrucken.TabIndex = 10;
            // 
            // LabelPreisedrucken
            // 
            this.LabelPreisedrucken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelPreisedrucken.Location = new System.Drawing.Point(9, 203);
            this.LabelPreisedrucken.Name = "LabelPreisedrucken";
            this.LabelPreisedrucken.Size = new System.Drawing.Size(130, 21);
            this.LabelPreisedrucken.TabIndex = 236;
            this.LabelPreisedrucken.Text = "Preise drucken";
            // 
            // LabelPreisliste
            // 
            this.LabelPreisliste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelPreisliste.Location = new System.Drawing.Point(9, 69);
            this.LabelPreisliste.Name = "LabelPreisliste";
            this.LabelPreisliste.Size = new System.Drawing.Size(117, 21);
            this.LabelPreisliste.TabIndex = 214;
            this.LabelPreisliste.Text = "Preisliste";
            // 
            // LabelArtikelcodeBis
            // 
            this.LabelArtikelcodeBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelArtikelcodeBis.Location = new System.Drawing.Point(405, 44);
            this.LabelArtikelcodeBis.Name = "LabelArtikelcodeBis";
            this.LabelArtikelcodeBis.Size = new System.Drawing.Size(31, 20);
            this.LabelArtikelcodeBis.TabIndex = 208;
            this.LabelArtikelcodeBis.Text = "bis";
            // 
            // LabelArtikelcodeVON
            // 
            this.LabelArtikelcodeVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelArtikelcodeVON.Location = new System.Drawing.Point(9, 44);
            this.LabelArtikelcodeVON.Name = "LabelArtikelcodeVON";
            this.LabelArtikelcodeVON.Size = new System.Drawing.Size(130, 20);
            this.LabelArtikelcodeVON.TabIndex = 207;
            this.LabelArtikelcodeVON.Text = "Artikelcode von";
            // 
            // ComboBoxWaehrung
            // 
            this.ComboBoxWaehrung.DefaultValue = null;
            this.ComboBoxWaehrung.Konstanten = null;
            this.ComboBoxWaehrung.Location = new System.Drawing.Point(159, 96);
            this.ComboBoxWaehrung.Name = "ComboBoxWaehrung";
            this.ComboBoxWaehrung.SelectedKonstante = null;
            this.ComboBoxWaehrung.SelectedKonstanteNummer = -1;
            this.ComboBoxWaehrung.SelectedKonstanteWert = "";
            this.ComboBoxWaehrung.Size = new System.Drawing.Size(160, 21);
            this.ComboBoxWaehrung.TabIndex = 6;
            // 
            // LabelWaehrung
            // 
            this.LabelWaehrung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelWaehrung.Location = new System.Drawing.Point(9, 96);
            this.LabelWaehrung.Name = "LabelWaehrung";
            this.LabelWaehrung.Size = new System.Drawing.Size(117, 21);
            this.LabelWaehrung.TabIndex = 259;
            this.LabelWaehrung.Text = "Währung";
            // 
            // Etikettendrucken
            // 
            this.Controls.Add(this.Panel);
            this.HeaderText = "Artikeletiketten";
            this.Name = "Etikettendrucken";
            this.Size = new System.Drawing.Size(728, 512);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
