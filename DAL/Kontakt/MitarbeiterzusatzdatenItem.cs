/*
 * Wraps an employee's extra-data row and ties it to its contact: each constructor sets the parent
 * contact as ParentDALStateItem, stores a KontaktItemView of it, and calls AcceptChanges. The
 * three-argument constructor expects a new detached row and also sets Kürzel, while the
 * two-argument one expects a row already stored, neither added nor deleted.
 */
using System.Data;
using System.Diagnostics;
using DAL.Common;

namespace DAL.Kontakt
{
	public class MitarbeiterzusatzdatenItem: DALItemRow
	{
		public MitarbeiterzusatzdatenItem(DataRow drMitarbeiterdaten, KontaktItem Kontakt, string Kürzel): base (drMitarbeiterdaten)
		{
			// Checked only in debug builds; this constructor expects a detached row.
			Debug.Assert(drMitarbeiterdaten.RowState == DataRowState.Detached);
			ParentDALStateItem = Kontakt;
			this.Kontakt = new KontaktItemView(Kontakt);
			this.Kürzel = Kürzel;
			AcceptChanges();
		}

		public MitarbeiterzusatzdatenItem(DataRow drMitarbeiterdaten, KontaktItem Kontakt): base (drMitarbeiterdaten)
		{
			Debug.Assert(! (drMitarbeiterdaten.RowState == DataRowState.Detached));
			Debug.Assert(! (drMitarbeiterdaten.RowState == DataRowState.Added));
			Debug.Assert(! (drMitarbeiterdaten.RowState == DataRowState.Deleted));
			ParentDALStateItem = Kontakt;
			this.Kontakt = new KontaktItemView(Kontakt);
			AcceptChanges();
		}

		public string Kürzel 
		{
			get {	return (string)base["Kürzel"];}
			set { base["Kürzel"] = value;}
		}

		public KontaktItemView Kontakt
		{
			// The getter casts whatever the KontaktID column holds to KontaktItemView, and the
			// setter stores the view object itself there.
			get {return (KontaktItemView)base["KontaktID"];}
			set	{base["KontaktID"] = value;}
		}
	}
}
