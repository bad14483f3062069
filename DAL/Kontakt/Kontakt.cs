/*
 * Kontakt holds one contact record in a DataSet filled by KontakteDataAdapter. Around the main
 * KontaktItem it keeps the customer, supplier and employee supplementary items, the contact person
 * list and the activities. Refresh clears everything, sets up the adapter fetch, fills, and wraps
 * the fetched rows. Where a supplementary table lacks exactly one row, a blank item is built from
 * a new row instead. New and Copy take the next free number from GetNextKontaktNummerCommand.
 * Update writes the main row, then the contact persons, then each supplementary table through its
 * own adapter, and ItemState combines the state of all these parts.
 */
using System;
using System.Data;
using DAL.Stammdaten;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Aktivität;
using DAL.Aktivität.DBAL;
using DAL.Benutzer;
using DAL.Kontakt.DBAL;
using DAL.Konstante;
using System.Xml;

namespace DAL.Kontakt
{
	/// <summary>
	/// Wraps one contact and its dependent data; the current contact row lives in the inherited
	/// _DALItem and the tables in the inherited DataSet ds.
	/// </summary>
	public class Kontakt : DALItem
	{
		/// <summary>
		/// Null after Clear and set by New or Refresh; Update and ItemState use it without a null
		/// check once a record is loaded, so one of those must run first.
		/// </summary>
		public KontaktViewList AnsprechKontakte;
		private FirmenStammdaten FirmenStammdaten;

		public KundenzusatzdatenItem Kundenzusatzdaten = null;
		public MitarbeiterzusatzdatenItem Mitarbeiterzusatzdaten = null;
		public LieferantenzusatzdatenItem Lieferantenzusatzdaten = null;

		public Aktivität.AktivitätList Aktivitäten = null;

		/// <summary>
		/// The server connection and table names of the company master data used here are also used
		/// for every other adapter and command this class creates.
		/// </summary>
		public Kontakt(FirmenStammdaten FirmenStammdaten) : base(new KontakteDataAdapter(FirmenStammdaten.Database.ServerConnection, FirmenStammdaten.Tabellennamen))
		{
			this.FirmenStammdaten = FirmenStammdaten;
		}

		/// <summary>
		/// GetNextKontaktNummer yields -1 when the query returns null and 1 when it throws, and
		/// that value is used as the copy's number.
		/// </summary>
		public override void Copy()
		{
			GetNextKontaktNummerCommand cmdGetNextNummer = new GetNextKontaktNummerCommand(this.FirmenStammdaten.Database.ServerConnection, this.FirmenStammdaten.Tabellennamen);
			this.Copy(cmdGetNextNummer.GetNextKontaktNummer());
		}

		/// <summary>
		/// After base.Copy the current item gets the new number, and the supplementary items and
		/// activities are replaced with blank ones, so the source contact's supplementary data and
		/// activities are not carried into the copy.
		/// </summary>
		public void Copy(int Kontaktnummer)
		{
			base.Copy();
			((KontaktItem)this._DALItem).Kontaktnummer = Kontaktnummer;

			DataTable dtKd = ds.Tables["Kundendaten"];
			DataTable dtMa = ds.Tables["Mitarbeiterdaten"];
			DataTable dtLf = ds.Tables["Lieferantendaten"];

			// The cast (KontaktItem)this goes through the implicit operator below and hands over
			// the current _DALItem as owner.
			this.Mitarbeiterzusatzdaten = new MitarbeiterzusatzdatenItem(dtMa.NewRow(), (KontaktItem)this, "");
			this.Kundenzusatzdaten = new KundenzusatzdatenItem(dtKd.NewRow(), (KontaktItem)this, this.FirmenStammdaten.Standardwerte, this.FirmenStammdaten.Konfigurationen);
			this.Lieferantenzusatzdaten = new LieferantenzusatzdatenItem(dtLf.NewRow(), (KontaktItem)this, this.FirmenStammdaten.Standardwerte);
			this.Aktivitäten = new AktivitätList();

			// Wires the item's Changed event to the state-change event, then raises it once so
			// listeners see the copy's state immediately.
			this._DALItem.Changed += new EventHandler(base.RaiseEventStateChanged);
			this.RaiseEventStateChanged();
		}


		///<summary>
		/// Erzeugt eine neue leere Stammdatei für Kontakte usw.
		///</summary>
		public void New()
		{
			GetNextKontaktNummerCommand cmdGetNextNummer = new GetNextKontaktNummerCommand(this.FirmenStammdaten.Database.ServerConnection, this.FirmenStammdaten.Tabellennamen);
			this.New(cmdGetNextNummer.GetNextKontaktNummer());
		}

		///<summary>
		/// Erzeugt eine neue leere Stammdatei für Kontakte usw. Die Kontaktnummer kan vorgegeben werden.
		///</summary>
		public void New(int Kontaktnummer)
		{
			// Clear followed by FillSchema leaves the tables structured but without rows; the
			// contact person list therefore wraps an empty table.
			Clear();
			FillSchema();

			AnsprechKontakte = new KontaktViewList(ds.Tables["Ansprechpartner"]);

			// DS enthält die unter _DALItem deklarierten Tabellen, aber nicht deren Zeilen.
			KontaktItem Item = new KontaktItem(this.DefaultTable.NewRow(), Kontaktnummer);
			// Attach makes the new row the current item, which the casts of this to KontaktItem
			// below rely on.
			this.Attach(Item);

			DataTable dtKd = ds.Tables["Kundendaten"];
			DataTable dtMa = ds.Tables["Mitarbeiterdaten"];
			DataTable dtLf = ds.Tables["Lieferantendaten"];

			this.Mitarbeiterzusatzdaten = new MitarbeiterzusatzdatenItem(dtMa.NewRow(), (KontaktItem)this, "");
			this.Kundenzusatzdaten = new KundenzusatzdatenItem(dtKd.NewRow(), (KontaktItem)this, this.FirmenStammdaten.Standardwerte, this.FirmenStammdaten.Konfigurationen);
			this.Lieferantenzusatzdaten = new LieferantenzusatzdatenItem(dtLf.NewRow(), (KontaktItem)this, this.FirmenStammdaten.Standardwerte);
			this.Aktivitäten = new AktivitätList();
		}


		/// <summary>
		/// Does nothing when no record is loaded. Otherwise it deletes only logically: it sets
		/// Gelöscht and saves through base.Update, so the supplementary tables and contact persons
		/// are not written here.
		/// </summary>
		public override void Delete()
		{
			if (this.Empty) return;

			KontakteDataAdapter da = (KontakteDataAdapter)this.da;
			KontaktItem item = (KontaktItem)this._DALItem;

			// Datensatz als gelöscht markieren
			((KontaktItem)this._DALItem).Gelöscht = true;

			base.Update();
		}

		public override void Clear()
		{
			base.Clear();
			AnsprechKontakte = null;
			Kundenzusatzdaten = null;
			Mitarbeiterzusatzdaten = null;
			Lieferantenzusatzdaten = null;
		}
		

		/// <summary>
		/// When nothing is loaded the start number is 0; otherwise the current contact number is
		/// the point the direction is applied from.
		/// </summary>
		public void Refresh(FetchDirection Direction)
		{
			KontaktItem kontaktItem = (KontaktItem)this._DALItem;
			int nummer = this.Empty ? 0 : kontaktItem.Kontaktnummer;
			this.Refresh(nummer, Direction, Guid.Empty);
		}

		public void Refresh(Guid KontaktID)
		{
			// Number -1 with FetchDirection.Exact makes the fetch go by the ID passed along.
			this.Refresh(-1, FetchDirection.Exact, KontaktID);
		}
		
		public void Refresh(int Nummer, FetchDirection Direction)
		{
			Refresh(Nummer, Direction, Guid.Empty);
		}
		
		public void Refresh(int Nummer, FetchDirection Direction, Guid KontaktID)
		{
			// Clearing first means a failed Fill returns with no record loaded and all
			// supplementary items null.
			Clear();

			KontakteDataAdapter da = (KontakteDataAdapter)this.da;
			da.SetupFetch(Nummer, Direction, this.FirmenStammdaten.Benutzerfilter.ID, KontaktID);

			if (!Fill()) return;

			DataTable dtKontakte = ds.Tables["Kontakte"];
			
			DataTable dtAnsprechpartner = ds.Tables["Ansprechpartner"];
			AnsprechKontakte = new KontaktViewList(dtAnsprechpartner);
			AnsprechKontakte.Changed += new EventHandler(base.RaiseEventStateChanged);

			// The first row of the default table is taken as the contact; Fill returning true is
			// relied on to mean at least one row.
			KontaktItem kontaktItem = new KontaktItem(this.DefaultTable.Rows[0]);
			this.Attach(kontaktItem);

			DataTable dtKundendaten = ds.Tables["Kundendaten"];
			DataTable dtMa = ds.Tables["Mitarbeiterdaten"];
			DataTable dtLieferantendaten = ds.Tables["Lieferantendaten"];

			this.Kundenzusatzdaten = null;
			this.Lieferantenzusatzdaten = null;
			this.Mitarbeiterzusatzdaten = null;

			// Exactly one row wraps the stored data. Zero rows (or more than one) gives a blank
			// item on a new, unattached row.
			if (dtMa.Rows.Count == 1)
				this.Mitarbeiterzusatzdaten = new MitarbeiterzusatzdatenItem(dtMa.Rows[0], kontaktItem);
			else
				this.Mitarbeiterzusatzdaten = new MitarbeiterzusatzdatenItem(dtMa.NewRow(), (KontaktItem)this, "");

			if (dtKundendaten.Rows.Count == 1)
			{
				// The customer branch reads row 0 of Vertreter1 and Vertreter2, so each of these
				// tables must hold a row whenever customer data exists.
				DataTable dtv1 = ds.Tables["Vertreter1"];
				DataTable dtv2 = ds.Tables["Vertreter2"];
				KontaktItemView Vertreter = new KontaktItemView(dtv1.Rows[0]);
				KontaktItemView Vertreter2 = new KontaktItemView(dtv2.Rows[0]);
				this.Kundenzusatzdaten = new KundenzusatzdatenItem(dtKundendaten.Rows[0], kontaktItem, Vertreter, Vertreter2, this.FirmenStammdaten.Konstanten);
			}
			else
				Kundenzusatzdaten = new KundenzusatzdatenItem(dtKundendaten.NewRow(), (KontaktItem)this, this.FirmenStammdaten.Standardwerte, this.FirmenStammdaten.Konfigurationen);

			if (dtLieferantendaten.Rows.Count == 1)
			{
				this.Lieferantenzusatzdaten = new LieferantenzusatzdatenItem(dtLieferantendaten.Rows[0], kontaktItem, this.FirmenStammdaten.Konstanten);
			}
			else
				Lieferantenzusatzdaten = new LieferantenzusatzdatenItem(dtLieferantendaten.NewRow(), (KontaktItem)this, this.FirmenStammdaten.Standardwerte);


			this.Aktivitäten = new AktivitätList();

			DataTable dtAkt = ds.Tables["Aktivität"];
			DataTable dtErf = ds.Tables["Erfasser"];
			DataTable dtVan = ds.Tables["Verantwortlicher"];
	
			KontaktItemView contact = new KontaktItemView(kontaktItem);
			// Erfasser and Verantwortlicher are read at the same index as Aktivität, so both must
			// have at least as many rows as activities, in the same order.
			for (int c = 0; c < dtAkt.Rows.Count; c++)
			{	
				KontaktItemView erfasser = new KontaktItemView(dtErf.Rows[c]);
				KontaktItemView verantwortlicher = new KontaktItemView(dtVan.Rows[c]);
				DAL.Aktivität.AktivitätItem Aktiv = new AktivitätItem(dtAkt.Rows[c], contact, erfasser, verantwortlicher, this.FirmenStammdaten.Konstanten);

				// Links each activity to the contact item as its parent state item.
				Aktiv.ParentDALStateItem = kontaktItem;
				
				this.Aktivitäten.Add(Aktiv);
			}
		}

		/// <summary>
		/// Order matters: the main row is saved before the contact person list is sent by the
		/// contact's ID, and the supplementary tables are saved last.
		/// </summary>
		public override void Update()
		{
			if (Empty) return;

			base.Update();

			// Ansprechpartner in XML convertieren
			XmlDocument xmldoc = new XmlDocument();
			// With two contact persons the string sent is <Root><Ap ID="…"/><Ap ID="…"/></Root>,
			// one Ap element per entry carrying its ID.
			xmldoc.LoadXml("<Root/>");
			
			KontaktItemView Ansprechpartner;
			foreach (object elem in AnsprechKontakte)
			{
				Ansprechpartner = (KontaktItemView)elem;
				XmlElement xmlelem = xmldoc.CreateElement("Ap");
				xmlelem.SetAttribute("ID", Ansprechpartner.ID.ToString());
				xmldoc.DocumentElement.AppendChild(xmlelem);
			}

			KontakteDataAdapter da = (KontakteDataAdapter)this.da;
			da.UpdateAnsprechpartnerWerbecodes(((KontaktItem)_DALItem).ID, xmldoc.InnerXml);
			
			// Danach noch die gelöschten Ansprechpartner in AnsprechKontakte als gelöscht markieren.
			this.AnsprechKontakte.AcceptChanges();

			// Runs before each matching adapter update, because items built from NewRow hold rows
			// that are not yet in their table.
			this.Kundenzusatzdaten.AddToTableIfModifiedAndDetached(this.ds.Tables["Kundendaten"]);
			Update(new KundendatenDataAdapter(this.FirmenStammdaten.Database.ServerConnection, this.FirmenStammdaten.Tabellennamen));

			this.Lieferantenzusatzdaten.AddToTableIfModifiedAndDetached(this.ds.Tables["Lieferantendaten"]);
			Update(new LieferantendatenDataAdapter(this.FirmenStammdaten.Database.ServerConnection, this.FirmenStammdaten.Tabellennamen));

			this.Mitarbeiterzusatzdaten.AddToTableIfModifiedAndDetached(this.ds.Tables["Mitarbeiterdaten"]);
			Update(new MitarbeiterdatenDataAdapter(this.FirmenStammdaten.Database.ServerConnection, this.FirmenStammdaten.Tabellennamen));


			RaiseEventStateChanged();

		}

		/// <summary>
		/// Activities are not saved by Update and must be written through this separate call.
		/// </summary>
		public void UpdateAktivitäten()
		{
			Update(new AktivitätenDataAdapter(this.FirmenStammdaten.Database.ServerConnection, this.FirmenStammdaten.Tabellennamen));
		}

		/// <summary>
		/// Each read creates a fresh item from a new, unattached Aktivität row. The current user is
		/// both recorder and responsible person, and the status is the default activity status.
		/// </summary>
		public AktivitätItem NewAktivität
		{
			get
			{
				return new AktivitätItem(ds.Tables["Aktivität"].NewRow(), new KontaktItemView((KontaktItem)this), FirmenStammdaten.Benutzer, FirmenStammdaten.Benutzer, FirmenStammdaten.Standardwerte[DAL.Konstante.KonstanteKennung.AktivitätStatus]);
			}
		}

		/// <summary>
		/// Has the EventHandler signature, so it can be subscribed to activity events to pass on a
		/// state change.
		/// </summary>
		public void AktivitätChanged(object sender, EventArgs e)
		{
			this.RaiseEventStateChanged();
		}

		public static implicit operator KontaktItem(Kontakt obj)
		{
			// A null Kontakt converts to null; otherwise the result is whatever item is currently
			// attached.
			return (((object)obj) == null) ? null : (KontaktItem)obj._DALItem;
		}

		/// <summary>
		/// Checked in order: an empty record is Unchanged, and any non-Unchanged base state is
		/// returned as is. A change in a supplementary item or the contact person list is reported
		/// only as Modified.
		/// </summary>
		public override DALItemState ItemState
		{
			get
			{
				// Wenn das DataSet leer ist
				if (this.Empty) return DALItemState.Unchanged;
				
				if (base.ItemState != DALItemState.Unchanged) return base.ItemState;

				// Wenn die Zusatzdaten geändert wurden
				if (Kundenzusatzdaten != null && Kundenzusatzdaten.ItemState != DALItemState.Unchanged) return DALItemState.Modified;
				if (Lieferantenzusatzdaten != null && Lieferantenzusatzdaten.ItemState != DALItemState.Unchanged) return DALItemState.Modified;
				if (Mitarbeiterzusatzdaten != null && Mitarbeiterzusatzdaten.ItemState != DALItemState.Unchanged) return DALItemState.Modified;

				// Wenn die Tab AnsprechKontakte hinzugefügt wurden
				if (AnsprechKontakte.ItemState != DALItemState.Unchanged) return DALItemState.Modified;

				// Falls alles anscheinend ok ist. :-)
				return DALItemState.Unchanged;
			}
		}
	}
}
