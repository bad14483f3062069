/*
 * Renders every report page as an image and stacks them in a scrolling panel. Show opens the form
 * modally and disposes it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAL.Common.Reports;

namespace DAL.Common.Forms
{
	/// <summary>
	/// Seitenansicht eines Berichts: die Seiten untereinander, ohne Drucker gezeichnet
	/// (PrintPreviewDialog und PrintDocument.Print brauchen einen installierten Drucker).
	/// </summary>
	public class MLReportPreview : Form
	{
		private Panel PanelSeiten;

		private MLReportPreview(MLReport Report)
		{
			InitializeComponent();
			Text = "Seitenansicht - " + Report.Überschrift;

			int y = 10;
			foreach (Image Seite in Report.Vorschau())
			{
				PictureBox Bild = new PictureBox();
				Bild.Image = Seite;
				Bild.Bounds = new Rectangle(10, y, Seite.Width, Seite.Height);
				PanelSeiten.Controls.Add(Bild);
				// Pages are stacked 10 pixels apart: an 827×1169 page puts the next one at y = 10
				// + 1169 + 10 = 1189.
				y += Seite.Height + 10;
			}
		}

		public static void Show(MLReport Report)
		{
			using (MLReportPreview Vorschau = new MLReportPreview(Report))
				Vorschau.ShowDialog();
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.PanelSeiten = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// PanelSeiten
			// 
			this.PanelSeiten.AutoScroll = true;
			this.PanelSeiten.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.PanelSeiten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelSeiten.Name = "PanelSeiten";
			// 
			// MLReportPreview
			// 
			this.ClientSize = new System.Drawing.Size(870, 700);
			this.Controls.Add(this.PanelSeiten);
			this.Name = "MLReportPreview";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
