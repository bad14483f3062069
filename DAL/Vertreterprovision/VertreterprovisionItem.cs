using System;
using System.Data;
using System.Diagnostics;
using DAL.Kontakt;
using DAL.Konstante;
using DAL.Artikel;
using DAL.Common;
using DAL.Stammdaten;

namespace DAL.Vertreterprovision
{
	/// <summary>
	/// Datenelement für die Provision eines Vertreters.
	/// </summary>
	public class VertreterprovisionItem : DALItemRow
	{
		/// <summary>
		/// Konstruktor für einen bestehende Eintrag.
		/// </summary>
		/// <param name="drVertreterprovision">DataRow für den Provisionseintrag.</param>
		/// <param name="Kunde">Kunde an den der Artikel verkauft werden kann.</param>
		/// <param name="Artikel">Artikel, den der Vertreter verkaufen kann.</param>
		public VertreterprovisionItem(
			DataRow drVertreterprovision,
			KontaktItemView Vertreter,
            KontaktItemView Kunde,
			ArtikelItemView Artikel,
			Konstanten Konstanten)
			: base(drVertreterprovision)
		{
			// This constructor is for rows already stored in a table, so the row must be neither
			// detached, newly added nor deleted. The asserts only run in debug builds.
			Debug.Assert(drVertreterprovision.RowState != DataRowState.Detached);
			Debug.Assert(drVertreterprovision.RowState != DataRowState.Added);
			Debug.Assert(drVertreterprovision.RowState != DataRowState.Deleted);
			this.Vertreter = Vertreter;
			this.Kunde = Kunde;
			this.Artikel = Artikel;
			// Preisliste and Warengruppe are looked up in Konstanten by the IDs stored in the row.
			// A DBNull ID fails the Guid cast and throws.
			Preisliste = Konstanten.Preisliste[(Guid)base["PreislisteID"]];
			Warengruppe = Konstanten.Warengruppen[(Guid)base["WarengruppeID"]];
			// AcceptChanges runs after every assignment above. Moving it earlier would leave those
			// assignments pending as changes.
			AcceptChanges();
		}

		/// <summary>
		/// Konstruktor für einen neuen Eintrag.
		/// </summary>
		/// <param name="drVertreterprovision">DataRow für den Provisionseintrag.</param>
        /// <param name="Kunde">Kunde an den der Artikel verkauft werden kann.</param>
		/// <param name="Artikel">Artikel, den der Vertreter verkaufen kann.</param>
		public VertreterprovisionItem(
			DataRow drVertreterprovision,
			KontaktItemView Vertreter,
            KontaktItemView Kunde,
            KonstanteItemView Preisliste, KonstanteItemView Warengruppe,
			ArtikelItemView Artikel)
			: base(drVertreterprovision)
		{
			// A new entry expects a row that is not yet attached to a table.
			Debug.Assert(drVertreterprovision.RowState == DataRowState.Detached);
			this.Vertreter = Vertreter;
			this.Kunde = Kunde;
			this.Preisliste = Preisliste;
			this.Warengruppe = Warengruppe;
			this.Artikel = Artikel;
			// By default the interval covers only today.
			GültigVon = DateTime.Today;
			GültigBis = DateTime.Today;
			// With every threshold at 0, only quantities of 0 or below reach tier 1. Any positive
			// quantity falls outside all tiers, so Provision returns 0 until the thresholds are
			// set.
			Bis_Menge_1 = 0;
			Bis_Menge_2 = 0;
			Bis_Menge_3 = 0;
			Bis_Menge_4 = 0;
			Bis_Menge_5 = 0;
			Provision_1 = 0;
			Provision_2 = 0;
			Provision_3 = 0;
			Provision_4 = 0;
            Provision_5 = 0;
			// AcceptChanges comes after the defaults, so they count as the item's starting state.
			AcceptChanges();
		}

		/// <summary>
		/// Der Vertreter
		/// </summary>
		public KontaktItemView Vertreter
		{
			set
			{
				base["VertreterID"] = value;
			}
			get
			{
				return (KontaktItemView)base["VertreterID"];
			}
		}

		/// <summary>
		/// Der Kunde, an den der Artikel verkauft werden darf.
		/// </summary>
		public KontaktItemView Kunde
		{
			set
			{
				base["KundeID"] = value;
			}
			get
			{
				return (KontaktItemView)base["KundeID"];
			}
		}

        /// <summary>
        /// Die Preisliste in der der Artikel enthalten ist.
        /// </summary>
        public KonstanteItemView Preisliste
        {
            get
            {
                return (KonstanteItemView)base["PreislisteID"];
            }
            set
            {
                base["PreislisteID"] = value;
            }
        }

        /// <summary>
        /// Die Warengruppe für die die Konditionen hervorgehoben werden sollen.
        /// </summary>
        public KonstanteItemView Warengruppe
        {
            get
            {
                return (KonstanteItemView)base["WarengruppeID"];
            }
            set
            {
                base["WarengruppeID"] = value;
            }
        }

		/// <summary>
		/// Der Artikel, den der Kunde in der Preisliste abnehmen kann.
		/// </summary>
		public ArtikelItemView Artikel
		{
			set
			{
				base["ArtikelID"] = value;
			}
			get
			{
				return (ArtikelItemView)base["ArtikelID"];
			}
		}

		/// <summary>
		/// Das Provisionsintervall beginnt mit diesem Datum.
		/// </summary>
		public DateTime GültigVon
		{
			set
			{
				base["GültigVon"] = value;
			}
			get
			{
				return (DateTime)base["GültigVon"];
			}
		}

		/// <summary>
		/// Das Provisionsintervall endet mit diesem Datum.
		/// </summary>
		public DateTime GültigBis
		{
			set
			{
				base["GültigBis"] = value;
			}
			get
			{
				return (DateTime)base["GültigBis"];
			}
		}

		/// <summary>
		/// Die Menge der 1. Stufe.
		/// </summary>
		public double Bis_Menge_1
		{
			set
			{
				base["Bis_Menge_1"] = value;
			}
			get
			{
				// Unboxing needs the column to hold a double. DBNull or another numeric type
				// throws InvalidCastException.
				return (double)base["Bis_Menge_1"];
			}
		}

		/// <summary>
		/// Die Menge der 2. Stufe.
		/// </summary>
		public double Bis_Menge_2
		{
			set
			{
				base["Bis_Menge_2"] = value;
			}
			get
			{
				return (double)base["Bis_Menge_2"];
			}
		}

		/// <summary>
		/// Die Menge der 3. Stufe.
		/// </summary>
		public double Bis_Menge_3
		{
			set
			{
				base["Bis_Menge_3"] = value;
			}
			get
			{
				return (double)base["Bis_Menge_3"];
			}
		}

		/// <summary>
		/// Die Menge der 4. Stufe.
		/// </summary>
		public double Bis_Menge_4
		{
			set
			{
				base["Bis_Menge_4"] = value;
			}
			get
			{
				return (double)base["Bis_Menge_4"];
			}
		}

		/// <summary>
		/// Die Menge der 5. Stufe.
		/// </summary>
		public double Bis_Menge_5
		{
			set
			{
				base["Bis_Menge_5"] = value;
			}
			get
			{
				return (double)base["Bis_Menge_5"];
			}
		}

		/// <summary>
		/// Die Provision der 1. Stufe.
		/// </summary>
		public double Provision_1
		{
			set
			{
				base["Provision_1"] = value;
			}
			get
			{
				return (double)base["Provision_1"];
			}
		}

		/// <summary>
		/// Die Provision der 2. Stufe.
		/// </summary>
        public double Provision_2
		{
			set
			{
				base["Provision_2"] = value;
			}
			get
			{
				return (double)base["Provision_2"];
			}
		}

		/// <summary>
		/// Die Provision der 3. Stufe.
		/// </summary>
        public double Provision_3
		{
			set
			{
				base["Provision_3"] = value;
			}
			get
			{
				return (double)base["Provision_3"];
			}
		}

		/// <summary>
		/// Die Provision der 4. Stufe.
		/// </summary>
        public double Provision_4
		{
			set
			{
				base["Provision_4"] = value;
			}
			get
			{
				return (double)base["Provision_4"];
			}
		}

		/// <summary>
		/// Die Provision der 5. Stufe.
		/// </summary>
        public double Provision_5
		{
			set
			{
				base["Provision_5"] = value;
			}
			get
			{
				return (double)base["Provision_5"];
			}
		}

        /// <summary>
        /// Gibt den Index des Rabattsatzes in Abhängigkeit von einer angegebenen Menge zurück.
        /// </summary>
        /// <param name="Menge">Menge die den Index bestimmt.</param>
        /// <returns>
        /// Index des Rabattsatzes.
        /// </returns>
        private int MengenIndex(double Menge)
        {
            // Tiers are tested in order and the first upper bound that is not exceeded wins, so
            // the bounds must ascend. For example, with bounds 10, 50, 100, 0, 0: a quantity of 10
            // gives 1, 30 gives 2, and 150 gives -1. A lower bound after a higher one is never
            // reached.
            if (Menge <= this.Bis_Menge_1)
                return 1;
            if (Menge <= this.Bis_Menge_2)
                return 2;
            if (Menge <= this.Bis_Menge_3)
                return 3;
            if (Menge <= this.Bis_Menge_4)
                return 4;
            if (Menge <= this.Bis_Menge_5)
                return 5;
            // A quantity above every bound gives -1, which means no tier.
            return -1;
        }

        /// <summary>
        /// Gibt den Provisionssatz in Abhängigkeit von einer angegebenen Menge zurück.
        /// </summary>
        /// <param name="Menge">Menge, die den Provisionssatz bestimmt.</param>
        /// <returns>Prozentualer Provisionssatz.</returns>
        public double Provision(double Menge)
        {
            // The tier index maps to its rate. With the bounds 10/50/100 and rates 2/3/4, a
            // quantity of 30 yields 3.
            switch (this.MengenIndex(Menge))
            {
                case 1:
                    return this.Provision_1;
                case 2:
                    return this.Provision_2;
                case 3:
                    return this.Provision_3;
                case 4:
                    return this.Provision_4;
                case 5:
                    return this.Provision_5;
                // A quantity outside all tiers yields a rate of 0 and no error.
                default:
                    return 0;
            }
        }
	}
}
