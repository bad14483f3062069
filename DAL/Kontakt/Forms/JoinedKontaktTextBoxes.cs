/*
 * Keeps two TextBoxKontakt controls showing the same contact. The constructor hooks one handler to
 * both controls' KontaktChanged events. When either box reports a change, the handler copies the
 * new KontaktItemView into the other box, raises this object's own KontaktChanged and writes the
 * contact text into the optional label. The property setters write to both boxes, but the getters
 * read only the first box, so the two are expected to hold equal values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DAL.Firmendaten;
using DAL.Kontakt;
using DAL.Kontakt.Forms;


namespace DAL.Kontakt.Forms
{
	/// <summary>
	/// Summary description for JoinedKontaktTextBoxes.
	/// </summary>
	public class JoinedKontaktTextBoxes
	{
		private TextBoxKontakt _First;
		private TextBoxKontakt _Second;
		public System.Windows.Forms.Label _KundenInfoLabel;

		public event EventHandler KontaktChanged;

		public JoinedKontaktTextBoxes(TextBoxKontakt First,TextBoxKontakt Second):this(First,Second,null) {}
		/// <summary>
		/// The label may be null, and every label update checks for that first.
		/// </summary>
		public JoinedKontaktTextBoxes(TextBoxKontakt First,TextBoxKontakt Second,System.Windows.Forms.Label KundenInfoLabel)
		{
			_KundenInfoLabel=KundenInfoLabel;
			_First=First;
			_Second=Second;
			//Zusammenbinden
			_First.KontaktChanged+=new EventHandler(KontaktChangedHandler);
			_Second.KontaktChanged+=new EventHandler(KontaktChangedHandler);
		}
		public DAL.Kontakt.KontaktItemView KontaktView
		{
			get {return _First.KontaktView;}
			set {
				_First.KontaktView=value;
				_Second.KontaktView=value;			
				if (_KundenInfoLabel!=null) _KundenInfoLabel.Text=value!=null?value.ToString():"";
			}
		}

		public KontaktItemView DefaultValue
		{
			get {return _First.DefaultValue;}
			set {_First.DefaultValue=value;_Second.DefaultValue=value;
					// The label is only refreshed when the first box holds a view after the
					// default is set; otherwise it keeps its previous text.
					if (_KundenInfoLabel!=null && KontaktView!=null) _KundenInfoLabel.Text=KontaktView.ToString();}
		}

		public KontaktViewList KontaktViewList
		{
			get {return _First.KontaktViewList;}
			set {_First.KontaktViewList=value;_Second.KontaktViewList=value;}
		}

		public void KontaktChangedHandler(object sender, EventArgs e) 
		{
			// Only KontaktChangedEventArgs is accepted; any other EventArgs type fails this cast.
			KontaktChangedEventArgs args=(KontaktChangedEventArgs)e;
			
			// The sender is compared by reference, so any sender other than _First, including an
			// outside caller, updates _First.
			if (sender==_First) 
			{
				_Second.KontaktView=args.KontaktView;
			} 
			else 
			{
				_First.KontaktView=args.KontaktView;
			}
			if (KontaktChanged!=null) KontaktChanged(this,e);
			if (_KundenInfoLabel!=null) _KundenInfoLabel.Text=args.KontaktView.ToString();
		}

		public bool Enabled
		{ // _First und _Second immer gleich setzen
			get {return _First.Enabled;}
			set 
			{
				_First.Enabled=value;
				_Second.Enabled=value;

			}
		}
	}
}
