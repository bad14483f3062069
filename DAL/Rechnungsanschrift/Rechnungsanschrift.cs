using System;
using System.Data;

using DAL.Kontakt.DBAL;

using DAL.Kontakt;

using DAL.Common;

using DAL.Common.DBAL;

namespace DAL.Rechnungsanschrift
{
	/// <summary>
	/// Zusammenfassung für RechnungsanschriftItemView.
	/// </summary>
	public class RechnungsanschriftItemView : DALItemView
	{

		/// <summary>Kontaktnumer</summary>
		public readonly int Kontaktnummer;
		/// <summary>Anschriftnummer</summary>
		public readonly int Anschriftnummer;

		/// <summary>Vorname</summary>
		public readonly string Vorname;

		/// <summary>Zuname</summary>
		public readonly string Zuname;

		/// <summary>Straße</summary>
		public readonly string Strasse;

		/// <summary>Land</summary>
		public readonly string Land;

		/// <summary>PLZ</summary>
		public readonly string PLZ;

		/// <summary>Ort</summary>
		public readonly string Ort;

		/// <summary>Anschrift im Kompaktformat</summary>
		public readonly string Adresse;

		/// <summary>KontaktID</summary>
		public readonly Guid KontaktID;

		/// <summary>AnschriftID</summary>
		public readonly Guid AnschriftID;

		/// <summary>
		/// To create a null-view
		/// </summary>
		private RechnungsanschriftItemView () : base(Guid.Empty)
		{
			// Every string is set to "" so that Adresse.Length and ToString work on the Leer
			// instance without null checks.
			this.Kontaktnummer	= 0;
			this.Zuname				="";
			this.Vorname			="";
			this.Strasse			="";
			this.Land				="";
			this.PLZ				="";
			this.Ort				="";
			this.Adresse		="";
			this.Anschriftnummer	= 0;
			this.KontaktID		= Guid.Empty;
			this.AnschriftID	= Guid.Empty;
		}

		/// <summary>
		/// Constructor generating a view based on a DataRow
		/// </summary>
		/// <param name="drRechnungsanschrift">The base data row</param>
		public RechnungsanschriftItemView (DataRow drRechnungsanschrift) : base (drRechnungsanschrift)
		{
			// The direct casts need every column to be non-null. A DBNull value in any of them
			// throws InvalidCastException.
			this.Kontaktnummer		= (int)drRechnungsanschrift["Kontaktnummer"];
			this.Anschriftnummer	= (int)drRechnungsanschrift["Anschriftnummer"];
			this.Zuname				= (string)drRechnungsanschrift["Zuname"];
			this.Vorname			= (string)drRechnungsanschrift["Vorname"];
			this.Strasse			= (string)drRechnungsanschrift["Strasse"];
			this.Land				= (string)drRechnungsanschrift["Land"];
			this.PLZ				= (string)drRechnungsanschrift["PLZ"];
			this.Ort				= (string)drRechnungsanschrift["Ort"];
			this.KontaktID			= (Guid)drRechnungsanschrift["KontaktID"];
			this.AnschriftID	= (Guid)drRechnungsanschrift["AnschriftID"];
			// Example: Land "D", PLZ "12345", Ort "Musterstadt", Strasse "Weg 1" gives "D 12345
			// Musterstadt, Weg 1". An empty Strasse leaves off the comma part.
			this.Adresse		= Land + " " + PLZ + " " + Ort;
			if (Strasse.Length > 0)
				this.Adresse += ", " + Strasse;
		}

		/// <summary>
		/// Constructor generating a view from a kunde
		/// </summary>
		/// <param name="KontaktItemView">The base kunde</param>
		public RechnungsanschriftItemView (KontaktItemView KontaktItemView) : base (Guid.Empty)
		{
			// Contact and address both come from the same contact, so it serves as its own billing
			// address. The view ID stays Guid.Empty because no stored row exists.
			this.Kontaktnummer		= KontaktItemView.Nummer;
			this.Anschriftnummer	= KontaktItemView.Nummer;
			this.Zuname				= KontaktItemView.Zuname;
			this.Vorname			= KontaktItemView.Vorname;
			this.Strasse			= KontaktItemView.Strasse;
			this.Land				= KontaktItemView.Land;
			this.PLZ				= KontaktItemView.PLZ;
			this.Ort				= KontaktItemView.Ort;
			this.KontaktID		= KontaktItemView.ID;
			this.AnschriftID	= KontaktItemView.ID;
			this.Adresse		= Land + " " + PLZ + " " + Ort;
			if (Strasse.Length > 0)
				this.Adresse += ", " + Strasse;
		}

		/// <summary>
		/// Kunde and Anschrift of the item must be set, or this throws.
		/// </summary>
		public RechnungsanschriftItemView (RechnungsanschriftItem RechnungsanschriftItem) : base (RechnungsanschriftItem.ID)
		{
			this.Kontaktnummer		= RechnungsanschriftItem.Kunde.Nummer;
			this.Anschriftnummer	= RechnungsanschriftItem.Anschrift.Nummer;
			this.Zuname				= RechnungsanschriftItem.Zuname;
			this.Vorname			= RechnungsanschriftItem.Vorname;
			this.Strasse			= RechnungsanschriftItem.Strasse;
			this.Land				= RechnungsanschriftItem.Land;
			this.PLZ				= RechnungsanschriftItem.PLZ;
			this.Ort				= RechnungsanschriftItem.Ort;
			this.KontaktID		= RechnungsanschriftItem.Kunde.ID;
			this.AnschriftID	= RechnungsanschriftItem.Anschrift.ID;
			this.Adresse		= Land + " " + PLZ + " " + Ort;
			if (Strasse.Length > 0)
				this.Adresse += ", " + Strasse;
		}

		/// <summary>
		/// default ToString() behaviour (do not use for control properties!)
		/// </summary>
		public override string ToString()
		{
			// All public constructors build Adresse with at least two spaces, so the short form is
			// reached only by Leer, which prints " ".
			if (Adresse.Length > 0)
				return Zuname + " " + Vorname + ", " + Adresse;
			else
				return Zuname + " " + Vorname;
		}

		/// <summary>
		/// A null-view to indicate, that no anschrift is selected
		/// </summary>
		public static readonly RechnungsanschriftItemView Leer = new RechnungsanschriftItemView ();
	}

	/// <summary>
	/// A collection of RechnungsanschriftItemView
	/// </summary>
	public class RechnungsanschriftViewList : DALItemViewList
	{
		/// <summary>
		/// Constructor for a full list
		/// </summary>
		/// <param name="da">A data adapter to generate the data table from</param>
		public RechnungsanschriftViewList (DAL.Rechnungsanschrift.DBAL.RechnungsanschriftViewDataAdapter da, KontaktItemView Kunde) : base (new DALItemViewReader (da), typeof(RechnungsanschriftItemView))
		{
			// The DataView row filter limits the list to this customer's billing addresses. The
			// number is an int, so no quoting is needed.
			DALItemViewReader.RowFilter = "Kontaktnummer = " + Kunde.Nummer.ToString();
		}

		public override int IndexOf (object Column, object Value, bool MatchExact)
		{
			// Column is a sort-column key translated to its column name. An unknown key makes
			// SortedList return null, and null is what the base receives.
			return base.IndexOf (DAL.Rechnungsanschrift.DBAL.RechnungsanschriftViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact);
		}
	}

	/// <summary>
	/// DALItem for RechnungsanschriftItem
	/// </summary>
	public class Rechnungsanschrift : DALItem
	{
		/// <summary>
		/// Constructor for this class
		/// </summary>
		/// <param name="DbConnection">The connection to use</param>
		public Rechnungsanschrift (IDbConnection DbConnection, Tabellennamen Tabellennamen) : base(new DAL.Rechnungsanschrift.DBAL.RechnungsanschriftDataAdapter (DbConnection, Tabellennamen))
		{
		}

		/// <summary>
		/// paradigm: Create a new dataset (or clear the contents of an existing one),
		/// generate a table schema,
		/// create a row of that schema, and
		/// attach to the ItemView to that schema / single row.
		/// </summary>
		public void New (KontaktItemView Kunde, string UIDNr)
		{
			// Clear comes before FillSchema so that the schema is built on an empty dataset.
			// NewRow returns a detached row that is not yet in the table.
			Clear();
			FillSchema();
			Attach (new RechnungsanschriftItem (DefaultTable.NewRow(), Kunde, UIDNr));
		}

		public void Refresh (Guid ID)
		{
			Clear();
			DBAL.RechnungsanschriftDataAdapter da = (DBAL.RechnungsanschriftDataAdapter)this.da;
			da.SetupFetch (ID);
			// When Fill fails, the object stays cleared with nothing attached. When it succeeds,
			// the Kunde and Anschrift tables must hold at least one row, or Rows[0] throws.
			if (!Fill ())
				return;
			KontaktItemView Kunde		= new KontaktItemView (ds.Tables["Kunde"].Rows[0]);
			KontaktItemView Anschrift	= new KontaktItemView (ds.Tables["Anschrift"].Rows[0]);
			Attach (new RechnungsanschriftItem (DefaultTable.Rows[0],
				Kunde, Anschrift));
		}
		/// <summary>
		/// Fetch RechnungsanschriftItem from database (paradigm: drop whole structure,
		/// fetch new data from the database, generate all fields and attach to DALItem.)
		/// </summary>
		/// <param name="RechnungsanschriftItemView">The view of the item to fetch</param>
		public void Refresh (RechnungsanschriftItemView RechnungsanschriftItemView)
		{
			Refresh (RechnungsanschriftItemView.ID);
		}

		/// <summary>
		/// Fetch RechnungsanschriftItem from database (paradigm: drop whole structure,
		/// fetch new data from the database, generate all fields and attach to DALItem.)
		/// </summary>
		/// <param name="FetchDirection">The direction to fetch</param>
		public void Refresh (FetchDirection FetchDirection)
		{
			// The customer number is read before Clear drops _DALItem. With nothing loaded,
			// navigation starts from 0.
			int Kontaktnummer = 0;
			if (_DALItem != null)
				Kontaktnummer = ((RechnungsanschriftItem)_DALItem).Kunde.Nummer;
			Clear();
			DBAL.RechnungsanschriftDataAdapter da = (DBAL.RechnungsanschriftDataAdapter)this.da;
			da.SetupFetch (Kontaktnummer, FetchDirection);
			if (!Fill ())
				return;
			KontaktItemView Kunde		= new KontaktItemView (ds.Tables["Kunde"].Rows[0]);
			KontaktItemView Anschrift	= new KontaktItemView (ds.Tables["Anschrift"].Rows[0]);
			Attach (new RechnungsanschriftItem (DefaultTable.Rows[0],
				Kunde, Anschrift));
		}
				
		/// <summary>
		/// Implicit cast operator. Returns the DALItemRow contained in this as the desired type
		/// </summary>
		/// <param name="obj">The object to get the _DALItem from</param>
		/// <returns>The data source as a concrete type</returns>
		public static implicit operator RechnungsanschriftItem (Rechnungsanschrift obj)
		{
			if (obj == null)
				return null;
			else
				return (RechnungsanschriftItem)obj._DALItem;
		}
	}
}
