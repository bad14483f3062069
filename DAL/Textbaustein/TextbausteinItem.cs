/*
 * Wraps a text-block row and exposes its text columns and four lookup values as typed properties.
 * The Konstanten constructor takes a row that is already in a table and swaps its Warengruppe,
 * Umsatzsteuerschlüssel, Erlöskonto and Mengeneinheit Guids for the matching KonstanteItemView
 * entries. The other constructors fill a detached new row from the values they are given.
 */
using System;
using System.Data;
using System.Diagnostics;

using DAL.Stammdaten;
using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Textbaustein
{
	using DAL.Stammdaten.DBAL;
	using DAL.Konstante;

	/// <summary>
	/// Stammdatenenträge - Ein Satz Texte für die Buchhaltung
	/// </summary>
	public class TextbausteinItem : DALItemRow
	{

		/// <summary>
		/// The asserts, active in debug builds only, require an attached row that is neither added
		/// nor deleted. Each lookup column is read as a Guid and its view is written back through
		/// the property, and AcceptChanges runs only after all four swaps.
		/// </summary>
		public TextbausteinItem (DataRow drTextbaustein, Konstanten Konstanten) : base(drTextbaustein)
		{
			Debug.Assert (drTextbaustein.RowState != DataRowState.Detached);
			Debug.Assert (drTextbaustein.RowState != DataRowState.Added);
			Debug.Assert (drTextbaustein.RowState != DataRowState.Deleted);
			Warengruppe			= Konstanten.Warengruppen[(Guid)base["Warengruppe"]];
			Umsatzsteuerschlüssel	= Konstanten.Umsatzsteuerschlüssel[(Guid)base["Umsatzsteuerschlüssel"]];
			Erlöskonto				= Konstanten.Erlöskonto[(Guid)base["Erlöskonto"]];
			Mengeneinheit			= Konstanten.Mengeneinheit[(Guid)base["Mengeneinheit"]];

			AcceptChanges();
		}
		
		/// <summary>
		/// Creates an item with empty Kennung, Bezeichnung and Text and with Nummer 0.
		/// </summary>
		public TextbausteinItem (DataRow drTextbaustein, KonstanteItemView Warengruppe, KonstanteItemView Umsatzsteuerschlüssel, KonstanteItemView Erlöskonto, KonstanteItemView Mengeneinheit)
			: this (drTextbaustein, Warengruppe, Umsatzsteuerschlüssel, Erlöskonto, Mengeneinheit, "", 0, "", "") 
		{
		}

		public TextbausteinItem (DataRow drTextbaustein, KonstanteItemView Warengruppe, KonstanteItemView Umsatzsteuerschlüssel, KonstanteItemView Erlöskonto, KonstanteItemView Mengeneinheit, string Kennung, int Nummer, string Bezeichnung, string Text) : base(drTextbaustein)
		{
			// The row must be detached, e.g. freshly made by NewRow.
			Debug.Assert (drTextbaustein.RowState == DataRowState.Detached);
			this.Warengruppe	= Warengruppe;
			this.Umsatzsteuerschlüssel	= Umsatzsteuerschlüssel;
			this.Erlöskonto				= Erlöskonto;
			this.Mengeneinheit			= Mengeneinheit;

			this.Kennung = Kennung;
			this.Bezeichnung = Bezeichnung;
			this.Text = Text;
			this.Nummer = Nummer;
		}

		/// <summary>Kennung</summary>
		public string Kennung
		{
			// A DBNull value reads as an empty string through ToString.
			get {return base["Kennung"].ToString();}
			set {base["Kennung"] = value;}
		}

		/// <summary>Nummer</summary>
		public int Nummer
		{
			get
			{
				// Unlike the string getters, this cast throws when the column holds DBNull.
				return (int)base["Nummer"];
			}
			set
			{
				base["Nummer"] = value;
			}
		}
		/// <summary>Bezeichnung</summary>
		public string Bezeichnung
		{
			get {return base["Bezeichnung"].ToString();}
			set {base["Bezeichnung"] = value;}
		}

		/// <summary>Text</summary>
		public string Text
		{
			get {return base["Text"].ToString();}
			set {base["Text"] = value;}
		}

		/// <summary>Warengruppe</summary>
		public KonstanteItemView Warengruppe
		{
			// Valid only once the stored Guid has been replaced by a KonstanteItemView; before
			// that the cast fails.
			get {return (KonstanteItemView)base["Warengruppe"];}
			set {base["Warengruppe"] = value;}
		}

		/// <summary>Umsatzsteuerschlüssel</summary>
		public KonstanteItemView Umsatzsteuerschlüssel
		{
			get {return (KonstanteItemView)base["Umsatzsteuerschlüssel"];}
			set {base["Umsatzsteuerschlüssel"] = value;}
		}

		/// <summary>Erlöskonto</summary>
		public KonstanteItemView Erlöskonto
		{
			get {return (KonstanteItemView)base["Erlöskonto"];}
			set {base["Erlöskonto"] = value;}
		}

		/// <summary>Mengeneinheit</summary>
		public KonstanteItemView Mengeneinheit
		{
			get {return (KonstanteItemView)base["Mengeneinheit"];}
			set {base["Mengeneinheit"] = value;}
		}

		public override string ToString ()
		{
			return Text;
		}
	}
}
