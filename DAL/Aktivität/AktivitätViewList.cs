/*
 * Holds activity view rows as a DALItemViewList whose items are AktivitätItemView. The rows are
 * loaded either through a DALItemViewReader over an AktivitätViewDataAdapter or from a DataTable
 * that is already filled. Add appends one item and signals the change, and IndexOf searches after
 * turning a column key into a column name.
 */
namespace DAL.Aktivität
{
    using DAL.Common;
    using DAL.Common.DBAL;
    using DAL.Aktivität.DBAL;

    using System.Data;

    /// <summary>
    /// ItemViewList
    /// </summary>
    public class AktivitätViewList : DALItemViewList
    {
        public AktivitätViewList( AktivitätViewDataAdapter da )
            : base( new DALItemViewReader( da ), typeof( AktivitätItemView ) ) {}

        public AktivitätViewList( DataTable dt )
            : base( dt, typeof( AktivitätItemView ) ) {}

        /// <summary>
        /// Returns -1 and changes nothing when the item or the table is null; otherwise it copies
        /// the nine view fields into a new row by column name.
        /// </summary>
        public int Add( AktivitätItemView NeueAktivitätView) 
        {
            if ( ( NeueAktivitätView == null        ) ||
                 ( this.DALItemViewTable == null    )     ) return -1;
        
            System.Data.DataRow Row = this.DALItemViewTable.NewRow();

            Row["ID"]                 = NeueAktivitätView.ID;
            Row["Kontakt"]            = NeueAktivitätView.Kontakt;
            Row["Kontaktnummer"]      = NeueAktivitätView.Kontaktnummer;
            Row["Verantwortlicher"]   = NeueAktivitätView.Verantwortlicher;
            Row["Erfasser"]           = NeueAktivitätView.Erfasser;
            Row["Beschreibung"]       = NeueAktivitätView.Beschreibung;
            Row["Status"]             = NeueAktivitätView.Status;           
            Row["Termin"]             = NeueAktivitätView.Termin;
            Row["Bemerkung"]          = NeueAktivitätView.Bemerkung;

            this.DALItemViewTable.Rows.Add( Row );

            base.RaiseEventStateChanged();

            // Rows.Add appends at the end, so the result is the new row's position counted from 1:
            // a table of 3 rows returns 4.
            return  this.DALItemViewTable.Rows.Count;
        }

        public override int IndexOf( object Column, object Value, bool MatchExact)
        {
	        // The key is looked up in AktivitätViewDataAdapter.ColumnNames; a value there that is
	        // not a string reaches the base search as null.
	        return base.IndexOf( DAL.Aktivität.DBAL.AktivitätViewDataAdapter.ColumnNames[Column] as string,Value, MatchExact);
        }
    }
}
