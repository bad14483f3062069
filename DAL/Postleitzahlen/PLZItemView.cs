namespace DAL.Postleitzahlen
{
	using System;
	using System.Data;

	/// <summary>
	/// Ein Eintrag der Postleitzahlenliste mit Postleitzahl und Ort.
	/// </summary>
	public class PLZItemView : Common.DALItemView
	{
        /// <summary>Die Postleitzahl.</summary>
        public readonly string PLZ;
        /// <summary>Der Name des Ortes.</summary>
        public readonly string Ort;
		
		/// <summary>Erstellt den Eintrag aus dem Rohdatensatz.</summary>
		/// <param name="drPLZ">Der unmittelbare Rohdatensatz.</param>
		public PLZItemView(DataRow drPLZ) : base(Guid.Empty)
        {

            // The casts need both columns to be non-null; a DBNull value throws
            // InvalidCastException.
            this.PLZ = (string)drPLZ["PLZ"];
            this.Ort = (string)drPLZ["Ort"];
        }

        /// <summary>
        /// Überschreiben der Methode ToString
        /// </summary>
        public override string ToString()
        {
            // The result has the form "PLZ Ort", for example "1010 Wien".
            return this.PLZ.ToString() + " " + this.Ort;
        }
    }
}
