/*
 * Editable wrapper over one constant's row, with typed properties for the Kennung, Bezeichnung,
 * Wert and Nummer columns. A detached row is preset to empty strings, 0 and false, so the getters
 * see values instead of DBNull before the row is stored.
 */
using System.Data;
using DAL.Common;

namespace DAL.Konstante
{
	//BEGIN <automatic code file="Konstante_Item.cs" />
	public class KonstanteItem : DALItemRow
	{
		public KonstanteItem(System.Data.DataRow drKonstante)
			: base(drKonstante)
		{
			if( drKonstante.RowState == DataRowState.Detached )
			{
				Kennung = "";
				Bezeichnung = "";
				Wert = "";
				Nummer = 0;
				this["Steuerkonstante"] = false;
			}
		}

		// Data fields
		public string Kennung
		{
			get
			{
				return this["Kennung"].ToString();
			}
			set
			{
				this["Kennung"] = value;
			}
		}
		public int Nummer
		{
			get
			{
				// This cast throws if an attached row holds DBNull in Nummer.
				return (int) this["Nummer"];
			}
			set
			{
				this["Nummer"] = value;
			}
		}
		public string Bezeichnung
		{
			get
			{
				return this["Bezeichnung"].ToString();
			}
			set
			{
				this["Bezeichnung"] = value;
			}
		}
		public string Wert
		{
			get
			{
				return this["Wert"].ToString();
			}
			set
			{
				this["Wert"] = value;
			}
		}
		public bool Steuerkonstante
		{
			get
			{
				// There is no setter, so Steuerkonstante is written only by the constructor for
				// detached rows.
				return (bool) this["Steuerkonstante"];
			}
		}


		public override string ToString()
		{ 
			return Wert;
		}
	}
	//END <automatic code file="Konstante_Item.cs" />

}
