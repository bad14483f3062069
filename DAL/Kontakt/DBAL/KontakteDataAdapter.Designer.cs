using SqlClient = DBAL.SQL.Client;
using DAL.Common;
using DAL.Common.DBAL;
using System.Collections;
using System.Data;
using System;
using System.Reflection;
using System.IO;
using System.Text;

namespace DAL.Kontakt.DBAL {
    public class KontakteDataAdapter : DataAdapterBase {
        private IDbCommand UpdateAnsprechpartnerWerbeCodesCommand;
        public KontakteDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) : base(DbConnection) {
            var Assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var RessourceName = Assembly.GetName().Name + ".SqlScripts.Kontakt.UpdateAPWC.sql";

            this.UpdateAnsprechpartnerWerbeCodesCommand = new SqlClient.SqlCommand();
            this.UpdateAnsprechpartnerWerbeCodesCommand.Connection = DbConnection;
            this.UpdateAnsprechpartnerWerbeCodesCommand.CommandText = (new System.IO.StreamReader(Assembly.GetManifestResourceStream(RessourceName), System.Text.Encoding.Default)).ReadToEnd();
            this.UpdateAnsprechpartnerWerbeCodesCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateAnsprechpartnerWerbeCodesCommand.CommandText);

            var SelectCommandRessourceName = Assembly.GetName().Name + ".SqlScripts.Kontakt.Fetch.sql";
            base.SelectCommand.CommandText = (new System.IO.StreamReader(Assembly.GetManifestResourceStream(SelectCommandRessourceName), System.Text.Encoding.Default)).ReadToEnd();
            base.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(base.SelectCommand.CommandText);
            SetupFetch(-1, FetchDirection.First, System.Guid.Empty, System.Guid.Empty);
            base.InsertCommand.CommandText = @"INSERT INTO $ADRESSEN$(ID, Nummer, MatchCode, Titel, Anrede, Zuname, Vorname, Strasse, Land, PLZ, Ort, Name2, Name3, Telefon, Telefon2, Mobiltelefon, FAX, eMail, Homepage, PersönlicheAnrede, Gruppe, Art, Bemerkung, WerbeCodes, WichtigeBemerkung, Gelöscht) VALUES (@ID, @Nummer, @MatchCode, @Titel, @Anrede, @Zuname, @Vorname, @Strasse, @Land, @PLZ, @Ort, @Name2, @Name3, @Telefon, @Telefon2, @Mobiltelefon, @FAX, @eMail, @Homepage, @PersönlicheAnrede, @Gruppe, @Art, @Bemerkung, @WerbeCodes, @WichtigeBemerkung, @Gelöscht)";
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Nummer", System.Data.SqlDbType.Int, 4, "Nummer"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@MatchCode", System.Data.SqlDbType.NVarChar, 45, "MatchCode"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Titel", System.Data.SqlDbType.NVarChar, 35, "Titel"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Anrede", System.Data.SqlDbType.NVarChar, 35, "Anrede"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Zuname", System.Data.SqlDbType.NVarChar, 35, "Zuname"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Vorname", System.Data.SqlDbType.NVarChar, 35, "Vorname"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Strasse", System.Data.SqlDbType.NVarChar, 35, "Strasse"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Land", System.Data.SqlDbType.NVarChar, 3, "Land"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@PLZ", System.Data.SqlDbType.NVarChar, 8, "PLZ"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Ort", System.Data.SqlDbType.NVarChar, 30, "Ort"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Name2", System.Data.SqlDbType.NVarChar, 35, "Name2"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Name3", System.Data.SqlDbType.NVarChar, 35, "Name3"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Telefon", System.Data.SqlDbType.NVarChar, 35, "Telefon"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Telefon2", System.Data.SqlDbType.NVarChar, 35, "Telefon2"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Mobiltelefon", System.Data.SqlDbType.NVarChar, 35, "Mobiltelefon"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@FAX", System.Data.SqlDbType.NVarChar, 35, "FAX"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@eMail", System.Data.SqlDbType.NVarChar, 50, "eMail"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Homepage", System.Data.SqlDbType.NVarChar, 50, "Homepage"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@PersönlicheAnrede", System.Data.SqlDbType.NVarChar, 40, "PersönlicheAnrede"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Gruppe", System.Data.SqlDbType.NVarChar, 20, "Gruppe"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Art", System.Data.SqlDbType.NVarChar, 20, "Art"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Bemerkung", System.Data.SqlDbType.NVarChar, 1073741823, "Bemerkung"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@WerbeCodes", System.Data.SqlDbType.NVarChar, 50, "WerbeCodes"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@WichtigeBemerkung", System.Data.SqlDbType.Bit, 1, "WichtigeBemerkung"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Gelöscht", System.Data.SqlDbType.Bit, 1, "Gelöscht"));
            base.UpdateCommand.CommandText = @"UPDATE $ADRESSEN$ SET ID = @ID, Nummer = @Nummer, MatchCode = @MatchCode, Titel = @Titel, Anrede = @Anrede, Zuname = @Zuname, Vorname = @Vorname, Strasse = @Strasse, Land = @Land, PLZ = @PLZ, Ort = @Ort, Name2 = @Name2, Name3 = @Name3, Telefon = @Telefon, Telefon2 = @Telefon2, Mobiltelefon = @Mobiltelefon, FAX = @FAX, eMail = @eMail, Homepage = @Homepage, PersönlicheAnrede = @PersönlicheAnrede, Gruppe = @Gruppe, Art = @Art, Bemerkung = @Bemerkung, WerbeCodes = @WerbeCodes, WichtigeBemerkung = @WichtigeBemerkung, Gelöscht = @Gelöscht WHERE (ID = @ID)";
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Nummer", System.Data.SqlDbType.Int, 4, "Nummer"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@MatchCode", System.Data.SqlDbType.NVarChar, 45, "MatchCode"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Titel", System.Data.SqlDbType.NVarChar, 35, "Titel"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Anrede", System.Data.SqlDbType.NVarChar, 35, "Anrede"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Zuname", System.Data.SqlDbType.NVarChar, 35, "Zuname"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Vorname", System.Data.SqlDbType.NVarChar, 35, "Vorname"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Strasse", System.Data.SqlDbType.NVarChar, 35, "Strasse"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Land", System.Data.SqlDbType.NVarChar, 3, "Land"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@PLZ", System.Data.SqlDbType.NVarChar, 8, "PLZ"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Ort", System.Data.SqlDbType.NVarChar, 30, "Ort"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Name2", System.Data.SqlDbType.NVarChar, 35, "Name2"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Name3", System.Data.SqlDbType.NVarChar, 35, "Name3"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Telefon", System.Data.SqlDbType.NVarChar, 35, "Telefon"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Telefon2", System.Data.SqlDbType.NVarChar, 35, "Telefon2"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Mobiltelefon", System.Data.SqlDbType.NVarChar, 35, "Mobiltelefon"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@FAX", System.Data.SqlDbType.NVarChar, 35, "FAX"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@eMail", System.Data.SqlDbType.NVarChar, 50, "eMail"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Homepage", System.Data.SqlDbType.NVarChar, 50, "Homepage"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@PersönlicheAnrede", System.Data.SqlDbType.NVarChar, 40, "PersönlicheAnrede"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Gruppe", System.Data.SqlDbType.NVarChar, 20, "Gruppe"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Art", System.Data.SqlDbType.NVarChar, 20, "Art"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Bemerkung", System.Data.SqlDbType.NVarChar, 1073741823, "Bemerkung"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@WerbeCodes", System.Data.SqlDbType.NVarChar, 50, "WerbeCodes"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@WichtigeBemerkung", System.Data.SqlDbType.Bit, 1, "WichtigeBemerkung"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Gelöscht", System.Data.SqlDbType.Bit, 1, "Gelöscht"));
            base.DeleteCommand.CommandText = "DELETE FROM $ADRESSEN$ WHERE (ID = @ID)DELETE FROM $MITARBEITERZUSATZDATEN$ WHERE KontaktID = @ID\nDELETE FROM $LIEFERANTENZUSATZDATEN$ WHERE KontaktID = @ID\nDELETE FROM $KUNDENZUSATZDATEN$ WHERE KontaktID = @ID";
            base.DeleteCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(base.InsertCommand.CommandText);
            base.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(base.UpdateCommand.CommandText);
            base.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(base.DeleteCommand.CommandText);
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table", "Kontakte"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table1", "Ansprechpartner"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table2", "Kundendaten"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table3", "Vertreter1"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table4", "Vertreter2"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table5", "Lieferantendaten"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table6", "Mitarbeiterdaten"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table7", "Aktivität"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table8", "Erfasser"));
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table9", "Verantwortlicher"));
        }

        public void SetupFetch(int KontaktNummer, FetchDirection FetchDirection, System.Guid BenutzerID, System.Guid KontaktID) {
            base.SelectCommand.Parameters.Clear();
            base.SelectCommand.Parameters.Add(new SqlClient.SqlParameter("@FetchDirection", FetchDirection.ToString()));
            base.SelectCommand.Parameters.Add(new SqlClient.SqlParameter("@KontaktNummer", KontaktNummer));
            base.SelectCommand.Parameters.Add(new SqlClient.SqlParameter("@BenutzerID", BenutzerID));
            base.SelectCommand.Parameters.Add(new SqlClient.SqlParameter("@SucheID", KontaktID));
        }

        public void UpdateAnsprechpartnerWerbecodes(System.Guid KontaktID, String xml) {
            UpdateAnsprechpartnerWerbeCodesCommand.Parameters.Clear();
            UpdateAnsprechpartnerWerbeCodesCommand.Parameters.Add(new SqlClient.SqlParameter("@KontaktID", KontaktID));
            UpdateAnsprechpartnerWerbeCodesCommand.Parameters.Add(new SqlClient.SqlParameter("@APWCXml", xml));
            UpdateAnsprechpartnerWerbeCodesCommand.ExecuteNonQuery();
        }
    }
}
