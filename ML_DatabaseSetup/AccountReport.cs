/*
 * Prints a one-page sheet of access data: company, database server, database name, user and
 * password, the setup administrator password, and the login for IXROREL-Soft. The constructor
 * stores the values and sets heading, company and an empty watermark on the base report, which is
 * built with the WordPad printer setting. Print, overriding the base report's method, lays the
 * text out with the inherited DrawTextLine and DrawHorizontalLine helpers.
 */
using System;
using DAL.Common.Reports;
using System.Drawing.Printing;
using DAL.Common;

namespace ML_DatabaseSetup
{
    public class AccountReport : MLReport
    {
        /// <summary>
        /// These values are set only by the constructor and read only by Print; the company name
        /// goes to a static member instead.
        /// </summary>
        private string Datenbankserver;
        private string Benutzername;
        private string Passwort;
        private string Datenbank;
        private string AdminPasswort;
        private string GalleLinBenutzername;
        private string GalleLinPasswort;


        public AccountReport(string Datenbankserver, string Benutzername, string Passwort, string Datenbank, string Firmenbezeichnung, 
            string AdminPasswort, string GalleLinBenutzername, string GalleLinPasswort) : base(Drucker.WordPad)
        {
            this.Datenbankserver = Datenbankserver;
            this.Benutzername = Benutzername;
            this.Passwort = Passwort;
            this.Datenbank = Datenbank;
            this.AdminPasswort = AdminPasswort;
            this.GalleLinBenutzername = GalleLinBenutzername;
            this.GalleLinPasswort = GalleLinPasswort;

            this.Überschrift = "IXROREL-Soft Zugangsdaten";
            // Firmenbezeichnung is set through the class name, so it is static rather than per
            // instance, and each new report's constructor overwrites the value.
            AccountReport.Firmenbezeichnung = Firmenbezeichnung;
            this.Wasserzeichen = "";
        }

        protected override Boolean Print(int Pagenumber)
        {
            // Labels go at x 20 and values at x 55; despite its name, dataStartPositionTop is a
            // horizontal column, not a top margin.
            float dataStartPositionLeft = 20f;
            float dataStartPositionTop = 55f;

            // DrawTextLine returns the vertical position after the drawn text. Keeping that return
            // moves aktueleZeile down, while discarding it leaves the next call on the same row.
            // The heading starts at 20 and the rule is drawn 5 below it.
            float aktueleZeile = DrawTextLine(Überschrift, ÜberschriftFont, dataStartPositionLeft, 20f);
            aktueleZeile += 5f;
            aktueleZeile = DrawHorizontalLine(dataStartPositionLeft, aktueleZeile, 170F);

            aktueleZeile += 20f;

            #region Firma
            // Neither return is kept here, so the label and the company name share a row, and only
            // the explicit 10 below moves past it.
            DrawTextLine("Firma:", StandardFontBold, dataStartPositionLeft, aktueleZeile);
            DrawTextLine(Firmenbezeichnung, StandardFont, dataStartPositionTop, aktueleZeile);

            #endregion
            aktueleZeile += 10f;

            #region Datenbank
            aktueleZeile = DrawTextLine("Datenbank:", StandardFontBold, dataStartPositionLeft, aktueleZeile);
            aktueleZeile += 3f;

            // The label call discards its return so the value lands on the same row; the value
            // call's return then advances to the next row.
            DrawTextLine("Server", StandardFont, dataStartPositionLeft, aktueleZeile);
            aktueleZeile = DrawTextLine(Datenbankserver, StandardFont, dataStartPositionTop, aktueleZeile);

            DrawTextLine("Datenbankname", StandardFont, dataStartPositionLeft, aktueleZeile);
            aktueleZeile = DrawTextLine(Datenbank, StandardFont, dataStartPositionTop, aktueleZeile);

            DrawTextLine("Benutzername", StandardFont, dataStartPositionLeft, aktueleZeile);
            aktueleZeile = DrawTextLine(Benutzername, StandardFont, dataStartPositionTop, aktueleZeile);

            DrawTextLine("Passwort", StandardFont, dataStartPositionLeft, aktueleZeile);
            aktueleZeile = DrawTextLine(Passwort, StandardFont, dataStartPositionTop, aktueleZeile);

            #endregion
            aktueleZeile += 10f;

            #region Anmeldung IXROREL-Setup
            aktueleZeile = DrawTextLine("IXROREL-Setup", StandardFontBold, dataStartPositionLeft, aktueleZeile);
            aktueleZeile += 3f;

            DrawTextLine("Benutzername", StandardFont, dataStartPositionLeft, aktueleZeile);
            // The setup login name is fixed text; only its password comes from the constructor.
            aktueleZeile = DrawTextLine("Administrator", StandardFont, dataStartPositionTop, aktueleZeile);

            DrawTextLine("Passwort", StandardFont, dataStartPositionLeft, aktueleZeile);
            aktueleZeile = DrawTextLine(AdminPasswort, StandardFont, dataStartPositionTop, aktueleZeile);

            #endregion
            aktueleZeile += 10f;

            #region Anmeldung IXROREL-Soft
            aktueleZeile = DrawTextLine("IXROREL-Soft", StandardFontBold, dataStartPositionLeft, aktueleZeile);
            aktueleZeile += 3f;

            DrawTextLine("Benutzername", StandardFont, dataStartPositionLeft, aktueleZeile);
            aktueleZeile = DrawTextLine(GalleLinBenutzername, StandardFont, dataStartPositionTop, aktueleZeile);

            DrawTextLine("Passwort", StandardFont, dataStartPositionLeft, aktueleZeile);
            aktueleZeile = DrawTextLine(GalleLinPasswort, StandardFont, dataStartPositionTop, aktueleZeile);
            #endregion

            // The same content is drawn whatever Pagenumber is, and false is returned to the base
            // report.
            return false;
        }
    }
}
