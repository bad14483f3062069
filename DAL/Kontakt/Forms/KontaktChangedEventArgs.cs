namespace DAL.Kontakt.Forms
{
	using System;

	/// <summary>
	/// KontaktChangedEventArgs
	/// 
	/// KontaktView returns the Selected Kontakt
	/// </summary>
	public class KontaktChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Can be null when the box was cleared; handlers check for it.
		/// </summary>
		public readonly KontaktItemView KontaktView;

		public KontaktChangedEventArgs(KontaktItemView KontaktView)
		{
			this.KontaktView = KontaktView;
		}
	}
}
