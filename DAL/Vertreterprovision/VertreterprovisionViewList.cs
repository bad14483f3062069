using System.Data;
using System;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Artikel;
using DAL.Vertreterprovision.DBAL;

namespace DAL.Vertreterprovision
{
	/// <summary>
	/// Liste von Datenzeilen der Artikelprovisionsansicht.
	/// </summary>
	public class VertreterprovisionViewList : DALItemViewList
	{

		/// <summary>
		/// Erzeugt eine Artikelpreisliste.
		/// </summary>
		/// <param name="da">DataAdapter für die Artikelprovisionsansicht.</param>
		public VertreterprovisionViewList(VertreterprovisionViewDataAdapter da)
			: base(new DALItemViewReader(da), typeof(VertreterprovisionItemView))
		{
		}

        /// <summary>
        /// Erzeugt eine Artikelpreisliste.
        /// </summary>
        /// <param name="dt">Endergebnistabelle des DataAdapter für die Verkaufskonditionsansicht.</param>
        public VertreterprovisionViewList(DataTable dt)
            : base(dt, typeof(VertreterprovisionItemView))
        {
        }
       
        /// <summary>
        /// Findet die Zeilennummer einer Zeile und einem bestimmten Sortierkriterium.
        /// </summary>
        /// <param name="Column">Spaltenintegerkonstante.</param>
        /// <param name="Value">Gesuchter Zeileninhalt.</param>
        /// <param name="MatchExact">Suche nach exaktem Wert.</param>
        /// <returns>Zeilennummer des Datensatzes bzw. die der Nächst-besseren Übereinstimmung.</returns>
        public override int IndexOf(object Column, object Value, bool MatchExact)
        {
            // Translates the column key through VertreterprovisionViewDataAdapter.ColumnNames into
            // the column name that the base search works on. An entry that is not a string reaches
            // the base as null.
            return base.IndexOf(VertreterprovisionViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact);
        }
	}
}
