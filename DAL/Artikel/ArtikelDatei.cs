/*
 * Reads a tab-separated scanner file line by line and resolves each line to an article and a
 * quantity. The constructor accepts the file only if the first line's second field is CS1504 and
 * keeps the reader open only if more lines follow. The caller then calls LeseSatz once per line
 * while the reader is open. After the last line, or when no data lines exist, the file is renamed
 * with a timestamp suffix, and messages go to an optional log file.
 */
using System;
using System.IO;

using DAL.Common.DBAL;

namespace DAL.Artikel
{
	// **************************************************************************
	// **************************************************************************
	// **************************************************************************
	//
	public class ArtikelBewegungDatei
	{
		public		Artikel					Artikel					= null;
		public		ArtikelItemView			ArtikelItemView			= null;

		private		StreamReader			sr;
		public		bool					OK						= false;
		public		double					Menge					= 0;
		public		bool					EndOfStream				= true;
		public		string					Satz					= "";

		private		string					logDatei				= "";
		private		bool					logAlles				= false;

		private		string					meldung					= "";
		/// <summary>
		/// One timestamp serves both the log file name and the suffix of the renamed input file.
		/// </summary>
		private		string					zeit					= DateTime.Now.ToString("yyyyMMddHHmmss");
		private		string					saveDatei				= "";
		private		string					datei					= "";

		public ArtikelBewegungDatei(DAL.Stammdaten.FirmenStammdaten fd, string datei, string log, bool logAlles)
		{
			this.logAlles	= logAlles;
			this.datei		= datei;
			
			if (log != "")
				logDatei = Path.GetFullPath(datei).Replace(Path.GetFileName(datei), log + zeit + ".log");

			saveDatei = Path.GetFullPath(datei) + "." + zeit;

			if (!File.Exists(datei))
			{
				// Assigned to the field directly, so this message bypasses the Meldung setter and
				// is not logged.
				meldung = "Datei nicht gefunden, kein Einlesen möglich!";
			}
			else
			{
				sr	= new StreamReader(datei);
				
				string	satz	= "";
				if (!sr.EndOfStream) satz = sr.ReadLine();

				string[]	parsed	= satz.Split('\t');
				bool		hKopf	= false;
				if (parsed.Length > 1) if (parsed[1] == "CS1504") hKopf = true;

				if (!hKopf)
				{
					sr.Close();
					Meldung = "Dateiaufbau fehlerhaft, kein Einlesen möglich!";
				}
				else if (!sr.EndOfStream)
				{
					Artikel				= new Artikel(fd);
					OK					= true;
					Meldung				= "OK";
				}
				else
				{
					sr.Close();
					Meldung = "Keine Datensätze enthalten!";

					if (saveDatei != "")
						File.Move(datei, saveDatei);
				}
			}
		}

		public void LeseSatz()
		{
			string			Satz	= sr.ReadLine();
			string[]		parsed	= Satz.Split('\t');
			string			an		= "0";
			double			zeit	= 0;
			bool			ok		= false;
			string			meld	= meld = Satz + "\tOK";

			this.Satz				= Satz;

			if (parsed.Length > 1)
			{
				try
				{
					// The first field is the quantity and the second the EAN or article number; a
					// quantity that does not parse makes the line unusable. With only one field
					// the lookup runs with "0".
					zeit	= Convert.ToDouble(parsed[0]);
					an		= parsed[1].Trim();
				}
				catch
				{
					zeit	= 0;
					an		= "";
				}
			}
			if (an == "")
			{
				meld	= Satz + "\tDatenzeile unbrauchbar";
			}
			else
			{
				// The EAN is tried first, then the exact article number.
				Artikel.RefreshArtikelEAN(an);
				if (Artikel.Empty)
					Artikel.Refresh(ArtikelnummerConverter.ToDBValue(an), FetchDirection.Exact);

				if (Artikel.Empty)
				{
					meld	= Satz + "\tArtikel nicht gefunden";
				}
				else
				{
					ArtikelItemView	= new ArtikelItemView(this.Artikel);
					ok		= true;
				}
			}
			Menge	= zeit;
			OK		= ok;
			Meldung	= meld;

			if (sr.EndOfStream)
			{
				sr.Close();
				if (saveDatei != "")
					File.Move(datei, saveDatei);
				EndOfStream = true;
			}
			else
			{
				EndOfStream = false;
			}
		}

		public string Meldung
		{
			get
			{
				return meldung;
			}
			set
			{
				meldung	= value;
				// Failures are always logged, successes only when logAlles is set, which is why OK
				// is assigned before Meldung.
				if (!OK || logAlles)
				{
					WriteLog(meldung);
				}
			}
		}

		public void WriteLog(string text)
		{
			if (logDatei != "")
			{
				// Opens in append mode with Windows-1252 encoding for each message.
				StreamWriter	sw	= new StreamWriter(logDatei, true, System.Text.Encoding.GetEncoding(1252));
				sw.WriteLine(text);
				sw.Close();
			}
		}
	}
}
