/*
 * Handles user permission records. BerechtigungItem wraps one editable DataRow with typed access
 * to user name, role and linked contact. BerechtigungItemView copies the display fields of one
 * list row and normalises the role. BerechtigungViewList loads such views through a view adapter
 * and can look one up by user name. Berechtigung either creates an empty detached row with
 * defaults through New, or loads one record and its contact by ID through Refresh; both clear
 * earlier content first.
 */
using System;
using System.Diagnostics;
using System.Data;

using DAL;
using DAL.Common;
using DAL.Common.Collections;
using DAL.Common.DBAL;
using DAL.Common.DALEvents;

using DBAL;
using DBAL.SQL.Client;
using DBAL.SQL.Server;
using DBAL.Util;

using DAL.BaseClasses;
using DAL.Common.Exceptions;
using DAL.Common.Util;
using DAL.Common.Interface;
using DAL.SQLStrings;
using DAL.Berechtigung.DBAL;
using DAL.Kontakt.DBAL;
using DAL.Kontakt;

namespace DAL.Berechtigung
{
	#region BerechtigungItem

	/// <summary>
	/// Summary description for BerechtigungItem.
	/// </summary>
	public class BerechtigungItem : DALItemRow
	{
		/// <summary>
		/// Used for rows loaded from the database, which the assert requires to be attached. The
		/// Kontakt passed in is stored in the row's "Kontakt" column.
		/// </summary>
		public BerechtigungItem( DataRow drBerechtigung, KontaktItemView Kontakt ) : base( drBerechtigung )
		{
			Debug.Assert( !this.Detached );
			this.Kontakt = Kontakt;
		}

		/// <summary>
		/// Used for a new detached row. The defaults matter because the Kontakt getter casts the
		/// stored value, and an unset DBNull value would make that cast fail.
		/// </summary>
		public BerechtigungItem( DataRow drBerechtigung ) : base( drBerechtigung )
		{
			Debug.Assert( this.Detached );
			Benutzername		= "";
			Benutzerrolle		= "";
			this.Kontakt		= KontaktItemView.KeineAdresse;
		}
	

		public string Benutzername
		{
			get { return this["Benutzername"].ToString(); }
			set { this["Benutzername"] = value; }
		}
		public string Benutzerrolle
		{
			get { return this["Benutzerrolle"].ToString(); }
			set { this["Benutzerrolle"] = value; }
		}
		public KontaktItemView Kontakt
		{
			// The cast requires the column to hold a KontaktItemView, which both constructors
			// ensure.
			get { return (KontaktItemView)this["Kontakt"]; }
			set { this["Kontakt"] = value; }
		}
	}
	#endregion BerechtigungItem

	#region BerechtigungViewItem
	public class BerechtigungItemView : DALItemView
	{
		public readonly string		Kontakt;
		public readonly string		Benutzername;
		public readonly string		Rollenbezeichnung;
		public readonly string		Benutzerrolle;
		
		public BerechtigungItemView( DataRow drBerechtigung ) : base( drBerechtigung )
		{
			Benutzername = drBerechtigung["Benutzername"].ToString();
			Rollenbezeichnung = drBerechtigung["Rollenbezeichnung"].ToString();
			// The role is upper-cased, and "PE" is shown as "D". For example, "pe" becomes "D" and
			// "adm" becomes "ADM".
			if ( drBerechtigung["Benutzerrolle"].ToString().ToUpper() == "PE")
				Benutzerrolle = "D";
			else
				Benutzerrolle = drBerechtigung["Benutzerrolle"].ToString().ToUpper();
			Kontakt = drBerechtigung["Kontakt"].ToString();
		}
	}

	#endregion BerechtigungViewItem

	#region BerechtigungViewList

	public class BerechtigungViewList : DALItemViewList
	{
		public BerechtigungViewList( BerechtigungViewDataAdapter da ) : base( new DALItemViewReader( da ), typeof( BerechtigungItemView ) )
		{
			this.Description	= "Berechtigungen";
		}

		/// <summary>
		/// Linear search with an exact, case-sensitive comparison. It returns the first match, or
		/// null if no user has that name.
		/// </summary>
		public BerechtigungItemView this [ string Benutzername ]
		{
			get
			{
				foreach ( BerechtigungItemView itemView in this )
					if ( itemView.Benutzername == Benutzername )
						return itemView;
				return null;
			}
		}
	}
	#endregion BerechtigungenViewList

	#region Berechtigung
	/// <summary>
	/// Summary description for Berechtigung.
	/// </summary>
	public class Berechtigung : DALItem
	{
		public Berechtigung( IDbConnection DbConnection, Tabellennamen Tabellennamen ) : base( new BerechtigungDataAdapter( DbConnection, Tabellennamen ) )
		{
		}

		/// <summary>
		/// FillSchema gives DefaultTable its columns before NewRow. The new row is not added to the
		/// table, which matches the Detached assert in the one-argument constructor.
		/// </summary>
		public void New()
		{
			Clear();
			this.FillSchema();
			Attach( new BerechtigungItem( this.DefaultTable.NewRow() ) );
		}

		/// <summary>
		/// SetupFetch must run before Fill so the adapter loads only the record with this ID. If
		/// Fill reports nothing, no item is attached.
		/// </summary>
		public void Refresh( Guid ID )
		{
			Clear();
			BerechtigungDataAdapter berda	= (BerechtigungDataAdapter)da;
			berda.SetupFetch( ID );
			if ( !Fill() ) return;

			DataTable dtKontakt = ds.Tables["Kontakt"];
			// Takes the first row of the "Kontakt" table filled alongside the record; an empty
			// Kontakt table makes Rows[0] throw.
			KontaktItemView kontakt = new KontaktItemView( dtKontakt.Rows[0] );
			Attach( new BerechtigungItem( DefaultTable.Rows[0], kontakt ) );
		}
		/// <summary>
		/// Lets a Berechtigung be used directly where a BerechtigungItem is expected, returning the
		/// item attached by New or Refresh.
		/// </summary>
		public static implicit operator BerechtigungItem( Berechtigung obj )	{	return (BerechtigungItem)obj._DALItem;	}
	}
	#endregion Berechtigung
}
