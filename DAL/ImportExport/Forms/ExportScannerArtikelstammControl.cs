/*
 * Exports the article batch list to a fixed-width text file for a scanner. InitViewLists builds
 * the nested command and shows the total number of records. Save is reached through the button or
 * the F6 menu entry, and it uses that command, so InitViewLists must run first. Save asks for
 * confirmation, takes the default path from the Scanner constants, and writes one line per reader
 * row. It ends the file with a Ctrl-Z character. The command returns both the rows and, through an
 * output parameter, their count.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;

using DBAL.SQL.Client;
using DBAL.SQL.Client.Enums;

using Teslab.BlinkLabel;

using DAL.Firmendaten;
using DAL.Common.Client;
using DAL.Model.Client;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Stammdaten;
using DAL.Konstante;
using DAL.ImportExport;



namespace DAL.ImportExport.Forms
{
	public class ExportScannerArtikelstammControl : DAL.Common.Forms.ControlBaseFirmenDaten
	{

		#region Declarations
		private ExportScannerArtikelStammCommand cmdArtikelExport;
		private System.Windows.Forms.Label LabelAnzahlInfo;
		private Teslab.BlinkLabel.BlinkLabel lblProgrammState;
		/// <summary>
		/// Count text captured once in InitViewLists and used as the denominator of the "n/total"
		/// progress label; Save does not refresh it.
		/// </summary>
		private string Total = "0";

		private System.Windows.Forms.Button btnCheckDatabase;
		private System.Windows.Forms.Label LabelArtikelanzahl;

		#endregion


		/// <summary>
		/// Passes null company data and adds no menu entry.
		/// </summary>
		public ExportScannerArtikelstammControl() : base((DAL.Firmendaten.FirmenDaten)null)
		{
			// This call is required by the Windows.Forms Designer.
			//
			InitializeComponent();
		}

		public ExportScannerArtikelstammControl(DAL.Firmendaten.FirmenDaten fd) : base(fd)
		{
			// This call is required by the Windows.Forms Designer.
			//
			InitializeComponent();

			// The F6 menu entry calls the same Save handler as the button.
			AddMenuItem("Artikelstamm für Scanner exportieren", new EventHandler(this.Save), Shortcut.F6);
		}


		#region Initialisierung
		public override void InitViewLists()
		{
			// Skipped in the designer, where there is no company database to query.
			if (this.DesignMode) return;
			cmdArtikelExport = new ExportScannerArtikelstammControl.ExportScannerArtikelStammCommand(((DAL.Stammdaten.FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((DAL.Stammdaten.FirmenStammdaten)_FirmenDaten).Tabellennamen);
			// Reading RowCount runs the whole command once just to obtain the count.
			Total =  Convert.ToString(cmdArtikelExport.RowCount);
			LabelArtikelanzahl.Text = "0/" + Total;
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCheckDatabase = new System.Windows.Forms.Button();
			this.lblProgrammState = new Teslab.BlinkLabel.BlinkLabel();
			this.LabelArtikelanzahl = new System.Windows.Forms.Label();
			this.LabelAnzahlInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCheckDatabase
			// 
			this.btnCheckDatabase.Location = new System.Drawing.Point(8, 56);
			this.btnCheckDatabase.Name = "btnCheckDatabase";
			this.btnCheckDatabase.Size = new System.Drawing.Size(232, 24);
			this.btnCheckDatabase.TabIndex = 207;
			this.btnCheckDatabase.Text = "Artikelstamm für Scanner exportieren";
			this.btnCheckDatabase.Click += new System.EventHandler(this.Save);
			// 
			// lblProgrammState
			// 
			this.lblProgrammState.Blinken = true;
			this.lblProgrammState.BlinkFarbe = System.Drawing.Color.Red;
			this.lblProgrammState.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProgrammState.ForeColor = System.Drawing.SystemColors.Control;
			this.lblProgrammState.Location = new System.Drawing.Point(304, 56);
			this.lblProgrammState.Name = "lblProgrammState";
			this.lblProgrammState.Size = new System.Drawing.Size(248, 23);
			this.lblProgrammState.TabIndex = 203;
			this.lblProgrammState.Text = "Programm arbeitet......";
			this.lblProgrammState.Visible = false;
			// 
			// LabelArtikelanzahl
			// 
			this.LabelArtikelanzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelArtikelanzahl.Location = new System.Drawing.Point(232, 8);
			this.LabelArtikelanzahl.Name = "LabelArtikelanzahl";
			this.LabelArtikelanzahl.TabIndex = 202;
			this.LabelArtikelanzahl.Text = "0";
			// 
			// LabelAnzahlInfo
			// 
			this.LabelAnzahlInfo.Location = new System.Drawing.Point(8, 8);
			this.LabelAnzahlInfo.Name = "LabelAnzahlInfo";
			this.LabelAnzahlInfo.Size = new System.Drawing.Size(216, 23);
			this.LabelAnzahlInfo.TabIndex = 201;
			this.LabelAnzahlInfo.Text = "Anzahl der zu exportierenden Artikel:";
			// 
			// ExportScannerArtikelstammControl
			// 
			this.Controls.Add(this.LabelAnzahlInfo);
			this.Controls.Add(this.lblProgrammState);
			this.Controls.Add(this.btnCheckDatabase);
			this.Controls.Add(this.LabelArtikelanzahl);
			this.HeaderText = "Export Scanner Artikelstamm";
			this.Name = "ExportScannerArtikelstammControl";
			this.Size = new System.Drawing.Size(576, 96);
			this.ResumeLayout(false);
		}
		#endregion

		#region Print,Save, Preview
		private void Save(object sender, System.EventArgs e)
		{
			object[] myArray = null;

			string sArtikelnummer = "";
			string sBatchnummer = "";
			string sBezeichnung = "";

			// Wo soll es gespeichert werden?
			string ExportDefaultPath = @"C:\ARTSTAMM.DAT";

			int iCounter = 0;
			bool bExportFehler = false;

			// Haben wir auch etwas zu exportieren ?
			if (cmdArtikelExport.RowCount == 0) return;

			//Soll wirklich exportiert werden
			DialogResult key = MessageBox.Show(this, "Soll der Artikelstamm für den Scanner exportiert werden?", "Artikelstamm für Scanner exportieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

			if (key != DialogResult.Yes) return;


			// Datei suchen
			SaveFileDialog dlg = new SaveFileDialog();

			// A Scanner constant with Nummer 1 replaces the default path; if several match, the
			// last one wins.
			KonstanteViewList kvl = ((DAL.Stammdaten.FirmenStammdaten)_FirmenDaten).Konstanten[KonstanteKennung.Scanner];
			foreach (DAL.Konstante.KonstanteItemView kiv in kvl)
			{
				if (kiv.Nummer == 1) ExportDefaultPath = kiv.Wert;
			}

			// "C:\ARTSTAMM.DAT" gives pos 2, so the directory is "C:" and the file is
			// "ARTSTAMM.DAT". Without a backslash, or with one at index 0, the whole string
			// becomes the file name.
			int pos = ExportDefaultPath.LastIndexOf('\\');
			if (pos > 0)
			{
				dlg.InitialDirectory = ExportDefaultPath.Substring(0, pos);
				dlg.FileName = ExportDefaultPath.Substring(pos+1);
			}
			else
			{
				dlg.InitialDirectory = "";
				dlg.FileName = ExportDefaultPath;
			}

			dlg.Filter = "Daten Datei (*.dat)|*.dat";
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Cursor oldCursor = this.Cursor;

				btnCheckDatabase.Enabled = false;
				lblProgrammState.Visible = true;
				lblProgrammState.Blinken = true;
				lblProgrammState.Refresh();

				this.Cursor = Cursors.WaitCursor;

				Stream myStream;

				if ((myStream = dlg.OpenFile()) != null)
				{
					// Writes in code page 1252 with CRLF line ends.
					StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(1252));
					sw.NewLine = "\r\n";

					IDataReader dataReader = null;

					try
					{
						dataReader = (IDataReader)cmdArtikelExport.ExecuteReader();
						while (dataReader.Read())
						{
							myArray = new object[dataReader.FieldCount];
							dataReader.GetValues(myArray);

							// The text is parsed as an int, which drops leading zeros and throws
							// on non-numeric text. "00042" becomes "000042"; "1234567" is cut to
							// "123456".
							sArtikelnummer = Convert.ToString(Convert.ToInt32((string)myArray[0]));
							if (sArtikelnummer.Length>6) 
							{
								sArtikelnummer = sArtikelnummer.Substring(0,6);
							}
							sArtikelnummer = sArtikelnummer.PadLeft(6,'0');
							// The batch number is padded to four digits but not cut, so a longer
							// value widens that line.
							sBatchnummer = Convert.ToString((int)myArray[1]).PadLeft(4, '0');
							sBezeichnung = (string)myArray[2];
							// The description is cut or padded to 25 characters, so each record is
							// 35 characters when the batch number fits in four digits.
							if (sBezeichnung.Length > 25)
							{
								sBezeichnung = sBezeichnung.Substring(0,25);
							}
							sBezeichnung = sBezeichnung.PadRight(25,' ');
							sw.WriteLine(sArtikelnummer+sBatchnummer+sBezeichnung);

							iCounter ++;
							LabelArtikelanzahl.Text = Convert.ToString(iCounter) + "/" + Total;
							LabelArtikelanzahl.Refresh();
						}

					}
					catch (Exception exc)
					{
						// Any failing row ends the loop; lines already written stay in the file,
						// and the message reports how many were written.
						bExportFehler = true;
						MessageBox.Show("Fehler beim Export des Artikelstamms nach " + Convert.ToString(iCounter) + " Sätzen: " + exc.Message, "Scanner Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						// Close errors are swallowed, e.g. when ExecuteReader threw and dataReader
						// is still null.
						try
						{
							dataReader.Close();
						}
						catch (Exception exc)
						{
							// NOP
						}
					}

					// The Ctrl-Z end marker is written even after an error.
					sw.Write(Convert.ToChar(26));
					sw.Flush();
					sw.Close();
				}


				lblProgrammState.Blinken = false;
				lblProgrammState.Visible = false;
				this.Cursor = oldCursor;

				// The success message appears only without an exception, but the button is
				// re-enabled in both cases.
				if (!bExportFehler)
					MessageBox.Show("Artikelstamm erfolgreich exportiert! Anzahl Sätze: "+Convert.ToString(iCounter), "Scanner Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				btnCheckDatabase.Enabled = true;
			}
		}

		#endregion




		#region SqlCommands



		// Liefert die zu exportierenden Artikel und deren Anzahl
		public class ExportScannerArtikelStammCommand : DBAL.SQL.Client.SqlCommand
		{

			public ExportScannerArtikelStammCommand(System.Data.IDbConnection DbConnection, DAL.Common.Tabellennamen Tabellennamen)
			{
				this.Connection = DbConnection;

				// Two statements: the SELECT feeds the reader, and the SET fills @RowCount with
				// the same join's count. The $…$ table placeholders are replaced on the next line.
				this.CommandText = @"SELECT $ARTIKELBATCHNUMMER$.Artikelnummer, $ARTIKELBATCHNUMMER$.Batchnummer, $ARTIKEL$.Bezeichnung FROM $ARTIKELBATCHNUMMER$, $ARTIKEL$ WHERE $ARTIKELBATCHNUMMER$.ArtikelID = $ARTIKEL$.ID AND $ARTIKEL$.Gelöscht = 0 SET @RowCount = (SELECT COUNT(*) FROM $ARTIKELBATCHNUMMER$, $ARTIKEL$ WHERE $ARTIKELBATCHNUMMER$.ArtikelID = $ARTIKEL$.ID AND $ARTIKEL$.Gelöscht = 0 )";
				this.CommandText = Tabellennamen.ReplaceTablenames(CommandText);

				SqlParameter p = new SqlParameter("@RowCount", System.Data.SqlDbType.Int);
				p.Direction = System.Data.ParameterDirection.Output;
				this.Parameters.Add(p);


			}


			public int RowCount
			{
				get
				{
					// ExecuteNonQuery also runs the SELECT and discards its rows; it is needed
					// only so the output parameter gets filled.
					this.ExecuteNonQuery();
					Object myObject= ((SqlParameter)this.Parameters["@RowCount"]).Value;
					return Convert.ToInt32(myObject);
				}
			}

		}



		#endregion
	}
}
