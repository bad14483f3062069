using System;
using System.Collections;
using System.Data;

using DAL.Common;
using DAL.Common.DBAL;

using DAL.Stammdaten;

namespace DAL.Textbaustein
{
	using DAL.Stammdaten.DBAL;
	/// <summary>
	/// Zusammenfassung für TextbausteinItemView.
	/// </summary>
	public class TextbausteinItemView : DALItemView
	{
		/// <summary>Die Tastenkombination, mit der der Textbaustein angefordert wird</summary>
		public readonly string					Kennung;
		/// <summary>Kurzbezeichnung des Bausteins</summary>
		public readonly string					Bezeichnung;
		/// <summary>Eindeutige x-stellige Kennung des Textbausteins für eine Kennung</summary>
		public readonly int						Nummer;
		/// <summary>Normal formatierter Text mit CRLF-Zeilenenden</summary>
		public readonly string					Text;

		public TextbausteinItemView (string Bezeichnung) : base (Guid.Empty)
		{
			Kennung		= "";
			this.Bezeichnung	= Bezeichnung;
			Nummer		= 0;
			Text		= "";
		}

		public TextbausteinItemView (TextbausteinItem obj) : base (obj.ID)
		{
			Kennung				= obj.Kennung;
			Bezeichnung			= obj.Bezeichnung;
			Nummer				= obj.Nummer;
			Text				= obj.Text;
		}

		public TextbausteinItemView (DataRow drTextbaustein) : base (drTextbaustein)
		{
			// The direct casts throw InvalidCastException on any DBNull column.
			Kennung		= (string)drTextbaustein["Kennung"];
			Bezeichnung	= (string)drTextbaustein["Bezeichnung"];
			Nummer		= (int)drTextbaustein["Nummer"];
			Text		= (string)drTextbaustein["Text"];
		}

		public override string ToString ()
		{
			return Kennung + " " + Nummer.ToString() + " " + Bezeichnung;
		}

	}

	/// <summary>
	/// Textbausteine - Eine Liste der Textbausteine
	/// </summary>
	public class TextbausteinViewList : DALItemViewList
	{

		/// <summary>
		/// Constructor for a full list
		/// </summary>
		/// <param name="da">A data adapter to generate the data table from</param>
		public TextbausteinViewList (DBAL.TextbausteinViewDataAdapter da) : base (new DALItemViewReader (da), typeof(TextbausteinItemView))
		{
		}

		/// <summary>
		/// Constructor for a list generated from a filled datatable
		/// </summary>
		/// <param name="dt">A filled data table</param>
		public TextbausteinViewList (DataTable dt) : base (dt, typeof(TextbausteinItemView))
		{
		}

		/// <summary>
		/// This hides the base indexer. An unknown ID yields Standardwerte.KeinText instead of
		/// null.
		/// </summary>
		new public TextbausteinItemView this[Guid ID]
		{
			get
			{
				TextbausteinItemView obj = (TextbausteinItemView)base[ID];
				if (obj == null)
					 obj = DAL.Stammdaten.Standardwerte.KeinText;
				return obj;
			}		
		}

		
		/// <summary>
		/// Add a new Textbaustein as a View
		/// </summary>
		/// <param name="NewTextbausteinItemView"></param>
		public int Add (TextbausteinItemView NewTextbausteinItemView)
		{
			// An explicit NullReferenceException is thrown both for a null argument and when no
			// table has been loaded.
			if (NewTextbausteinItemView == null || DALItemViewTable == null)
				throw new NullReferenceException();
			DataRow dr = DALItemViewTable.NewRow();
			dr["ID"]		= NewTextbausteinItemView.ID;
			dr["Kennung"]	= NewTextbausteinItemView.Kennung;
			dr["Bezeichnung"]	= NewTextbausteinItemView.Bezeichnung;
			dr["Nummer"]	= NewTextbausteinItemView.Nummer;
			dr["Text"]		= NewTextbausteinItemView.Text;
			DALItemViewTable.Rows.Add (dr);
			// The event is raised only after the row is in the table, so listeners see it.
			RaiseEventStateChanged();
			// This returns the row count, not an index. The first row added to an empty table
			// returns 1.
			return DALItemViewTable.Rows.Count;
		}

		/// <summary>
		/// Die sortierten, eindeutigen Kennungen der Bausteine in der Liste
		/// </summary>
		public string[]	Kennungen
		{
			get
			{
				// Duplicates are skipped with a linear search, and the result is sorted by the
				// default string comparer. For example, "b", "a", "b" gives { "a", "b" }, and an
				// empty list gives an empty array.
				ArrayList liste = new ArrayList ();
				foreach (TextbausteinItemView TextbausteinItemView in this)
					 if (liste.IndexOf (TextbausteinItemView.Kennung) == -1)
						 liste.Add (TextbausteinItemView.Kennung);
				liste.Sort ();
				return (string[])liste.ToArray (typeof(string));
			}
		}
	}
}
