/*
 * Holds one text-block record, either a new row filled with defaults or a row loaded by ID, and
 * attaches it as a TextbausteinItem. The adapter is built from the company master data's
 * connection and table names.
 */
using System;
using System.Collections;

using DAL.Common;
using DAL.Konstante;
using DAL.Stammdaten;
using DAL.Textbaustein.DBAL;

namespace DAL.Textbaustein
{
	public class Textbaustein : DALItem
	{
		public static SortedList Kennung = new SortedList();

		private FirmenStammdaten FirmenStammdaten;

		public Textbaustein(FirmenStammdaten FirmenStammdaten): base(new TextbausteinDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen))
		{
			this.FirmenStammdaten = FirmenStammdaten;
		}

		public void New(Standardwerte Standardwerte)
		{
			KonstanteItemView Warengruppe = Standardwerte[KonstanteKennung.Warengruppen];
			KonstanteItemView Mwst = Standardwerte[KonstanteKennung.Umsatzsteuerschlüssel];
			KonstanteItemView Erlöskonto = Standardwerte[KonstanteKennung.Erlöskonto];
			KonstanteItemView Mengeneinheit = Standardwerte[KonstanteKennung.Mengeneinheit];

			// Takes the four default constants from Standardwerte and starts with an empty
			// Kennung, Nummer 0 and empty texts.
			New("", 0, Warengruppe, Mwst, Erlöskonto, Mengeneinheit, "", "");

		}
		public void New(string Kennung, int Nummer, KonstanteItemView Warengruppe, KonstanteItemView Umsatzsteuerschlüssel, KonstanteItemView Erlöskonto, KonstanteItemView Mengeneinheit, string Bezeichnung, string Text)
		{
			Clear();
			// The schema has to be loaded before NewRow so the new row has the table's columns.
			base.FillSchema();

			Attach(new TextbausteinItem(base.DefaultTable.NewRow(), Warengruppe, Umsatzsteuerschlüssel, Erlöskonto, Mengeneinheit, Kennung, Nummer, Bezeichnung, Text));

		}

		public void Refresh(Guid ID)
		{
			Clear();

			TextbausteinDataAdapter da = (TextbausteinDataAdapter) this.da;
			da.SetupFetch(ID);

			// When Fill returns false nothing is attached, and the object stays in the cleared
			// state.
			if(!Fill())
				return;

			// Only the first returned row is used; the lookups resolve against the company's
			// Konstanten.
			Attach(new TextbausteinItem(DefaultTable.Rows[0], FirmenStammdaten.Konstanten));
		}

		/// <summary>
		/// Gives the attached item itself; the cast needs a TextbausteinItem to be attached.
		/// </summary>
		public static implicit operator TextbausteinItem(Textbaustein obj)
		{
			return (TextbausteinItem) obj._DALItem;
		}

		private void TextBausteinChanged(object sender, EventArgs e)
		{
			RaiseEventStateChanged();
		}
	}
}
