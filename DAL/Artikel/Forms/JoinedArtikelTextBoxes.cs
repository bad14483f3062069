/*
 * Links several article text boxes so they show the same article. Each box's ArtikelChanged goes
 * to one handler, which copies the chosen view into the other boxes, raises this object's own
 * ArtikelChanged and updates an optional info label. Property setters write to every box. Getters
 * read the first box only and rely on the boxes being kept equal, so an empty array makes every
 * getter throw.
 */
namespace DAL.Artikel.Forms
{
	using System;
	using System.Windows.Forms;

	public class JoinedArtikelTextBoxes
	{
		private TextBoxArtikel[] _ArtikelTextboxes;
		public Label _ArtikelInfoLabel;
		public event EventHandler ArtikelChanged;

		public JoinedArtikelTextBoxes(TextBoxArtikel first, TextBoxArtikel sec):this(new DAL.Artikel.Forms.TextBoxArtikel[] {first, sec})
		{
		}

		public JoinedArtikelTextBoxes(TextBoxArtikel first, TextBoxArtikel sec, Label ArtikelInfoLabel):this(new DAL.Artikel.Forms.TextBoxArtikel[] {first, sec}, ArtikelInfoLabel)
		{
		}

		public JoinedArtikelTextBoxes(TextBoxArtikel[] ArtikelTextboxes):this(ArtikelTextboxes, null)
		{
		}

		public JoinedArtikelTextBoxes(TextBoxArtikel[] ArtikelTextboxes, Label ArtikelInfoLabel)
		{
			this._ArtikelInfoLabel = ArtikelInfoLabel;
			this._ArtikelTextboxes = ArtikelTextboxes;
			foreach (DAL.Artikel.Forms.TextBoxArtikel textBox in _ArtikelTextboxes)
			{
				// The handler is attached to each box once, here, so a box must be in the array
				// when this object is built if it is to be kept in step.
				textBox.ArtikelChanged += new EventHandler(this.ArtikelChangedHandler);
			}
		}

		public ArtikelItemView ArtikelView
		{
			get
			{
				return this._ArtikelTextboxes[0].ArtikelItemView;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikel textBox in _ArtikelTextboxes)
				{
					textBox.ArtikelItemView = value;
				}
				if (this._ArtikelInfoLabel != null)
				{
					this._ArtikelInfoLabel.Text = value != null ? value.ToString() : string.Empty;
				}
			}
		}

		public ArtikelItemView DefaultValue
		{
			get
			{
				return this._ArtikelTextboxes[0].DefaultValue;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikel textBox in _ArtikelTextboxes)
				{
					textBox.DefaultValue = value;
				}
				// ArtikelView is read after the loop. If no view was chosen, the first box returns
				// its new default, so the label shows that default.
				if (this._ArtikelInfoLabel != null && this.ArtikelView != null)
				{
					this._ArtikelInfoLabel.Text = this.ArtikelView.ToString();
				}
			}
		}

		public ArtikelViewList ArtikelViewList
		{
			get
			{
				return _ArtikelTextboxes[0].ArtikelViewList;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikel textBox in _ArtikelTextboxes)
				{
					textBox.ArtikelViewList = value;
				}
			}
		}

		public ArtikelViewList FilteredArtikelViewList
		{
			get
			{
				return _ArtikelTextboxes[0].FilteredArtikelViewList;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikel textBox in _ArtikelTextboxes)
				{
					textBox.FilteredArtikelViewList = value;
				}
			}
		}

		public void ArtikelChangedHandler(object sender, EventArgs e)
		{
			DAL.Artikel.Forms.ArtikelChangedEventArgs ev = (DAL.Artikel.Forms.ArtikelChangedEventArgs)e;

			foreach (DAL.Artikel.Forms.TextBoxArtikel textBox in _ArtikelTextboxes)
			{
				// The sender is skipped, so its text stays as the user typed or picked it. Setting
				// its view again would rewrite that text.
				if (textBox != sender)
					textBox.ArtikelItemView = ev.ArtikelView;
			}

			if (this.ArtikelChanged != null)
				this.ArtikelChanged(this, e);

			// A null view leaves the label with its previous text rather than clearing it.
			if (this._ArtikelInfoLabel != null && ev.ArtikelView != null)
				this._ArtikelInfoLabel.Text = ev.ArtikelView.ToString();

		}

		public bool Enabled
		{
			get
			{
				return this._ArtikelTextboxes[0].Enabled;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikel textBox in _ArtikelTextboxes)
				{
					textBox.Enabled = value;
				}
			}
		}
	}
}
