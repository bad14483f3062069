/*
 * Event data for a selected article: either the article view with its number, or only a number
 * typed without a matching view.
 */
namespace DAL.Artikel.Forms
{
	using System;

	/// <summary>
	/// ArtikelChangedEventArgs
	/// 
	/// ArtikelView returns the Selected Artikel
	/// </summary>
	public class ArtikelChangedEventArgs : System.EventArgs
	{
		public string ArtikelnummerView;
		public readonly ArtikelItemView ArtikelView;

		public ArtikelChangedEventArgs(ArtikelItemView ArtikelView)
		{
			this.ArtikelView = ArtikelView;
			// A null view gives an empty number.
			this.ArtikelnummerView = (ArtikelView == null) ? "" : ArtikelView.ArtikelnummerView;
		}

		public ArtikelChangedEventArgs(string ArtikelnummerView)
		{
			this.ArtikelView = null;
			this.ArtikelnummerView = ArtikelnummerView;
		}
	}
}
