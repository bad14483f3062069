/*
 * Keeps several batch-number text boxes in step. A change raised by any box is copied into the
 * other boxes, then raised again from this object with the same event data, and an optional label
 * is updated. Setters push a view, default, list or enabled state into all boxes. Getters report
 * what the first box holds, so the array must not be empty.
 */
namespace DAL.Artikel.Forms
{
	using System;
	using System.Windows.Forms;

	public class JoinedArtikelbatchnummerTextBoxes
	{
		private TextBoxArtikelbatchnummer[] _ArtikelbatchnummerTextboxes;
		public Label _ArtikelbatchnummerInfoLabel;
		public event EventHandler ArtikelbatchnummerChanged;

		public JoinedArtikelbatchnummerTextBoxes(TextBoxArtikelbatchnummer first, TextBoxArtikelbatchnummer sec):this(new DAL.Artikel.Forms.TextBoxArtikelbatchnummer[] {first, sec})
		{
		}

		public JoinedArtikelbatchnummerTextBoxes(TextBoxArtikelbatchnummer first, TextBoxArtikelbatchnummer sec, Label ArtikelbatchnummerInfoLabel):this(new DAL.Artikel.Forms.TextBoxArtikelbatchnummer[] {first, sec}, ArtikelbatchnummerInfoLabel)
		{
		}

		public JoinedArtikelbatchnummerTextBoxes(TextBoxArtikelbatchnummer[] ArtikelbatchnummerTextboxes):this(ArtikelbatchnummerTextboxes, null)
		{
		}

		public JoinedArtikelbatchnummerTextBoxes(TextBoxArtikelbatchnummer[] ArtikelbatchnummerTextboxes, Label ArtikelbatchnummerInfoLabel)
		{
			this._ArtikelbatchnummerInfoLabel = ArtikelbatchnummerInfoLabel;
			this._ArtikelbatchnummerTextboxes = ArtikelbatchnummerTextboxes;
			// Each box's change event is wired to the shared handler here. Nothing here
			// unsubscribes the boxes, so they stay linked for as long as this object holds them.
			foreach (DAL.Artikel.Forms.TextBoxArtikelbatchnummer textBox in _ArtikelbatchnummerTextboxes)
			{
				textBox.ArtikelbatchnummerChanged += new EventHandler(this.ArtikelbatchnummerChangedHandler);
			}
		}

		public ArtikelBatchnummerItemView ArtikelbatchnummerView
		{
			get
			{
				return this._ArtikelbatchnummerTextboxes[0].ArtikelBatchnummerItemView;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikelbatchnummer textBox in _ArtikelbatchnummerTextboxes)
				{
					textBox.ArtikelBatchnummerItemView = value;
				}
				// Setting a null view clears the label to an empty string, whereas the
				// DefaultValue setter leaves it unchanged.
				if (this._ArtikelbatchnummerInfoLabel != null)
				{
					this._ArtikelbatchnummerInfoLabel.Text = value != null ? value.ToString() : string.Empty;
				}
			}
		}

		public ArtikelBatchnummerItemView DefaultValue
		{
			get
			{
				return this._ArtikelbatchnummerTextboxes[0].DefaultValue;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikelbatchnummer textBox in _ArtikelbatchnummerTextboxes)
				{
					textBox.DefaultValue = value;
				}
				// The check reads the first box's view, which falls back to the default when none
				// was set. A null default over an empty box therefore leaves the label unchanged.
				if (this._ArtikelbatchnummerInfoLabel != null && this.ArtikelbatchnummerView != null)
				{
					this._ArtikelbatchnummerInfoLabel.Text = this.ArtikelbatchnummerView.ToString();
				}
			}
		}

		public ArtikelBatchnummerViewList ArtikelBatchnummerViewList
		{
			get
			{
				return _ArtikelbatchnummerTextboxes[0].ArtikelBatchnummerViewList;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikelbatchnummer textBox in _ArtikelbatchnummerTextboxes)
				{
					textBox.ArtikelBatchnummerViewList = value;
				}
			}
		}

		public ArtikelBatchnummerViewList FilteredArtikelBatchnummerViewList
		{
			get
			{
				return _ArtikelbatchnummerTextboxes[0].FilteredArtikelBatchnummerViewList;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikelbatchnummer textBox in _ArtikelbatchnummerTextboxes)
				{
					textBox.FilteredArtikelBatchnummerViewList = value;
				}
			}
		}

		public void ArtikelbatchnummerChangedHandler(object sender, EventArgs e)
		{
			// The cast relies on every sender passing ArtikelBatchnummerChangedEventArgs, as the
			// box's own fire method does.
			DAL.Artikel.Forms.ArtikelBatchnummerChangedEventArgs ev = (DAL.Artikel.Forms.ArtikelBatchnummerChangedEventArgs)e;

			foreach (DAL.Artikel.Forms.TextBoxArtikelbatchnummer textBox in _ArtikelbatchnummerTextboxes)
			{
				// When the event carries only a typed number, its view is null. The other boxes
				// are then set to null and show empty text, while the sender keeps the typed
				// number.
				if (textBox != sender)
					textBox.ArtikelBatchnummerItemView = ev.ArtikelBatchnummerView;
			}

			if (this.ArtikelbatchnummerChanged != null)
				this.ArtikelbatchnummerChanged(this, e);

			// For such a number-only event, the label keeps its old text.
			if (this._ArtikelbatchnummerInfoLabel != null && ev.ArtikelBatchnummerView != null)
				this._ArtikelbatchnummerInfoLabel.Text = ev.ArtikelBatchnummerView.ToString();

		}

		public bool Enabled
		{
			get
			{
				return this._ArtikelbatchnummerTextboxes[0].Enabled;
			}
			set
			{
				foreach (DAL.Artikel.Forms.TextBoxArtikelbatchnummer textBox in _ArtikelbatchnummerTextboxes)
				{
					textBox.Enabled = value;
				}
			}
		}
	}
}
