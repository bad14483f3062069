// Stand-in für das Steuerelement Teslab.AutoScalePanel der Teslab-Bibliothek (nicht im Projekt).
using System.Windows.Forms;

namespace Teslab.AutoScalePanel
{
	/// <summary>
	/// Panel der Eingabefelder einer Maske; ist die Maske kleiner als ihre Felder, wird gerollt.
	/// </summary>
	public class AutoScalePanel : Panel
	{
		public AutoScalePanel()
		{
			AutoScroll = true;
		}
	}
}
