using System;

namespace DAL.Stammdaten
{
	/// <summary>
	/// Diese Klasse soll einen einheitlichen Zugriff auf die Datumsvorgabe von Beginnender Datenuntersttung ermöglichen
    /// </summary>
	public class Datenbegrenzung
	{
        static private Datenbegrenzung instance;
        /// <summary>
        /// A public field, so a change made through Datum is seen by every caller of Datum.
        /// </summary>
        public DateTime Ab = new DateTime(1900, 1, 1);

        public Datenbegrenzung()
		{
		}
        /// <summary>
        /// Created on first access. The public constructor still allows separate instances.
        /// </summary>
        static public Datenbegrenzung Datum
        {
            get
            {
                if (instance == null)
                {
                    instance = new Datenbegrenzung();
                }
                return instance;
            }
        }

    }
}
