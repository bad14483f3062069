/*
 * Event data for a batch-number change, built either from a chosen item view, whose article number
 * is copied alongside it, or from a bare typed article number, in which case the view is null.
 */
namespace DAL.Artikel.Forms
{
	using System;

	/// <summary>
	/// ArtikelBatchnummerChangedEventArgs
	/// 
	/// ArtikelBatchnummerView returns the Selected Artikel
	/// </summary>
	public class ArtikelBatchnummerChangedEventArgs : System.EventArgs
	{
		public string ArtikelnummerView;
		public readonly ArtikelBatchnummerItemView  ArtikelBatchnummerView; 

		public ArtikelBatchnummerChangedEventArgs(ArtikelBatchnummerItemView ArtikelBatchnummerView)
		{
			this.ArtikelBatchnummerView = ArtikelBatchnummerView;
			this.ArtikelnummerView = ArtikelBatchnummerView.ArtikelnummerView;
		}

		public ArtikelBatchnummerChangedEventArgs(string ArtikelnummerView)
		{
			this.ArtikelBatchnummerView = null;
			this.ArtikelnummerView = ArtikelnummerView;
		}
	}
}
