namespace DAL.Postleitzahlen
{
    using System.Collections;
    using DAL.Common;
    using DAL.Common.DBAL;
    using DAL.Postleitzahlen.DBAL;

	/// <summary>
	/// Liste der Postleitzahlen mit den zugehörigen Orten.
	/// </summary>
	public class PLZViewList : DALItemViewList
	{
		/// <summary>Der einzige Konstruktor für die PLZViewList.</summary>
		public PLZViewList(PLZViewDataAdapter da) : base (new DALItemViewReader(da), typeof(PLZItemView))
		{}

        /// <summary>
        /// Liefert eine Liste von Orten (ArrayList) zur angegebenen PLZ
        /// </summary>
        public ArrayList this[string PLZ]
        {
            // Scans every entry on each call and returns a new list. The list is empty, never
            // null, when nothing matches. The comparison is exact and case-sensitive against the
            // trimmed postcode.
            get
            {
                ArrayList Result = new ArrayList();
                foreach(PLZItemView Item in this)
                {
                    if (Item.PLZ == PLZ) Result.Add(Item.Ort);
                }
                return Result;
            }
        }

	}
}
