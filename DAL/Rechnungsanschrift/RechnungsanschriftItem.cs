namespace DAL.Rechnungsanschrift
{
	using System.Data;
	using System.Diagnostics;
    using DAL.Common;
    using DAL.Kontakt;

	/// <summary>
	/// Rechnungsanschriften für die Kundenzugeordneten Rechnungsanschriften.
	/// </summary>
	public class RechnungsanschriftItem : DALItemRow
	{	
		/// <summary>Der Konstruktor ist für die in Rechnungsanschrift in KundenID und AnschriftID erklärt worden.</summary>
		/// <param name="drRechnungsanschrift">Der unmittelbare Rohdatensatz.</param>
		/// <param name="Kunde">Der Bestimmende Kunde für die RechnungsanschriftsID.</param>
		/// <param name="Anschrift">Der Bestimmende Kunde für die AnschriftsID.</param>
		public RechnungsanschriftItem(DataRow drRechnungsanschrift, KontaktItemView Kunde, KontaktItemView Anschrift) : base(drRechnungsanschrift)
		{
			// These checks require a row that was already loaded (Unchanged or Modified).
			// Debug.Assert runs only in debug builds.
			System.Diagnostics.Debug.Assert(!(drRechnungsanschrift.RowState == DataRowState.Detached));
			System.Diagnostics.Debug.Assert(!(drRechnungsanschrift.RowState == DataRowState.Added));
			System.Diagnostics.Debug.Assert(!(drRechnungsanschrift.RowState == DataRowState.Deleted));
            this.Kunde = Kunde;
            this.Anschrift = Anschrift;
            // Called last, so the assignment of Kunde and Anschrift counts as part of the loaded
            // state and not as a pending change.
            this.AcceptChanges();
        }

        /// <summary>Der Konstruktor ist für die in einen Kunden herausgelesene RechnungsanschriftsID.</summary>
        /// <param name="drRechnungsanschrift">Der unmittelbare Rohdatensatz.</param>
        /// <param name="Kunde">Der bestimmende Kunde für die RechnungsanschriftsID.</param>
        /// <param name="UIDNr">Die UID-Nummer der Rechnungsanschrift.</param>
        public RechnungsanschriftItem(DataRow drRechnungsanschrift, KontaktItemView Kunde, string UIDNr) : base(drRechnungsanschrift)
        {
            // This overload needs a new, detached row, which it fills from the customer itself.
            System.Diagnostics.Debug.Assert(drRechnungsanschrift.RowState == DataRowState.Detached);
            this.Kunde = Kunde;
			// Without a separate billing contact, the customer is its own address.
			this.Anschrift = Kunde;

			// The address fields are copied, so later changes to Kunde do not affect this row.
			this.Anrede = Kunde.Anrede;
			this.Zuname = Kunde.Zuname;
			this.Vorname = Kunde.Vorname;
			this.Name2 = Kunde.Name2;
			this.Name3 = Kunde.Name3;
			this.Strasse = Kunde.Strasse;
			this.Land = Kunde.Land;
			this.PLZ = Kunde.PLZ;
			this.Ort = Kunde.Ort;
			this.UID_Nr = UIDNr;

            // Accepts the copied values as the starting state, so the prefilled address does not
            // count as a user change.
            this.AcceptChanges();
        }

		/// <summary>Der Kunde bei dem die RechnungsanschriftsID in "KundenID" hinterlegt wurde.</summary>
		public KontaktItemView Kunde
		{
			get { return (KontaktItemView) this["KundenID"]; }
			set { this["KundenID"] = value; }
		}

		/// <summary>Der, im Kunden in der "RechnungsanschriftsID" hinterlegte Kunde.</summary>
		public KontaktItemView Anschrift
		{
			get { return (KontaktItemView) this["AnschriftID"]; }
			set { this["AnschriftID"] = value; }
		}

		/// <summary>Der in der Anschrift hinterlegte Anredestring.</summary>
		public string Anrede
		{
			get { return this["Anrede"].ToString(); }
			set { this["Anrede"] = value; }
		}

		/// <summary>Der in der Anschrift hinterlegte Nachname.</summary>
		public string Zuname
		{
			get { return this["Zuname"].ToString(); }
			set { this["Zuname"] = value; }
		}

		/// <summary>Der in der Anschrift hinterlegte Vorname.</summary>
		public string Vorname
		{
			get { return this["Vorname"].ToString(); }
			set { this["Vorname"] = value; }
		}
		
		/// <summary>Der in der Anschrift hinterlegte Naenszusatz 1.</summary>
		public string Name2
		{
			get { return this["Name2"].ToString(); }
			set { this["Name2"] = value; }
		}

		/// <summary>Der in der Anschrift hinterlegte Naenszusatz 2.</summary>
		public string Name3
		{
			get { return this["Name3"].ToString(); }
			set { this["Name3"] = value; }
		}

		/// <summary>Die in der Anschrift hinterlegte Strasse.</summary>
		public string Strasse
		{
			get { return this["Strasse"].ToString(); }
			set { this["Strasse"] = value; }
		}

		/// <summary>Die in der Anschrift hinterlegte Postleitzahl.</summary>
		public string PLZ
		{
			get { return this["PLZ"].ToString(); }
			set { this["PLZ"] = value; }
		}

		/// <summary>Der, in der Anschrift hinterlegte Ort.</summary>
		public string Ort
		{
			get { return this["Ort"].ToString(); }
			set { this["Ort"] = value; }
		}

		/// <summary>Das in der Anschrift hinterlegte Länderkuerzel.</summary>
		public string Land
		{
			get { return this["Land"].ToString(); }
			set { this["Land"] = value; }
		}

		/// <summary>Die in der Anschrift hinterlegte UID-Nummer.</summary>
		public string UID_Nr
		{
			// The column is named "UID_NR"; the property name differs in case.
			get { return this["UID_NR"].ToString(); }
			set { this["UID_NR"] = value; }
		}
    }
}
