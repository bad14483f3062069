/*
 * Exports a chosen range of articles as label records into a dBASE file that serves as the label
 * form. InitViewLists fills the controls with lists and defaults. The F8 menu item then runs
 * EtikettenSave, which counts and reads the matching articles through EtikettenArtikelStammCommand
 * on the company's SQL connection, and inserts one row per printed label through an OleDb Jet
 * connection into the DBF file. When asked to, or when the file is missing, the DBF is first
 * recreated from a template embedded in the assembly; otherwise the running number LFDNR continues
 * after the highest number already in the file. SplitString breaks long descriptions into the
 * fixed-width BEZ lines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Reflection;
using System.Resources;
using DAL.Common;
using DAL.Stammdaten;
using DAL.Firmendaten;
using DAL.Common.Forms;

namespace DAL.Artikel.Forms
{
    using DBAL = global::DBAL;
    public partial class Etikettendrucken : ControlBaseFirmenDaten
    {
        /// <summary>
        /// Passes no company data to the base. InitViewLists skips its work in DesignMode, and that
        /// is the case in which a designer calls this parameterless constructor.
        /// </summary>
        public Etikettendrucken()
            : base(null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The runtime constructor. The company data given here is what InitViewLists and
        /// EtikettenSave cast to FirmenStammdaten for lists, constants, table names and the
        /// database connection.
        /// </summary>
        public Etikettendrucken(FirmenDaten fd)
            : base(fd)
        {
            InitializeComponent();

            // F8 or this menu entry runs Etiketten, which only forwards to EtikettenSave.
            AddMenuItem("Etiketten ausgeben", new EventHandler(this.Etiketten), Shortcut.F8);
        }

        #region ViewLists

        /// <summary>
        /// Fills the range boxes and constant combos from the company data and sets the defaults
        /// the export starts from. Several of these replace designer values: one print per article
        /// instead of 0, and "keep existing file" instead of yes.
        /// </summary>
        public override void InitViewLists()
        {
            if (DesignMode)
                return;

            TextBoxArtikelnummerVon.AllowNewArtikelnummer = false;
            TextBoxArtikelnummerBis.AllowNewArtikelnummer = false;
            TextBoxArtikelnummerVon.Text = "0";
            TextBoxArtikelnummerBis.Text = "999999999";
            TextBoxArtikelnummerVon.ArtikelViewList = ((FirmenStammdaten)_FirmenDaten).ArtikelViewList();
            TextBoxArtikelnummerBis.ArtikelViewList = ((FirmenStammdaten)_FirmenDaten).ArtikelViewList();

            TextBoxArtikelCodeVon.AllowNewArtikelnummer = false;
            TextBoxArtikelCodeBis.AllowNewArtikelnummer = false;
            TextBoxArtikelCodeVon.SetTextValue = "";
            // A long run of 'z' serves as a text upper bound. Together with the empty lower bound,
            // the default code range takes in codes that sort below it in the database comparison.
            TextBoxArtikelCodeBis.SetTextValue = "zzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzzz";
            TextBoxArtikelCodeVon.FirmenDaten = _FirmenDaten;
            TextBoxArtikelCodeBis.FirmenDaten = _FirmenDaten;
            TextBoxArtikelCodeVon.ArtikelViewList = ((FirmenStammdaten)_FirmenDaten).ArtikelViewList();
            TextBoxArtikelCodeBis.ArtikelViewList = ((FirmenStammdaten)_FirmenDaten).ArtikelViewList();

            ComboBoxPreisliste.Konstanten = ((FirmenStammdaten)_FirmenDaten).Konstanten.Preisliste;
            // Index 0 picks the first entry of each constant list. EtikettenSave treats a price
            // list or language as chosen only when SelectedKonstanteNummer is above zero, not
            // merely when something is selected.
            ComboBoxPreisliste.SelectedIndex = 0;
            ComboBoxWaehrung.Konstanten = ((FirmenStammdaten)_FirmenDaten).Konstanten.Währung;
            ComboBoxWaehrung.SelectedIndex = 0;
            ComboBoxSprache.Konstanten = ((FirmenStammdaten)_FirmenDaten).Konstanten.Sprache;
            ComboBoxSprache.SelectedIndex = 0;
            ComboBoxEtikettenFormular.Konstanten = ((FirmenStammdaten)_FirmenDaten).Konstanten.Etikettenformular;
            ComboBoxEtikettenFormular.SelectedIndex = 0;
            TextBoxAnzahlEtiketten.Value = 1;
            ComboBoxPreisedrucken.SelectedIndex = 0;
            ComboBoxSortierung.SelectedIndex = 0;
            YesNoControlDateiloeschen.Value = false;

        }

        #endregion

        #region Etiketten

        /// <summary>
        /// Menu handler for F8; it ignores sender and arguments.
        /// </summary>
        public void Etiketten(object sender, EventArgs e)
        {
            EtikettenSave();
        }

        /// <summary>
        /// Reads the filter and options from the controls and checks the label form path. It
        /// prepares the DBF file, then writes ComboBox-driven price, weight, width and description
        /// fields for each article, repeated once per requested print. Progress labels are
        /// refreshed inside the loop because the whole export runs synchronously on the UI thread.
        /// </summary>
        public void EtikettenSave()
        {
            OleDbConnection ADOcon = null;
            OleDbCommand ADOcom = null;
            OleDbCommand ADOcom2 = null;
            OleDbDataReader ADOr = null;
            // The delete choice is read once, before any file work, so later changes to the
            // control during the run have no effect.
            bool DateiLöschen = YesNoControlDateiloeschen.Value;
            int SaetzeTotal = 0;
            int ArtikelTotal = 0;
            // -1 means the last running number is still unknown. It is set to 0 when a fresh file
            // is created from the template. Otherwise it is read from the existing file before
            // inserting.
            int SaetzeVorhanden = -1;
            string EtikettenFormularName = "";
            EtikettenArtikelStammCommand etikettenartikelstammCommand = null;
            string Bezeichnung ="";
            string Preis = "";
            string Ab_Menge = "";
            int anz = 0;
            Guid ArtikelID = System.Guid.Empty;

            // Prices and quantities are written as text with a comma separator. For example, 12.5
            // becomes "12,5" and then PadRight(8) gives "12,5    ".
            System.Globalization.NumberFormatInfo nfiFremd = new System.Globalization.NumberFormatInfo();
            nfiFremd.NumberDecimalDigits = 2;
            nfiFremd.NumberDecimalSeparator = ",";

            Guid PreislisteID = System.Guid.Empty;
            // When no price list counts as chosen, Guid.Empty is passed to the query. The price
            // columns are then taken from the article itself further below.
            if (ComboBoxPreisliste.SelectedKonstanteNummer > 0)
                PreislisteID = ((DALItemBase)ComboBoxPreisliste.SelectedKonstante).ID;

            Guid SpracheID = System.Guid.Empty;
            if (ComboBoxSprache.SelectedKonstanteNummer > 0)
                SpracheID = ((DALItemBase)ComboBoxSprache.SelectedKonstante).ID;

            String ArtCodeVon = "";
            ArtCodeVon = TextBoxArtikelCodeVon.TextBoxArtikelCodeNormal.Text;
            String ArtCodeBis = "zzzzzzzzzzzzzzzzzzzz";
            ArtCodeBis = TextBoxArtikelCodeBis.TextBoxArtikelCodeNormal.Text;

            // Both article number bounds go through ArtikelnummerConverter, so the query compares
            // them in the database's own form of the number.
            String ArtNrVon = ArtikelnummerConverter.ToDBValue( TextBoxArtikelnummerVon.Text);
            String ArtNrBis = ArtikelnummerConverter.ToDBValue( TextBoxArtikelnummerBis.Text);

            FileInfo file = null;
            // Only builds the command here. The query runs when RowCount is read and again at
            // ExecuteReader.
            etikettenartikelstammCommand = new EtikettenArtikelStammCommand(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection
                , ((FirmenStammdaten)_FirmenDaten).Tabellennamen
                , ArtNrVon
                , ArtNrBis
                , ArtCodeVon
                , ArtCodeBis
                , PreislisteID.ToString()
                , SpracheID.ToString()
                , ComboBoxSortierung.SelectedItem.ToString());
            // Reading RowCount executes the whole batch once to get the article count. This
            // happens before the path checks, so the total is shown even if the export stops right
            // after.
            LabelArtikelTotal.Text = etikettenartikelstammCommand.RowCount.ToString();
            LabelArtikelTotal.Refresh();

            EtikettenFormularName = ComboBoxEtikettenFormular.SelectedKonstanteWert;
            // The form name must contain a backslash, meaning it holds a directory. A bare name
            // such as "LABEL" is rejected before any file is touched.
            if (EtikettenFormularName.IndexOf("\\") == -1)
            {
                MessageBox.Show("Pfadangabe fehlt in " + EtikettenFormularName + "! \nKeine Etiketten erstellt!");
                return;
            }
            // An extension-less name such as "C:\Etik\LABEL" becomes "C:\Etik\LABEL.DBF". The
            // check below is case-insensitive, so ".dbf" also passes.
            file = new FileInfo(EtikettenFormularName);
            if (file.Extension == "")
                file = new FileInfo(EtikettenFormularName + ".DBF");

            if (file.Extension.ToUpper() != ".DBF")
            {
                MessageBox.Show("Dateierweiterung nicht DBF in " + EtikettenFormularName + "! \nKeine Etiketten erstellt!");
                return;
            }
            // The file name without its extension ("LABEL") is the table name used in the SQL, and
            // the base name of the index files.
            EtikettenFormularName = file.Name.Replace(file.Extension, "");

            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            // Removes any index file of the same base name in the form's directory, with any of
            // the four extensions, before rows are added through Jet.
            if (File.Exists(file.DirectoryName + "\\" + EtikettenFormularName + ".NTX")) File.Delete(file.DirectoryName + "\\" + EtikettenFormularName + ".NTX");
            if (File.Exists(file.DirectoryName + "\\" + EtikettenFormularName + ".NDX")) File.Delete(file.DirectoryName + "\\" + EtikettenFormularName + ".NDX");
            if (File.Exists(file.DirectoryName + "\\" + EtikettenFormularName + ".MDX")) File.Delete(file.DirectoryName + "\\" + EtikettenFormularName + ".MDX");
            if (File.Exists(file.DirectoryName + "\\" + EtikettenFormularName + ".CDX")) File.Delete(file.DirectoryName + "\\" + EtikettenFormularName + ".CDX");

            // A new file is written from the embedded template when deleting was chosen or when no
            // file exists. FileMode.Create overwrites an existing file, discarding its rows.
            if ( DateiLöschen || !File.Exists(file.FullName))
            {
                try
                {
                    String FileInRessource = thisExe.GetName().Name + ".Artikel.Listen.ETIKETT.DBF";
                    FileStream outFile = new FileStream(file.FullName, FileMode.Create);
                    BinaryWriter bw = new BinaryWriter(outFile);
                    BinaryReader winFile = new BinaryReader(thisExe.GetManifestResourceStream(FileInRessource));

                    // Copies the whole template resource in one read. Any failure while opening or
                    // writing ends the export with a message.
                    bw.Write(winFile.ReadBytes((int)winFile.BaseStream.Length));

                    winFile.Close();
                    bw.Close();
                    outFile.Close();
                    // The file is now empty, so the running numbers start at 1.
                    SaetzeVorhanden = 0;
                }
                catch
                {
                    MessageBox.Show(file.FullName + " kann nicht erstellt werden! Pfad oder Dateiname fehlerhaft. \nKeine Etiketten erstellt!");
                    return;
                }
            }

            // Catches the case where the file still does not exist after the creation step.
            if (!File.Exists(file.FullName))
            {
                MessageBox.Show(file.FullName + " kann nicht erstellt werden! Pfad oder Dateiname fehlerhaft. \nKeine Etiketten erstellt!");
                return;
            }

            // With the Jet dBASE IV driver, Data Source is the directory, and each DBF file in it
            // is a table named after its base name.
            string databaseFileName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file.DirectoryName
                + ";Extended Properties=dBASE IV;";

            ADOcon = new OleDbConnection(databaseFileName);
            try
            {
                ADOcon.Open();
                // For a kept file, the highest LFDNR is read. If the table has no rows or the
                // value is null, the counter stays -1, so the first new number is 0.
                if (SaetzeVorhanden == -1)
                {
                    ADOcom = new OleDbCommand();
                    ADOcom.Connection = ADOcon;
                    ADOcom.CommandText = "SELECT top 1 lfdnr FROM " + EtikettenFormularName + " ORDER BY lfdnr desc";
                    ADOr = ADOcom.ExecuteReader();
                    if (ADOr.Read())
                        if (!(ADOr["lfdnr"] == System.DBNull.Value))
                            SaetzeVorhanden = Convert.ToInt16(ADOr["lfdnr"]);
                    ADOr.Close();
                }

                ADOcom2 = new OleDbCommand();
                ADOcom2.Connection = ADOcon;
                // OleDb binds parameters by position, not by name. The order of the Parameters.Add
                // calls below must therefore match the order of the placeholders in this VALUES
                // list.
                ADOcom2.CommandText = "insert into " + EtikettenFormularName + "(LFDNR, ARTNR, BEZ1, BEZ2, BEZ3, BEZ4, VKPR, WAEHRUNG, VR_EINHEIT, VR_ME"
                    + ", CA_BREITE, BREITE, BREITENTXT, CA_GEWICHT, GEWICHT, GEW_TEXT, GEW_EINH, CODE, PRLISTE, AB_MENGE1, PREIS1, AB_MENGE2, PREIS2"
                    +", AB_MENGE3, PREIS3, AB_MENGE4, PREIS4, AB_MENGE5, PREIS5, AB_MENGE6, PREIS6, AB_MENGE7, PREIS7, AB_MENGE8, PREIS8, AB_MENGE9, PREIS9, AB_MENGE10, PREIS10, ARTCODE) "
                    + "VALUES(@LFDNR, @ARTNR, @BEZ1, @BEZ2, @BEZ3, @BEZ4, @VKPR, @WAEHRUNG, @VR_EINHEIT, @VR_ME, @CA_BREITE, @BREITE, @BREITENTXT"
                    + ", @CA_GEWICHT, @GEWICHT, @GEW_TEXT, @GEW_EINH, @CODE, @PRLISTE, @AB_MENGE1, @PREIS1, @AB_MENGE2, @PREIS2"
                    +", @AB_MENGE3, @PREIS3, @AB_MENGE4, @PREIS4, @AB_MENGE5, @PREIS5, @AB_MENGE6, @PREIS6, @AB_MENGE7, @PREIS7, @AB_MENGE8, @PREIS8, @AB_MENGE9, @PREIS9, @AB_MENGE10, @PREIS10, @ARTCODE)";
                // The types and sizes follow the label table's fields. Text values longer than a
                // size are limited by the parameter, not by the code that fills them.
                ADOcom2.Parameters.Add("@LFDNR", OleDbType.BigInt, 5, "LFDNR");
                ADOcom2.Parameters.Add("@ARTNR", OleDbType.VarChar, 15, "ARTNR");
                ADOcom2.Parameters.Add("@BEZ1", OleDbType.VarChar, 25, "BEZ1");
                ADOcom2.Parameters.Add("@BEZ2", OleDbType.VarChar, 25, "BEZ2");
                ADOcom2.Parameters.Add("@BEZ3", OleDbType.VarChar, 25, "BEZ3");
                ADOcom2.Parameters.Add("@BEZ4", OleDbType.VarChar, 25, "BEZ4");
                ADOcom2.Parameters.Add("@VKPR", OleDbType.VarChar, 8, "VKPR");
                ADOcom2.Parameters.Add("@WAEHRUNG", OleDbType.VarChar, 4, "WAEHRUNG");
                ADOcom2.Parameters.Add("@VR_EINHEIT", OleDbType.BigInt, 7, "VR_EINHEIT");
                ADOcom2.Parameters.Add("@VR_ME", OleDbType.VarChar, 4, "VR_ME");
                ADOcom2.Parameters.Add("@CA_BREITE", OleDbType.VarChar, 4, "CA_BREITE");
                ADOcom2.Parameters.Add("@BREITE", OleDbType.Numeric, 7, "BREITE");
                ADOcom2.Parameters.Add("@BREITENTXT", OleDbType.VarChar, 10, "BREITENTXT");
                ADOcom2.Parameters.Add("@CA_GEWICHT", OleDbType.VarChar, 4, "CA_GEWICHT");
                ADOcom2.Parameters.Add("@GEWICHT", OleDbType.VarChar, 3, "GEWICHT");
                ADOcom2.Parameters.Add("@GEW_TEXT", OleDbType.VarChar, 4, "GEW_TEXT");
                ADOcom2.Parameters.Add("@GEW_EINH", OleDbType.VarChar, 4, "GEW_EINH");
                ADOcom2.Parameters.Add("@CODE", OleDbType.VarChar, 1, "CODE");
                ADOcom2.Parameters.Add("@PRLISTE", OleDbType.Integer, 1, "PRLISTE");
                ADOcom2.Parameters.Add("@AB_MENGE1", OleDbType.VarChar, 10, "AB_MENGE1");
                ADOcom2.Parameters.Add("@PREIS1", OleDbType.VarChar, 8, "PREIS1");
                ADOcom2.Parameters.Add("@AB_MENGE2", OleDbType.VarChar, 10, "AB_MENGE2");
                ADOcom2.Parameters.Add("@PREIS2", OleDbType.VarChar, 8, "PREIS2");
                ADOcom2.Parameters.Add("@AB_MENGE3", OleDbType.VarChar, 10, "AB_MENGE3");
                ADOcom2.Parameters.Add("@PREIS3", OleDbType.VarChar, 8, "PREIS3");
                ADOcom2.Parameters.Add("@AB_MENGE4", OleDbType.VarChar, 10, "AB_MENGE4");
                ADOcom2.Parameters.Add("@PREIS4", OleDbType.VarChar, 8, "PREIS4");
                ADOcom2.Parameters.Add("@AB_MENGE5", OleDbType.VarChar, 10, "AB_MENGE5");
                ADOcom2.Parameters.Add("@PREIS5", OleDbType.VarChar, 8, "PREIS5");
                ADOcom2.Parameters.Add("@AB_MENGE6", OleDbType.VarChar, 10, "AB_MENGE6");
                ADOcom2.Parameters.Add("@PREIS6", OleDbType.VarChar, 8, "PREIS6");
                ADOcom2.Parameters.Add("@AB_MENGE7", OleDbType.VarChar, 10, "AB_MENGE7");
                ADOcom2.Parameters.Add("@PREIS7", OleDbType.VarChar, 8, "PREIS7");
                ADOcom2.Parameters.Add("@AB_MENGE8", OleDbType.VarChar, 10, "AB_MENGE8");
                ADOcom2.Parameters.Add("@PREIS8", OleDbType.VarChar, 8, "PREIS8");
                ADOcom2.Parameters.Add("@AB_MENGE9", OleDbType.VarChar, 10, "AB_MENGE9");
                ADOcom2.Parameters.Add("@PREIS9", OleDbType.VarChar, 8, "PREIS9");
                ADOcom2.Parameters.Add("@AB_MENGE10", OleDbType.VarChar, 10, "AB_MENGE10");
                ADOcom2.Parameters.Add("@PREIS10", OleDbType.VarChar, 8, "PREIS10");
                ADOcom2.Parameters.Add("@ARTCODE", OleDbType.VarChar, 20, "ARTCODE");
                // Runs the select-and-count batch again, this time reading its rows. Joins can
                // return several rows for one article.
                IDataReader dataReader = etikettenartikelstammCommand.ExecuteReader();

                // Shows the starting point: the existing running number and zero processed
                // articles.
                LabelSaetze.Text = SaetzeVorhanden.ToString();
                LabelSaetze.Refresh();
                LabelAnzArtikel.Text = ArtikelTotal.ToString();
                LabelAnzArtikel.Refresh();
                while (dataReader.Read())
                {
                    // Only the first row of each article is used. Rows are ordered by article and
                    // then by price list validity descending, so that first row carries the newest
                    // price list entry. Later rows with the same ArtikelID are skipped.
                    if (ArtikelID != (Guid)dataReader["ArtikelID"])
                    {
                        ArtikelID = (Guid)dataReader["ArtikelID"];
                        ArtikelTotal++;
                        LabelAnzArtikel.Text = ArtikelTotal.ToString();
                        LabelAnzArtikel.Refresh();
                        // The print count is truncated to int. A value of 0 still counts the
                        // article but writes no rows.
                        for (int i = 0; i < (int)TextBoxAnzahlEtiketten.Value; i++)
                        {
                            SaetzeTotal += 1;
                            LabelSaetze.Text = (SaetzeVorhanden + SaetzeTotal).ToString();
                            LabelSaetze.Refresh();
                            // Numbers continue after the existing ones. With 40 rows present and 2
                            // prints per article, the first article gets 41 and 42, and the next
                            // gets 43 and 44.
                            ADOcom2.Parameters["@LFDNR"].Value = (SaetzeVorhanden + SaetzeTotal);
                            // Converting to int and back drops padding or leading zeros from the
                            // stored article number.
                            ADOcom2.Parameters["@ARTNR"].Value = Convert.ToInt32(dataReader["Artikelnummer"]).ToString();
                            ADOcom2.Parameters["@ARTCODE"].Value = dataReader["Artikelcode"].ToString();
                            // The currency field holds at most four characters, so a name like
                            // "Franken" is written as "Fran".
                            if (ComboBoxWaehrung.SelectedKonstante.bezeichnung.Length > 4)
                                ADOcom2.Parameters["@WAEHRUNG"].Value = ComboBoxWaehrung.SelectedKonstante.bezeichnung.Substring(0, 4);
                            else
                                ADOcom2.Parameters["@WAEHRUNG"].Value = ComboBoxWaehrung.SelectedKonstante.bezeichnung;
                            // The command's parameters are reused for every row. These resets keep
                            // values from the previous label when no price applies.
                            ADOcom2.Parameters["@VKPR"].Value = "";
                            ADOcom2.Parameters["@VR_EINHEIT"].Value = 0;
                            ADOcom2.Parameters["@VR_ME"].Value = "";
                            // The first letter of the price mode decides: "K" (Keine Preise)
                            // leaves the price fields blank.
                            if (ComboBoxPreisedrucken.SelectedItem.ToString().Substring(0, 1).ToUpper() != "K")
                            {
                                // With a price list chosen, the price is filled only when that
                                // list has a price for the article. There is no fallback to the
                                // article's own price.
                                if (ComboBoxPreisliste.SelectedKonstanteNummer > 0)
                                {
                                    if (!(dataReader["Preislisteverkaufspreis"] == System.DBNull.Value))
                                    {
                                        ADOcom2.Parameters["@VKPR"].Value = Convert.ToString(dataReader["Preislisteverkaufspreis"], nfiFremd).PadRight(8);
                                        ADOcom2.Parameters["@VR_EINHEIT"].Value = Convert.ToInt32(dataReader["PreislisteVerrechnungseinheit"]);
                                        if (!(dataReader["Preislisteverrechnungsmengeeinheit"] == System.DBNull.Value))
                                            ADOcom2.Parameters["@VR_ME"].Value = dataReader["Preislisteverrechnungsmengeeinheit"].ToString();
                                        else
                                            ADOcom2.Parameters["@VR_ME"].Value = "";
                                    }
                                }
                                else
                                {
                                    ADOcom2.Parameters["@VKPR"].Value = Convert.ToString(dataReader["Artikelverkaufspreis"],nfiFremd).PadRight(8);
                                    ADOcom2.Parameters["@VR_EINHEIT"].Value = Convert.ToInt32(dataReader["ArtikelVerrechnungseinheit"]);
                                    if (!(dataReader["Artikelverrechnungsmengeeinheit"] == System.DBNull.Value))
                                        ADOcom2.Parameters["@VR_ME"].Value = dataReader["Artikelverrechnungsmengeeinheit"].ToString();
                                    else
                                        ADOcom2.Parameters["@VR_ME"].Value = "";
                                }
                            }
                            // BREITE takes any non-null width. "ca." and the unit text appear only
                            // for widths above zero.
                            ADOcom2.Parameters["@CA_BREITE"].Value = "";
                            ADOcom2.Parameters["@BREITE"].Value = 0;
                            ADOcom2.Parameters["@BREITENTXT"].Value = "";
                            if (!(dataReader["Breite"] == System.DBNull.Value))
                            {
                                ADOcom2.Parameters["@BREITE"].Value = Convert.ToDouble(dataReader["Breite"]);
                                if (Convert.ToDouble(dataReader["Breite"]) > 0)
                                {
                                    ADOcom2.Parameters["@CA_BREITE"].Value = "ca.";
                                    ADOcom2.Parameters["@BREITENTXT"].Value = "cm breit  ";
                                }
                            }
                            ADOcom2.Parameters["@CA_GEWICHT"].Value = "";
                            ADOcom2.Parameters["@GEWICHT"].Value = "";
                            ADOcom2.Parameters["@GEW_TEXT"].Value = "";
                            ADOcom2.Parameters["@GEW_EINH"].Value = "";
                            // Weight fields stay blank unless the weight is above zero.
                            if (!(dataReader["Gewicht"] == System.DBNull.Value))
                                if (Convert.ToDouble(dataReader["Gewicht"]) > 0)
                                {
                                    ADOcom2.Parameters["@CA_GEWICHT"].Value = "ca.";
                                    ADOcom2.Parameters["@GEWICHT"].Value = dataReader["Gewicht"].ToString();
                                    // Only the last three characters of the trimmed unit are kept,
                                    // plus "/". For example, "Gramm" gives "amm/", "kg" gives
                                    // "kg/", and a missing unit gives "/".
                                    if (!(dataReader["Gewichteinheit"] == System.DBNull.Value))
                                        if (dataReader["Gewichteinheit"].ToString().Trim().Length > 3)
                                            ADOcom2.Parameters["@GEW_TEXT"].Value = dataReader["Gewichteinheit"].ToString().Trim().Substring(dataReader["Gewichteinheit"].ToString().Trim().Length - 3) + "/";
                                        else
                                            ADOcom2.Parameters["@GEW_TEXT"].Value = dataReader["Gewichteinheit"].ToString().Trim() + "/";
                                    else
                                        ADOcom2.Parameters["@GEW_TEXT"].Value = "/";

                                    if (!(dataReader["Gewichtmengeneinheit"] == System.DBNull.Value))
                                        ADOcom2.Parameters["@GEW_EINH"].Value = dataReader["Gewichtmengeneinheit"].ToString().Trim();
                                }
                            // SplitString always returns 4 × 25 = 100 characters, so these four
                            // substrings stay in range.
                            Bezeichnung = SplitString(dataReader["ArtikelBezeichnung"].ToString(), 4, 25);
                            ADOcom2.Parameters["@BEZ1"].Value = Bezeichnung.Substring(0, 25);
                            ADOcom2.Parameters["@BEZ2"].Value = Bezeichnung.Substring(25, 25);
                            ADOcom2.Parameters["@BEZ3"].Value = Bezeichnung.Substring(50, 25);
                            ADOcom2.Parameters["@BEZ4"].Value = Bezeichnung.Substring(75, 25);

                            // A non-empty first material line replaces BEZ2 and BEZ3. BEZ3 takes
                            // the second material line even when that is null, since DBNull
                            // converts to "".
                            if (!(dataReader["Materialzusammensetzung1"] == System.DBNull.Value))
                                if (dataReader["Materialzusammensetzung1"].ToString().Trim() != "")
                                {
                                    ADOcom2.Parameters["@BEZ2"].Value = dataReader["Materialzusammensetzung1"].ToString().Trim();
                                    ADOcom2.Parameters["@BEZ3"].Value = dataReader["Materialzusammensetzung2"].ToString().Trim();
                                }
                            // Runs after the material step, so a non-empty foreign description
                            // wins over it for BEZ1 to BEZ3. BEZ4 keeps the fourth line of the
                            // base description.
                            if (SpracheID != System.Guid.Empty)
                            {
                                if (!(dataReader["FremdBezeichung"] == System.DBNull.Value))
                                    if (dataReader["FremdBezeichung"].ToString().Trim() != "")
                                    {
                                        Bezeichnung = SplitString(dataReader["FremdBezeichung"].ToString(), 4, 25);
                                        ADOcom2.Parameters["@BEZ1"].Value = Bezeichnung.Substring(0, 25);
                                        ADOcom2.Parameters["@BEZ2"].Value = Bezeichnung.Substring(25, 25);
                                        ADOcom2.Parameters["@BEZ3"].Value = Bezeichnung.Substring(50, 25);
                                    }
                                if (!(dataReader["FremdVerrechnungsmengeeinheit"] == System.DBNull.Value))
                                    ADOcom2.Parameters["@VR_ME"].Value = dataReader["FremdVerrechnungsmengeeinheit"].ToString();
                            }
                            // Stores the price mode's first letter: S, L or K.
                            ADOcom2.Parameters["@CODE"].Value = ComboBoxPreisedrucken.SelectedItem.ToString().Substring(0, 1).ToUpper();
                            ADOcom2.Parameters["@PRLISTE"].Value = (ComboBoxPreisliste.SelectedKonstanteNummer);
                            // Fills all ten graduated quantity/price pairs. They get values only
                            // in mode "S" and only when above zero; every other case writes empty
                            // strings, so no values carry over.
                            for (anz = 1; anz < 11; anz++)
                            {
                                Ab_Menge = "";
                                Preis = "";
                                if (ComboBoxPreisedrucken.SelectedItem.ToString().Substring(0, 1).ToUpper() == "S")
                                {
                                    if (!(dataReader["Ab_Menge" + anz.ToString()] == System.DBNull.Value))
                                        if (Convert.ToDouble(dataReader["Ab_Menge" + anz.ToString()]) > 0)
                                            Ab_Menge = Convert.ToString(dataReader["Ab_Menge" + anz.ToString()], nfiFremd).PadRight(10);
                                    if (!(dataReader["Preis" + anz.ToString()] == System.DBNull.Value))
                                        if (Convert.ToDouble(dataReader["Preis" + anz.ToString()]) > 0)
                                            Preis = Convert.ToString(dataReader["Preis" + anz.ToString()], nfiFremd).PadRight(8);
                                }
                                ADOcom2.Parameters["@AB_MENGE" + anz.ToString()].Value = Ab_Menge;
                                ADOcom2.Parameters["@PREIS" + anz.ToString()].Value = Preis;
                            }
                            // One insert per printed label. Each print of an article is its own
                            // row with its own LFDNR.
                            ADOcom2.ExecuteNonQuery();
                        }
                    }
                }                
                dataReader.Close();
                ArtikelID = System.Guid.Empty;

                ADOcon.Close();
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Splits Value into Substrings lines of exactly Length characters, each padded with
        /// spaces. A line ends at a '\r' or breaks at the last space. For example, "Rotes Hemd aus
        /// Leinen" with 2 lines of 10 gives "Rotes     " and "Hemd aus  ". Text beyond the last
        /// line is dropped, and empty input gives only spaces.
        /// </summary>
        internal string SplitString(string Value, int Substrings, int Length)
        {
            string OutputValue = "";
            char[] trimChars = { ' ', '\r' };
            // '\n' is removed so that '\r' alone marks a line break.
            Value = Value.Replace('\n'.ToString(), "");
            for (int i = 0; i < Substrings; i++)
            {
                // Trimming drops leading spaces and an already consumed '\r' before each line.
                Value = Value.TrimStart(trimChars);
                string tempString = Value;
                if (tempString.Length > Length)
                    tempString = tempString.Substring(0, Length);

                int positionVonZeilenumbruch = tempString.IndexOf('\r', 0);
                if (positionVonZeilenumbruch != -1)
                {
                    tempString = tempString.Substring(0, positionVonZeilenumbruch);
                }
                else
                {
                    // A word break is used only while more than Length characters remain. A word
                    // with no space inside the first Length characters is cut hard at Length.
                    int position = tempString.LastIndexOf(' ', tempString.Length - 1);
                    if (position != -1 && Value.Length > Length)
                        tempString = tempString.Substring(0, position);
                }
                // Removes exactly the taken characters. Padding keeps every line at Length, which
                // is what the fixed Substring offsets in EtikettenSave rely on.
                Value = Value.Substring(tempString.Length);
                OutputValue += tempString.PadRight(Length);
            }
            return OutputValue;
        }

        public class EtikettenArtikelStammCommand : DBAL.SQL.Client.SqlCommand
        {
            public EtikettenArtikelStammCommand(IDbConnection DbConnection, Tabellennamen Tabellennamen, String ArtNrVon, String ArtNrBis
                , string ArtCodeVon, string ArtCodeBis, string PreisListe, String Sprachenschlüssel, String Sortierung)
            {
                base.Connection = DbConnection;

                // Left joins keep articles that have no foreign-language text, price list entry,
                // graduated prices or extra data; those columns are then null. The range limits
                // are inclusive, and deleted articles are excluded.
                base.CommandText = "select a.id as ArtikelID, a.artikelnummer, a.bezeichnung as ArtikelBezeichnung, a.artikelcode, a.verkaufspreis as Artikelverkaufspreis, a.Nachkommastellen, aw.Bezeichnung as ArtikelWaehrung"
                    + ", a.Verrechnungsmenge as ArtikelVerrechnungseinheit, avrme.Wert as Artikelverrechnungsmengeeinheit, azd.Breite, azd.Gewicht, azd.Materialzusammensetzung1, azd.Materialzusammensetzung2"
                    + ", zge.Wert as Gewichteinheit, zgme.Wert as Gewichtmengeneinheit"
                    + ", apl.Verrechnungsmenge as PreislisteVerrechnungseinheit, pvrme.Wert as Preislisteverrechnungsmengeeinheit, apl.verkaufspreis as Preislisteverkaufspreis"
                    + ", Ab_Menge1, Preis1, Ab_Menge2, Preis2, Ab_Menge3, Preis3, Ab_Menge4, Preis4, Ab_Menge5, Preis5, Ab_Menge6, Preis6, Ab_Menge7, Preis7, Ab_Menge8, Preis8, Ab_Menge9, Preis9, Ab_Menge10, Preis10"
                    + ", afs.Bezeichnung as FremdBezeichung, afs.Verrechnungsmengeeinheit as FremdVerrechnungsmengeeinheit"
                    + " from $ARTIKEL$ as a "
                    + " left outer join $ARTIKELFREMDSPRACHE$ as afs on a.id = afs.artikelid and afs.sprache = @Sprachenschluessel "
                    + " left outer join $PREISLISTEN$ as apl on apl.preisliste = @PreisListe and a.id = apl.artikelid "
                    + " left outer join $ARTIKELSTAFFELPREIS$ as asp on a.id = asp.artikelid "
                    + " left outer join $ARTIKELZUSATZDATEN$ as azd on a.id = azd.artikelid "
                    + " left outer join $KONSTANTEN$ as avrme on a.verrechnungsmengeeinheit = avrme.id and avrme.kennung = 'MENGENEINH' "
                    + " left outer join $KONSTANTEN$ as aw on a.währung = aw.id and aw.kennung = 'WAEHRUNG' "
                    + " left outer join $KONSTANTEN$ as pvrme on apl.verrechnungsmengeeinheit = pvrme.id and pvrme.kennung = 'MENGENEINH' "
                    + " left outer join $KONSTANTEN$ as zge on azd.gewichteinheit = zge.id and zge.kennung = 'MENGENEINH' "
                    + " left outer join $KONSTANTEN$ as zgme on azd.gewichtmengeneinheit = zgme.id and zgme.kennung = 'MENGENEINH' "
                    + " where a.gelöscht = 0 and a.artikelnummer >= @ArtNrVon and a.artikelnummer <= @ArtNrBis"
                    + "  and a.artikelcode >= @ArtCodeVon and a.artikelcode <= @ArtCodeBis ";

                // The sort is chosen by comparing the item text. Anything other than
                // "Artikelnummer" sorts by article code.
                if (Sortierung.Trim().ToUpper() == "ARTIKELNUMMER")
                    base.CommandText += " order by a.Artikelnummer, apl.gültikkeitab desc; ";
                else
                    base.CommandText += " order by a.Artikelcode, apl.gültikkeitab desc; ";
                
                base.CommandText += "SET @RowCount = (SELECT COUNT(*) FROM $ARTIKEL$ as a where a.gelöscht = 0 and a.artikelnummer >= @ArtNrVon and a.artikelnummer <= @ArtNrBis"
                    + "  and a.artikelcode >= @ArtCodeVon and a.artikelcode <= @ArtCodeBis);";

                // Replaces the $NAME$ placeholders with the company's real table names.
                base.CommandText = Tabellennamen.ReplaceTablenames(base.CommandText);

                // Every filter value is sent as NVarChar text, including the Guid strings for
                // language and price list.
                AddTextParameter("@Sprachenschluessel", Sprachenschlüssel);
                AddTextParameter("@PreisListe", PreisListe);
                AddTextParameter("@ArtNrVon", ArtNrVon.Trim());
                AddTextParameter("@ArtNrBis", ArtNrBis.Trim());
                AddTextParameter("@ArtCodeVon", ArtCodeVon.Trim());
                AddTextParameter("@ArtCodeBis", ArtCodeBis.Trim());

                // Output parameter filled by the SET statement; read back by RowCount.
                DBAL.SQL.Client.SqlParameter outpar = new DBAL.SQL.Client.SqlParameter("@RowCount", SqlDbType.Int);
                outpar.Direction = ParameterDirection.Output;
                base.Parameters.Add(outpar);
            }

            /// <summary>
            /// Adds an NVarChar parameter, with null replaced by "".
            /// </summary>
            private void AddTextParameter(string Name, string Value)
            {
                DBAL.SQL.Client.SqlParameter par = new DBAL.SQL.Client.SqlParameter(Name, SqlDbType.NVarChar);
                par.Value = Value ?? "";
                base.Parameters.Add(par);
            }

            /// <summary>
            /// Each read executes the full batch as a non-query and returns the output count, so
            /// reading it twice runs the query twice.
            /// </summary>
            public int RowCount
            {
                get
                {
                    base.ExecuteNonQuery();
                    Object retVal = ((DBAL.SQL.Client.SqlParameter)base.Parameters["@RowCount"]).Value;
                    return Convert.ToInt32(retVal);
                }
            }
            
        }

        #endregion
    }
}
