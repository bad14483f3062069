/*
 * Loads one inventory record and its article through InventurDataAdapter and exposes the result as
 * an InventurItem.
 */
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Stammdaten;
using DAL.Artikel;

using DBAL.SQL.Client;

namespace DAL.Inventur
{
	public class Inventur : DALItem
	{
		#region Konstruktor
		public Inventur(FirmenStammdaten FirmenStammdaten) : base(new DBAL.InventurDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen))
		{
		}
		#endregion

        #region Methoden
        public void Refresh(InventurItemView iiv)
		{
			// Clearing first means a null view or a failed Fill leaves no item attached.
			Clear();

			if (iiv == null)
				return;

			DBAL.InventurDataAdapter da;
			da = (DBAL.InventurDataAdapter)this.da;
			da.SetupFetch(iiv.ID);

			if (!Fill())
				return;

			SetupInventur();
		}

		/// <summary>
		/// Runs only after Fill succeeds. Row 0 of both the Artikel table and the default table
		/// must exist, or the indexing throws.
		/// </summary>
		private void SetupInventur()
		{	      
			// Artikel setzen
			ArtikelItemView aiv = new ArtikelItemView(ds.Tables["Artikel"].Rows[0]);

			InventurItem ii;
			ii = new InventurItem(DefaultTable.Rows[0], aiv);
			this.Attach(ii);
		}
		#endregion

        #region Operatoren
        public static implicit operator InventurItem(Inventur obj)
		{
			return((InventurItem)obj._DALItem);
		}
		#endregion
	}
}
