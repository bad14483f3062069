using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DAL.Common.Reports
{
	/// <summary>
	/// Art des Druckers, für den ein Bericht bestimmt ist.
	/// </summary>
	public enum Drucker
	{
		WordPad
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Basis der Berichte: Unterklassen zeichnen in Print(Seitennummer) eine Seite
	/// mit DrawTextLine und DrawHorizontalLine (Koordinaten in Millimetern) und geben
	/// zurück, ob weitere Seiten folgen. Der Bericht einer nicht lizenzierten Firma
	/// trägt ein Wasserzeichen; jede Seite eine Fußzeile mit Firma und Seitennummer.
	/// </summary>
	public class MLReport : PrintDocument
	{
		#region Attribute
		public static string Firmenbezeichnung = "";
		public static string Lizenznehmer = "";
		public static bool Lizensiert = false;

		protected static readonly Font StandardFont = Schrift(10f, FontStyle.Regular);
		protected static readonly Font StandardFontBold = Schrift(10f, FontStyle.Bold);
		protected static readonly Font ÜberschriftFont = Schrift(14f, FontStyle.Bold);
		private static readonly Font WasserzeichenFont = Schrift(60f, FontStyle.Bold);
		private static readonly Brush WasserzeichenFarbe = new SolidBrush(Color.FromArgb(90, Color.Gray));
		private static readonly Pen Linie = new Pen(Color.Black, 0.3f);
		private static readonly StringFormat Format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };

		protected readonly Drucker Drucker;
		public string Überschrift = "";
		public string Wasserzeichen;

		/// <summary>
		/// Unterer Rand des Bereichs für Zeilen der aktuellen Seite in mm.
		/// </summary>
		protected float Seitenende;

		private Graphics _Graphics;
		private float _Seitenbreite;
		private int _Seitennummer;
		#endregion

		#region Konstruktor
		public MLReport(Drucker Drucker)
		{
			this.Drucker = Drucker;
			// Lizensiert is read once here; changing it later does not affect reports already
			// created.
			Wasserzeichen = Lizensiert ? "" : "Nicht lizenziert";
		}

		/// <summary>
		/// Schrift in Punkt, gemessen in Weltkoordinaten (mm).
		/// </summary>
		private static Font Schrift(float Punkt, FontStyle Stil)
		{
			// Points to mm: 10 pt × 25.4 / 72 ≈ 3.53 mm.
			return new Font("Arial", Punkt * 25.4f / 72f, Stil, GraphicsUnit.World);
		}
		#endregion

		#region Seiten
		/// <summary>
		/// Zeichnet die Seite Pagenumber; true, wenn weitere Seiten folgen.
		/// </summary>
		protected virtual bool Print(int Pagenumber)
		{
			return false;
		}

		private bool DruckeSeite(Graphics g, float Breite, float Höhe)
		{
			_Graphics = g;
			_Seitenbreite = Breite;
			// Millimeter als Weltkoordinaten: unter Mono steht Text bei PageUnit Millimeter falsch.
			g.PageUnit = GraphicsUnit.Pixel;
			g.ResetTransform();
			// Pixels per mm: at 100 dpi this is 3.937, so 210 × 297 mm fill 827 × 1169 px.
			g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
			// Content ends 30 mm above the bottom, clear of the footer line at 17 mm.
			Seitenende = Höhe - 30f;

			if (Wasserzeichen != "")
			{
				GraphicsState Zustand = g.Save();
				g.TranslateTransform(Breite / 2, Höhe / 2);
				// Rotates about the page centre; the text rectangle is centred on that origin, 1
				// mm wider than measured.
				g.RotateTransform(-55f);
				SizeF Größe = g.MeasureString(Wasserzeichen, WasserzeichenFont);
				DrawString(Wasserzeichen, WasserzeichenFont, WasserzeichenFarbe, new RectangleF(-Größe.Width / 2, -Größe.Height / 2, Größe.Width + 1f, Größe.Height));
				g.Restore(Zustand);
			}

			// Pre-increment: the first page passes 1 to Print, and the footer shows the same
			// number.
			bool Weiter = Print(++_Seitennummer);

			string Fußzeile = Firmenbezeichnung;
			if (Lizenznehmer != "") Fußzeile += " – Lizenznehmer: " + Lizenznehmer;
			// The footer comes after the content, so it is drawn over anything placed below
			// Seitenende.
			DrawHorizontalLine(15f, Höhe - 17f, Breite - 30f);
			DrawTextLine(Fußzeile, StandardFont, 15f, Höhe - 15f);
			string Seite = "Seite " + _Seitennummer;
			// Right-aligned: x = width − 15 mm − text width.
			DrawTextLine(Seite, StandardFont, Breite - 15f - g.MeasureString(Seite, StandardFont).Width, Höhe - 15f);
			return Weiter;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			// Restarts numbering for every print run; Vorschau resets it itself.
			_Seitennummer = 0;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			// PageBounds are in hundredths of an inch: 827 × 0.254 ≈ 210 mm.
			e.HasMorePages = DruckeSeite(e.Graphics, e.PageBounds.Width * 0.254f, e.PageBounds.Height * 0.254f);
		}

		/// <summary>
		/// Die Seiten des Berichts als Bilder (A4, 100 dpi), ohne Drucker.
		/// </summary>
		public Image[] Vorschau()
		{
			ArrayList Seiten = new ArrayList();
			_Seitennummer = 0;
			bool Weiter = true;
			// Ends only when Print returns false; a Print that never does so never finishes.
			while (Weiter)
			{
				Bitmap Seite = new Bitmap(827, 1169);
				Seite.SetResolution(100f, 100f);
				using (Graphics g = Graphics.FromImage(Seite))
				{
					g.Clear(Color.White);
					Weiter = DruckeSeite(g, 210f, 297f);
				}
				Seiten.Add(Seite);
			}
			return (Image[])Seiten.ToArray(typeof(Image));
		}

		/// <summary>
		/// Druckt den Bericht auf dem für die Firma gewählten Drucker (PrinterSelectDialog),
		/// sonst auf dem Standarddrucker; ohne Drucker nur ein Hinweis.
		/// </summary>
		public void PrintToPrinter(int Kopien)
		{
			if (PrinterSettings.InstalledPrinters.Count == 0)
			{
				MessageBox.Show("Es ist kein Drucker installiert.", "Drucken", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Setting key "Drucker." plus Firmenbezeichnung; a missing or empty value keeps the
			// default printer.
			string Gewählt = System.Configuration.ConfigurationManager.AppSettings["Drucker." + Firmenbezeichnung];
			if (!string.IsNullOrEmpty(Gewählt)) PrinterSettings.PrinterName = Gewählt;
			PrinterSettings.Copies = (short)Kopien;
			Print();
		}
		#endregion

		#region Zeichnen
		/// <summary>
		/// Die einzige Stelle, an der Text auf die Seite kommt: im Rahmen, ohne Umbruch.
		/// </summary>
		protected virtual void DrawString(string Text, Font Font, Brush Farbe, RectangleF Rahmen)
		{
			_Graphics.DrawString(Text, Font, Farbe, Rahmen, Format);
		}

		/// <summary>
		/// Zeichnet den Text (auch mehrzeilig) ab x, y; gibt die y-Position unter ihm zurück.
		/// </summary>
		protected float DrawTextLine(string Text, Font Font, float x, float y)
		{
			return DrawTextLine(Text, Font, x, y, _Seitenbreite - x);
		}

		/// <summary>
		/// Wie DrawTextLine, der Text auf die Breite gekürzt.
		/// </summary>
		protected float DrawTextLine(string Text, Font Font, float x, float y, float Breite)
		{
			// Line height is 1.2 × font size in mm: two lines at 10 pt take 2 × 3.53 × 1.2 ≈ 8.47
			// mm. The frame is 2 mm taller than this advance.
			float Höhe = Text.Split('\n').Length * Font.Size * 1.2f;
			DrawString(Text, Font, Brushes.Black, new RectangleF(x, y, Breite, Höhe + 2f));
			return y + Höhe;
		}

		/// <summary>
		/// Zeichnet die Texte einer Tabellenzeile in Spalten der angegebenen Breiten.
		/// </summary>
		protected float DrawTableLine(string[] Texte, float[] Breiten, Font Font, float x, float y)
		{
			float Unten = y;
			for (int i = 0; i < Texte.Length; i++)
			{
				// Each cell is 1 mm narrower than its column; the row ends below its tallest cell.
				Unten = Math.Max(Unten, DrawTextLine(Texte[i], Font, x, y, Breiten[i] - 1f));
				x += Breiten[i];
			}
			return Unten;
		}

		protected float DrawHorizontalLine(float x, float y, float width)
		{
			_Graphics.DrawLine(Linie, x, y, x + width, y);
			return y + 1f;
		}
		#endregion
	}
}
