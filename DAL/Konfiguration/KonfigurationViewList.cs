/*
 * Wraps a DataTable as a list of KonfigurationItemView. Empty builds a zero-row table with the
 * five columns that the views read, so callers get an empty list without a query.
 */
using System;
using System.Data;
using DAL.Common;

namespace DAL.Konfiguration
{
	//BEGIN <automatic code file="Konfiguration_ViewList.cs" />
	public class KonfigurationViewList : DALItemViewList
	{
		public static KonfigurationViewList Empty
		{
			get
			{
				DataTable dt = new DataTable();
		 
				dt.Columns.Add( "ID", typeof( Guid ) );
				dt.Columns.Add( "Kennung", typeof( string ));
				dt.Columns.Add( "Bezeichnung", typeof( string ));
				dt.Columns.Add( "Wert", typeof( string ));
				dt.Columns.Add( "Nummer", typeof( int ));

				return new KonfigurationViewList( dt );
			}
		}

		public KonfigurationViewList( DataTable dt ):base( dt, typeof( KonfigurationItemView ) )
		{
		}
	}
	//END <automatic code file="Konfiguration_ViewList.cs" />



}
