/*
 * Takes a read-only snapshot of one row of the activity view query: each column is copied into a
 * readonly field in the constructor, so later changes to the row are not reflected here.
 */
namespace DAL.Aktivität
{
    using DAL.Common;

    using System.Data;

    /// <summary>
    /// Summary description for AktivitätItemView.
    /// </summary>
    public class AktivitätItemView : DALItemView
    {
        public readonly System.DateTime   Termin;
        public readonly string            Kontakt;
        public readonly int               Kontaktnummer;
        public readonly string            Beschreibung;
        public readonly string            Bemerkung;
        public readonly string            Erfasser;
        public readonly string            Verantwortlicher;
        public readonly string            Status;
        public readonly int TerminKalenderWoche;

        public AktivitätItemView(DataRow drAktivität )
            : base( drAktivität )
        {
            // Termin and Kontaktnummer are cast directly and throw InvalidCastException if the
            // column holds DBNull. The text columns go through ToString, which turns DBNull into
            // an empty string.
            Termin           = (System.DateTime)drAktivität["Termin"];
            Beschreibung     = drAktivität["Beschreibung"].ToString();
            Bemerkung        = drAktivität["Bemerkung"].ToString();
            Verantwortlicher = drAktivität["Verantwortlicher"].ToString();
            Erfasser         = drAktivität["Erfasser"].ToString();
            Status           = drAktivität["Status"].ToString();
            Kontakt          = drAktivität["Kontakt"].ToString();
            Kontaktnummer    = (int)drAktivität["Kontaktnummer"];

             // Same calendar-week rule as AktivitätItem.TerminKalenderWoche: a reported week 53
             // becomes 1 when the date seven days later falls in week 2, and a true week 53 stays
             // 53.
             System.Globalization.GregorianCalendar gc = new System.Globalization.GregorianCalendar();
                System.DateTime Datum = Termin;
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
                TerminKalenderWoche= Woche;
        }
    }
}
