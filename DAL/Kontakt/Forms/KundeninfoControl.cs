/*
 * Paints the customer information lines of the current contact as a hand-drawn, scrollable list.
 * UpdateView fetches the lines from the owner's company data, measures each one into ItemHeights
 * and sets the scroll bar range to the summed height. OnPaint then walks the items from the scroll
 * offset, drawing the visible ones and stopping past the bottom edge. When the invoice number
 * differs from the previous item, a document header with a black rule is added, and both measuring
 * and drawing reserve room for it. Keys and the mouse wheel move the scroll bar directly and
 * repaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Kontakt.Forms;


namespace DAL.Kontakt.Forms
{
	/// <summary>
	/// Summary description for KundeninfoControl.
	/// </summary>
	public class KundeninfoControl : DAL.Common.Forms.ControlBase
	{
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Drawing.Font drawFont=new Font("Arial",8);
		private System.Drawing.Font drawFontBold=new Font("Arial",8,System.Drawing.FontStyle.Bold);
		private DAL.Kontakt.KundeninfoViewList KundenInfos=null;
		/// <summary>
		/// Holds one height per entry of KundenInfos, rebuilt together with it in UpdateView;
		/// OnPaint indexes it by item index, so both must have the same count.
		/// </summary>
		private int[] ItemHeights=new int[0];
		private KontakteControl _KontakteControl=null;

		public KundeninfoControl()
		{
			// Dieser Aufruf ist f³r den Windows Form-Designer erforderlich.
			InitializeComponent();
			
			// All drawing happens in OnPaint and is double buffered, so repainting while scrolling
			// does not flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}
		public KundeninfoControl(DAL.Kontakt.Forms.KontakteControl _KontakteControl)
		{
			this._KontakteControl=_KontakteControl;

			// Dieser Aufruf ist f³r den Windows Form-Designer erforderlich.
			InitializeComponent();
			
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);			
		}

		public override void UpdateView()
		{
			// Needs the KontakteControl constructor and a current contact; the current contact is
			// wrapped in a KontaktItemView for the lookup.
			KundenInfos=_KontakteControl._FirmenDaten.Kundeninformationen(new DAL.Kontakt.KontaktItemView(_KontakteControl._AktuellerKontakt));
			int Height=0;
			ItemHeights=new int[KundenInfos.Count];
			Graphics g=CreateGraphics();
			for (int i=0;i<KundenInfos.Count;i++) 
			{
				int h=MeasureItem(g,i);
				ItemHeights[i]=h;
				Height+=h;
			}
			g.Dispose();
			vScrollBar1.Minimum=0;
			// A page step equals one visible control height, and Maximum is the total content
			// height; for example, items of 60, 90 and 60 pixels give Maximum 210.
			vScrollBar1.LargeChange=this.Height;
			vScrollBar1.Maximum=Height;
			vScrollBar1.Value=0;
		}

		protected override void OnResize(EventArgs e) 
		{	
			base.OnResize (e);
			// Heights depend on the control width, because text wraps at width minus scroll bar
			// minus 310, so a resize with a non-empty current contact re-measures everything.
			if (_KontakteControl==null) return;
			if (_KontakteControl._AktuellerKontakt==null) return;
			if (_KontakteControl._AktuellerKontakt.Empty==true)return;
			UpdateView();
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) 
		{			
			base.OnPaint(e);
			if (KundenInfos==null) return;
			// Drawing starts above the top by the scroll offset. With Value 100 and heights 60 and
			// 90, item 0 spans -100 to -40 and is skipped, and item 1 spans -40 to 50 and is drawn
			// partly.
			int y =-vScrollBar1.Value;

			for (int i=0;i<KundenInfos.Count;i++) 
			{
				int h=ItemHeights[i];
				if (y+h>0) DrawItem(e.Graphics,i,y);
				y+=h;
				if (y>this.Height) break;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.SuspendLayout();
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar1.Location = new System.Drawing.Point(759, 0);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 512);
			this.vScrollBar1.TabIndex = 0;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// KundeninfoControl
			// 
			this.Controls.Add(this.vScrollBar1);
			this.Name = "KundeninfoControl";
			this.Size = new System.Drawing.Size(776, 512);
			this.MouseWheel+=new MouseEventHandler(KundeninfoControl_MouseWheel);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Height is the description height at the wrap width, plus one font line per nonzero
		/// discount, raised to at least two lines plus 2. It gets 30 more for a document header and
		/// 20 more padding. For a font height of 13 with one line and one discount: 26, raised to
		/// 28, plus 30 for a header, plus 20 gives 78.
		/// </summary>
		private int MeasureItem(Graphics g,int index) 
		{
			KundeninfoItemView item=KundenInfos[index] as KundeninfoItemView;
			if (item==null) return 0;

			// For index 0 the previous item is the item itself, so the header there comes from the
			// explicit index==0 test.
			KundeninfoItemView prevItem=KundenInfos[(index==0)?0:index-1] as KundeninfoItemView;

			int ControlWidth=Width-vScrollBar1.Width;

			string x=item.Bezeichnung;
			bool changed=true;
			// Strips every trailing "\r\n" pair, so "Text\r\n\r\n" becomes "Text" and empty
			// trailing lines add no height; DrawItem strips the same way so drawn and measured
			// text match.
			while (changed) 
			{
				if (x!="") 
				{
					if (x.EndsWith("\r\n")) 
					{
						x=x.Substring(0,x.Length-2);
					} 
					else 
					{
						changed=false;
					}
				}
				else changed=false;
			}
			SizeF size=g.MeasureString(x,drawFont,ControlWidth-310);
			if (item.Sonderrabatt!=0) size.Height+=drawFont.Height;
			if (item.Konditionenrabatt!=0) size.Height+=drawFont.Height;
			if (size.Height<2*drawFont.Height+2) size.Height=2*drawFont.Height+2;
			if (prevItem.Rechnungsnummer!=item.Rechnungsnummer || index==0) 
			{
				size.Height+=30;
			}

			return (int)size.Height+20; //offZu+BoxInnOff
		}

		/// <summary>
		/// Works the same way, but uses the given font for the discount lines and the minimum, and
		/// takes the previous invoice number as an argument. It also adds the header whenever the
		/// invoice number is 0.
		/// </summary>
		private int MeasureItem(Graphics g,KundeninfoItemView KundenInfoItem,int VorherigeRechnungsnummer,System.Drawing.Font Font) 
		{
			if (KundenInfoItem==null) return 0;
			int ControlWidth=Width-vScrollBar1.Width;

			string x=KundenInfoItem.Bezeichnung;
			bool changed=true;
			while (changed) 
			{
				if (x!="") 
				{
					if (x.EndsWith("\r\n")) 
					{
						x=x.Substring(0,x.Length-2);
					} 
					else 
					{
						changed=false;
					}
				}
				else changed=false;
			}
			SizeF size=g.MeasureString(x,drawFont,ControlWidth-310);
			if (KundenInfoItem.Konditionenrabatt!=0) size.Height+=Font.Height;
			if (KundenInfoItem.Sonderrabatt!=0) size.Height+=Font.Height;
			if (size.Height<(2*Font.Height)+2) size.Height=(2*Font.Height)+2;
			if (VorherigeRechnungsnummer!=KundenInfoItem.Rechnungsnummer || KundenInfoItem.Rechnungsnummer==0) 
			{
				size.Height+=30;
			}

			return (int)size.Height+20; //offZu+BoxInnOff
		}

		private void DrawItem(Graphics g,int index,int y) 
		{
			KundeninfoItemView item=null;
			if (KundenInfos.Count>0) 
			{
				item=KundenInfos[index] as KundeninfoItemView;
			}
			if (item==null) return;
			KundeninfoItemView prevItem=KundenInfos[(index==0)?0:index-1] as KundeninfoItemView;

			// The item height is measured again here instead of being read from ItemHeights, with
			// the same result as long as the width is unchanged.
			Rectangle r=new Rectangle(0,y,Width-vScrollBar1.Width,MeasureItem(g,index));

			//Neuer Beleg gefunden
			if (prevItem.Rechnungsnummer!=item.Rechnungsnummer || index==0) 
			{
				// The document header is a 3-pixel black rule followed by a bold line with the
				// date, document number and document kind.
				RectangleF r3=new RectangleF(r.Left,r.Top,r.Width,3);
				g.FillRectangle(Brushes.Black,r3);				
				string belegnummer=item.Rechnungsdatum.ToLongDateString()+", BelegNr: "+item.Rechnungsnummer;
				DAL.Konstante.KonstanteViewList liste=_KontakteControl._FirmenDaten.Konstanten.Auftragsart;
				string Bezeichnung="Rechnung";
				// The kind comes from the order type constants. Number 1 is always shown as
				// "Rechnung", and an unmatched order type also keeps "Rechnung".
				foreach(DAL.Konstante.KonstanteItemView konstanteitem in liste) 
				{
					if (konstanteitem.Nummer==item.Auftragsart) 
					{
						Bezeichnung=(konstanteitem.Nummer==1)?"Rechnung":konstanteitem.Bezeichnung;
						break;
					}
				}
				belegnummer+=", "+Bezeichnung;
				g.DrawString(belegnummer,drawFontBold,Brushes.Black,r.Left,r.Top+5);
				// The position rows start 20 pixels below the header top.
				r.Y+=20;
				r.Height-=30;
			}

			string Artikel;
			try 
			{
				// int.Parse serves only as a numeric test. "12345" gives "Artikelnummer: 12345",
				// plus the code if one is set; a parse failure maps "" to "Individualtext", "T" to
				// "Textbaustein", and shows anything else unchanged.
				int n=int.Parse(item.Artikelnummer);
				Artikel="Artikelnummer: "+item.Artikelnummer;
				if (item.ArtikelCode!="") Artikel+=" / Artikelcode: "+item.ArtikelCode;
			} 
			catch (Exception) 
			{
				switch (item.Artikelnummer) 
				{
					case "": Artikel="Individualtext"; break;
					case "T": Artikel="Textbaustein"; break;
					default: Artikel=item.Artikelnummer; break;
				}
			}

			// The height of one bold line is used later to place the description below the
			// position row.
			SizeF ArtikelMeasureString=g.MeasureString("X",drawFontBold,r.Width);

			// Columns from left to right: position number (60 px), article text (width minus
			// scroll bar minus 350), then four right-aligned 60 px columns for quantity, currency,
			// price and value, each separated by 10 px.
			Rectangle r2=new Rectangle(r.Left,r.Top,60,r.Height);
			g.DrawString(item.Positionsnummer.ToString(),drawFontBold,Brushes.Black,r2);

			r2.X+=r2.Width+10;
			r2.Width=Width-vScrollBar1.Width-350;
			g.DrawString(Artikel,drawFontBold,Brushes.Black,r2);

			StringFormat format=new StringFormat();
			format.Alignment=System.Drawing.StringAlignment.Far;

			bool zäld=true;
			// Lines with both quantity and price zero show no numeric columns at all.
			if (item.Menge==0 && item.Preis==0) zäld=false;

			r2.X+=r2.Width+10;
			r2.Width=60;
			if (zäld) g.DrawString(item.Menge.ToString(),drawFont,Brushes.Black,r2,format);

			r2.X+=r2.Width+10;
			r2.Width=60;
			if (zäld) g.DrawString(item.Währung,drawFont,Brushes.Black,r2,format);

			r2.X+=r2.Width+10;
			r2.Width=60;
			if (zäld) 
			{
				// For order types above 10, the price is shown negated; the position value column
				// is not.
				if(item.Auftragsart>10) g.DrawString((item.Preis*-1).ToString("#,##0.00"),drawFont,Brushes.Black,r2,format);
				else g.DrawString(item.Preis.ToString("#,##0.00"),drawFont,Brushes.Black,r2,format);
			}

			r2.X+=r2.Width+10;
			r2.Width=60;
			if (zäld) g.DrawString(item.Positionswert.ToString("#,##0.00"),drawFont,Brushes.Black,r2,format);

			r2.Y+=(int)ArtikelMeasureString.Height;
			r2.Height-=(int)ArtikelMeasureString.Height;

			// The description starts at x 70, under the article column (60 px position plus 10 px
			// gap).
			r2.X=70;
			r2.Width=Width-vScrollBar1.Width-310;

			string x=item.Bezeichnung;
			bool changed=true;
			while (changed) 
			{
				if (x!="") 
				{
					if (x.EndsWith("\r\n")) 
					{
						x=x.Substring(0,x.Length-2);
					} 
					else 
					{
						changed=false;
					}
				}
				else changed=false;
			}
			g.DrawString(x,drawFont,Brushes.Black,r2);
			// Discount notes follow the description, one line per nonzero discount, matching the
			// lines MeasureItem adds.
			r2.Y+=(int)g.MeasureString(x,drawFont,r2.Width).Height;
			if (item.Konditionenrabatt!=0) 
			{
				g.DrawString("Bei dieser Position wurden "+item.Konditionenrabatt.ToString()+"% Konditionenrabatt gewährt.",drawFont,Brushes.Black,r2);
				r2.Y+=drawFont.Height;
			}
			if (item.Sonderrabatt!=0) g.DrawString("Bei dieser Position wurden "+item.Sonderrabatt.ToString()+"% Sonderrabatt gewährt.",drawFont,Brushes.Black,r2);
			r2.Y+=drawFont.Height;
		}

		private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Repaints only when the scroll position actually moved.
			if (e.NewValue!=e.OldValue) Invalidate();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData) 
			{
				case Keys.PageDown:
					// Steps by a page while that stays below Maximum; otherwise it jumps to
					// Maximum-20 so the last 20 pixels stay in view, and it leaves the value
					// unchanged when Maximum is under 20. Returning true marks the key as handled.
					if (vScrollBar1.Value+vScrollBar1.LargeChange<vScrollBar1.Maximum) 
					{
						vScrollBar1.Value+=vScrollBar1.LargeChange;
					} 
					else if (vScrollBar1.Maximum>=20) 
					{
						//1Seite wie Einzelposition scrollen
						vScrollBar1.Value=vScrollBar1.Maximum-20;
					}
					Invalidate();
					return true;
				case Keys.Down:
					if (vScrollBar1.Value+vScrollBar1.SmallChange<vScrollBar1.Maximum) 
					{
						vScrollBar1.Value+=vScrollBar1.SmallChange;
					} 
					else if (vScrollBar1.Maximum>=20) 
					{
						//1Seite wie Einzelposition scrollen
						vScrollBar1.Value=vScrollBar1.Maximum-20;
					}
					Invalidate();
					return true;
				case Keys.PageUp:
					// Upward moves clamp at 0 instead of going negative.
					if (vScrollBar1.Value-vScrollBar1.LargeChange>0) 
					{
						vScrollBar1.Value-=vScrollBar1.LargeChange;
					} 
					else 
					{
						//1Seite wie Einzelposition scrollen
						vScrollBar1.Value=0;
					}
					Invalidate();
					return true;
				case Keys.Up:
					if (vScrollBar1.Value-vScrollBar1.SmallChange>0) 
					{
						vScrollBar1.Value-=vScrollBar1.SmallChange;
					} 
					else 
					{
						//1Seite wie Einzelposition scrollen
						vScrollBar1.Value=0;
					}
					Invalidate();
					return true;
				case Keys.Right:
					break;
			}
			// Right and all other keys return false and are not handled here.
			return false;
		}

		private void KundeninfoControl_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The wheel delta is used directly as pixels, so one notch of 120 scrolls 120 pixels;
			// a negative delta scrolls down with the same clamping as the keys.
			int delta=Math.Abs(e.Delta);
			if (e.Delta<0) 
			{
				if (vScrollBar1.Value+delta<vScrollBar1.Maximum) 
				{
					vScrollBar1.Value+=delta;
				} 
				else 
				{
					//1Seite wie Einzelposition scrollen
					if (vScrollBar1.Maximum>=20) vScrollBar1.Value=vScrollBar1.Maximum-20;
				}
				Invalidate();
			} 
			else 
			{
				//zur³ck
				if ((vScrollBar1.Value -delta)>0) 
				{
					vScrollBar1.Value-=delta;
				} 
				else 
				{
					//1Seite wie Einzelposition scrollen
					vScrollBar1.Value=0;
				}
				Invalidate();
			}
		}
	}
}
