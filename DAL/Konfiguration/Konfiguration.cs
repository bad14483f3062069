/*
 * Holds at most one KonfigurationItem on top of a KonfigurationDataAdapter. New attaches a fresh
 * row filled from a default view, and Refresh loads the stored row for a Kennung and Nummer. The
 * implicit conversion then hands out the attached item.
 */
using System.Data;
using DAL.Common;
using DAL.Konfiguration.DBAL;

namespace DAL.Konfiguration
{
	//BEGIN <automatic code file="Konfiguration.cs" />
	public class Konfiguration : DALItem
	{
		public Konfiguration( IDbConnection DbConnection, Tabellennamen Tabellennamen ) : base( new KonfigurationDataAdapter( DbConnection, Tabellennamen ) )
		{
		}

		public void New( KonfigurationItemView Standardwert,int Nummer)
		{
			Clear();

			// FillSchema runs before NewRow so that the new row carries the table's columns.
			FillSchema();

			Attach(new KonfigurationItem( DefaultTable.NewRow() , Standardwert , Nummer ) );
		}

		public void Refresh( KonfigurationKennung Kennung )
		{
			Refresh( Kennung , 0 );
		}

		public void Refresh( KonfigurationKennung Kennung , int Nummer )
		{
			Clear();

			KonfigurationDataAdapter adapter = (KonfigurationDataAdapter) (object) da;

			adapter.SetupFetch(
				(string)KonfigurationItem.Kennungen[Kennung] ,
				Nummer
					 );

			// When Fill returns false, the method returns early and nothing is attached after
			// Clear. Otherwise only the first fetched row is used.
			if( !Fill() )
				return;

			Attach( new KonfigurationItem( DefaultTable.Rows[0] ) );
		}

		public static implicit operator KonfigurationItem( Konfiguration obj )
		{
			return ( KonfigurationItem ) obj._DALItem;
		}
	}
	//END <automatic code file="Konfiguration.cs" />
}
