/*
 * Wraps one activity row for editing. Scalar fields are read and written straight through the base
 * indexer by column name, while the Status, Kontakt, Erfasser and Verantwortlicher columns hold
 * view objects rather than keys. One constructor adopts a row already tracked by its table and
 * resolves the stored status Guid through Konstanten. The other prepares a detached new row with
 * today's dates and empty texts. Both call AcceptChanges after every property is set, and the
 * calendar-week property converts between Termin and an ISO-style week number.
 */
namespace DAL.Aktivität
{
    using DAL.Common;
    using DAL.Aktivität.DBAL;
    using DAL.Kontakt;
    using DAL.Konstante;

    using DAL.Stammdaten;

    using System.Data;

    /// <summary>
    /// AktivitätItem
    /// </summary>
    public class AktivitätItem : DALItemRow
    {
        /// <summary>
        /// Takes a row that is already in its table, asserted not detached, added or deleted. The
        /// Status column still holds the Guid here, so it is read and looked up in
        /// Konstanten.AktivitätStatus before the Status property overwrites that column with the
        /// resulting view; swapping these two steps would make the cast to Guid fail.
        /// </summary>
        public AktivitätItem( DataRow drAktivität
        , KontaktItemView Kontakt
        , KontaktItemView Erfasser
        , KontaktItemView Verantwortlicher
        , Konstanten Konstanten
        )
            : base ( drAktivität )
        {
            System.Diagnostics.Debug.Assert( drAktivität.RowState != DataRowState.Detached );
            System.Diagnostics.Debug.Assert( drAktivität.RowState != DataRowState.Added );
            System.Diagnostics.Debug.Assert( drAktivität.RowState != DataRowState.Deleted );

            this.Kontakt = Kontakt;
            this.Verantwortlicher = Verantwortlicher;
            this.Erfasser = Erfasser;
            Status = Konstanten.AktivitätStatus[(System.Guid)base["Status"]];
            AcceptChanges();
        }



        /// <summary>
        /// For a new row that is not yet in a table, asserted detached. Termin and ErfassungsDatum
        /// default to today's date with no time part, and both text fields default to empty
        /// strings, before the caller's views are stored.
        /// </summary>
        public AktivitätItem( DataRow drAktivität
        , KontaktItemView Kontakt
        , KontaktItemView Erfasser
        , KontaktItemView Verantwortlicher
        , KonstanteItemView Status
        )
            : base ( drAktivität )
        {
            System.Diagnostics.Debug.Assert( drAktivität.RowState == DataRowState.Detached );

            Termin = System.DateTime.Today;
            ErfassungsDatum = System.DateTime.Today;
            Bemerkung = "";
            Beschreibung = "";
        
            this.Kontakt = Kontakt;
            this.Verantwortlicher = Verantwortlicher;
            this.Erfasser = Erfasser;
            this.Status = Status;
            AcceptChanges();
        }
          
      


        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Beschreibung
        {
            get { return base["Beschreibung"].ToString(); }
            set {  base["Beschreibung"] = value; }
        }  

        public string Bemerkung
        {
            get { return base["Bemerkung"].ToString(); }
            set {  base["Bemerkung"] = value; }
        }  

        public System.DateTime ErfassungsDatum
        {
            get { return (System.DateTime)base["ErfassungsDatum"];  }
            set { base["ErfassungsDatum"] = value; }
        }

        public System.DateTime Termin
        {
            get { return (System.DateTime)base["Termin"]; }
            set { base["Termin"] = value; }
        }

        public int TerminKalenderWoche
        {
            get
            {
                System.Globalization.GregorianCalendar gc = new System.Globalization.GregorianCalendar();
                System.DateTime Datum = Termin;
                // GetWeekOfYear with FirstFourDayWeek and Monday can report 53 for late-December
                // days that belong to week 1 of the next year. Checking the date seven days later
                // decides the case: if it is week 2, the date is in week 1; if it is week 1, the
                // year really has a week 53 and 53 is kept.
                int Woche = gc.GetWeekOfYear(Datum,System.Globalization.CalendarWeekRule. FirstFourDayWeek,System.DayOfWeek.Monday);
                if(Woche > 52)
                {
                    Datum = Datum.AddDays(7);
                    int Woche1 = gc.GetWeekOfYear(Datum,System.Globalization.CalendarWeekRule. FirstFourDayWeek,System.DayOfWeek.Monday);
                    if(Woche1 == 2)
                    {
                        Woche = 1;
                    }

                }
                return Woche;
                              
            }
            set
            {
                // Always works in the current year, not in Termin's year. January 1 is in week 1
                // only if it falls Monday to Thursday; otherwise it belongs to the previous year's
                // last week, so one more week is added. Example: January 1 on a Saturday with
                // value 1 gives the Saturday a week later, which the switch moves back five days
                // to the Monday of week 1.
                System.DateTime StartofFirstWeek = new System.DateTime(System.DateTime.Today.Year,1,1);
                System.Globalization.GregorianCalendar gc = new System.Globalization.GregorianCalendar();
               
                System.DateTime StartOfWeek; 
                if(gc.GetWeekOfYear(StartofFirstWeek,System.Globalization.CalendarWeekRule.FirstFourDayWeek,System.DayOfWeek.Monday) == 1)
                     StartOfWeek = gc.AddWeeks(StartofFirstWeek,value-1);
                else
                    StartOfWeek = gc.AddWeeks(StartofFirstWeek,value);

                // Steps back to the Monday of the computed week, so Termin is always set to a
                // Monday at midnight.
                switch(gc.GetDayOfWeek(StartOfWeek))
                {

                    case System.DayOfWeek.Monday       :StartOfWeek = gc.AddDays(StartOfWeek,0); break;
                    case System.DayOfWeek.Tuesday     :StartOfWeek = gc.AddDays(StartOfWeek,-1); break;
                    case System.DayOfWeek.Wednesday    :StartOfWeek = gc.AddDays(StartOfWeek,-2); break;
                    case System.DayOfWeek.Thursday     :StartOfWeek = gc.AddDays(StartOfWeek,-3); break;
                    case System.DayOfWeek.Friday       :StartOfWeek = gc.AddDays(StartOfWeek,-4); break;
                    case System.DayOfWeek.Saturday     :StartOfWeek = gc.AddDays(StartOfWeek,-5); break;
                    case System.DayOfWeek.Sunday       :StartOfWeek = gc.AddDays(StartOfWeek,-6); break;

                }
                this.Termin = StartOfWeek;
            }
        }

        /// <summary>
        /// Status
        /// </summary>
        public KonstanteItemView Status
        {
            get { return (KonstanteItemView)base["Status"]; }
            set { base["Status"] = value; }
        }  

        public KontaktItemView Erfasser
        {
            get { return (KontaktItemView)base["Erfasser"]; }
            set { base["Erfasser"] = value; }
        }  
        public KontaktItemView Verantwortlicher
        {
            get { return (KontaktItemView)base["Verantwortlicher"]; }
            set { base["Verantwortlicher"] = value; }
        }  

        public KontaktItemView Kontakt
        {
            get { return (KontaktItemView)base["Kontakt"]; }
            set { base["Kontakt"] = value; }
        }    
    }
}
