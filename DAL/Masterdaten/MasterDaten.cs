/*
 * Reads and changes the central tables: users, companies, shared tables, the program version and
 * per-table version counters. Benutzer, Firmen and Tabellen are each loaded once through Lesen
 * into a cached DataTable and wrapped in a fresh DALItemViewList on every call. Every write goes
 * through Befehl and then calls Clear, so the next read queries again. Schema objects come from
 * embedded SQL scripts that Skript runs after the table names from a Tabellennamen are put in.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using DAL.Common;
using SqlClient = global::DBAL.SQL.Client;

namespace DAL.Masterdaten
{
	/// <summary>
	/// Art einer Tabelle, die mehrere Firmen nutzen können.
	/// </summary>
	public enum TabellenTyp
	{
		/// <summary>
		/// The value is stored as an int in Tabellen.Typ and also names the script resource in
		/// AddTabelle. Reordering or renaming members therefore changes what stored rows and
		/// scripts mean.
		/// </summary>
		Konstantentabelle,
		Artikeltabelle,
		Adresstabelle
	}

	#region ItemViews
	public class BenutzerItemView : DALItemView
	{
		public readonly string Benutzername;
		public readonly string Passwort;

		public BenutzerItemView(DataRow dr) : base(dr)
		{
			Benutzername = dr["Benutzername"].ToString();
			Passwort = dr["Passwort"].ToString();
		}

		public override string ToString()
		{
			return Benutzername;
		}
	}

	public class TabellenItemView : DALItemView
	{
		public readonly string Name;
		public readonly TabellenTyp Typ;
		public readonly string Konstantentabelle;

		public TabellenItemView(DataRow dr) : base(dr)
		{
			Name = dr["Name"].ToString();
			// The column value must unbox as exactly int; any other numeric type throws
			// InvalidCastException.
			Typ = (TabellenTyp)(int)dr["Typ"];
			Konstantentabelle = dr["Konstantentabelle"].ToString();
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class FirmaItemView : DALItemView
	{
		public readonly string Bezeichnung;
		public readonly string TabellenPräfix;
		public readonly string Adresstabelle;
		public readonly string Artikeltabelle;
		public readonly string Konstantentabelle;
		public readonly string Textbausteintabelle;
		public readonly Lizenz Lizenz;

		public FirmaItemView(DataRow dr) : base(dr)
		{
			Bezeichnung = dr["Bezeichnung"].ToString();
			TabellenPräfix = dr["TabellenPräfix"].ToString();
			Adresstabelle = dr["Adresstabelle"].ToString();
			Artikeltabelle = dr["Artikeltabelle"].ToString();
			Konstantentabelle = dr["Konstantentabelle"].ToString();
			Textbausteintabelle = dr["Textbausteintabelle"].ToString();
			Lizenz = new Lizenz(dr["Lizenz"].ToString());
		}

		public override string ToString()
		{
			return Bezeichnung;
		}
	}

	public class VersionItemView
	{
		public readonly string Version;
		public readonly DateTime Datum;

		public VersionItemView(DataRow dr)
		{
			Version = dr["Version"].ToString();
			Datum = (DateTime)dr["Datum"];
		}
	}
	#endregion

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Die Stammdaten der Datenbank: Benutzer, Firmen, Tabellen, Version und Tabellenversionen.
	/// </summary>
	public class MasterDaten
	{
		public readonly global::DBAL.Database Database;
		/// <summary>
		/// These are cached result tables; null means not yet read, or discarded by Clear.
		/// </summary>
		private DataTable _Benutzer, _Firmen, _Tabellen;

		public MasterDaten(global::DBAL.Database Database)
		{
			this.Database = Database;
		}

		#region Lesen
		public DALItemViewList Benutzer
		{
			get { return new DALItemViewList(Lesen(ref _Benutzer, "SELECT * FROM Benutzer ORDER BY Benutzername"), typeof(BenutzerItemView)); }
		}

		public DALItemViewList Firmen
		{
			get { return new DALItemViewList(Lesen(ref _Firmen, "SELECT * FROM Firmen ORDER BY Bezeichnung"), typeof(FirmaItemView)); }
		}

		public DALItemViewList Tabellen
		{
			get { return new DALItemViewList(Lesen(ref _Tabellen, "SELECT * FROM Tabellen ORDER BY Typ, Name"), typeof(TabellenItemView)); }
		}

		public VersionItemView Version
		{
			get
			{
				// A local null table makes Lesen query every time, so the version is never cached;
				// Rows[0] needs at least one row.
				DataTable t = null;
				return new VersionItemView(Lesen(ref t, "SELECT Version, Datum FROM Version").Rows[0]);
			}
		}

		/// <summary>
		/// Version einer Tabelle, die bei jeder Änderung steigt; -1, wenn sie nicht geführt wird.
		/// </summary>
		public int TabellenVersion(string Tabellenname)
		{
			object v = Befehl("SELECT Version FROM TabellenVersion WHERE Tabellenname = @Name", "@Name", Tabellenname).ExecuteScalar();
			// ExecuteScalar gives null when no row matches and DBNull when Version is null; both
			// give -1.
			return (v == null || v == DBNull.Value) ? -1 : Convert.ToInt32(v);
		}

		/// <summary>
		/// Verwirft alle gelesenen Daten (z.B. nach dem Wiederherstellen der Datenbank).
		/// </summary>
		public void Clear()
		{
			_Benutzer = _Firmen = _Tabellen = null;
		}

		private DataTable Lesen(ref DataTable Table, string sql)
		{
			// Only a null table triggers the query; through the ref parameter the new table lands
			// in the caller's field.
			if (Table == null)
			{
				Table = new DataTable();
				Table.Load(Database.ServerConnection.ExecuteSQLReaderQuery(sql));
			}
			return Table;
		}
		#endregion

		#region Benutzer
		public BenutzerItemView AddBenutzer(string Benutzername, string Passwort)
		{
			Guid id = Guid.NewGuid();
			Befehl("INSERT INTO Benutzer (ID, Benutzername, Passwort) VALUES (@ID, @Name, @Passwort)", "@ID", id, "@Name", Benutzername, "@Passwort", Passwort).ExecuteNonQuery();
			// The cache is dropped so the loop below reads the new row; null is returned if it is
			// not found.
			Clear();
			foreach (BenutzerItemView b in Benutzer)
				if (b.ID == id) return b;
			return null;
		}

		public void UpdateBenutzer(Guid ID, string Benutzername, string Passwort)
		{
			Befehl("UPDATE Benutzer SET Benutzername = @Name, Passwort = @Passwort WHERE ID = @ID", "@ID", ID, "@Name", Benutzername, "@Passwort", Passwort).ExecuteNonQuery();
			Clear();
		}

		public void DeleteBenutzer(Guid ID)
		{
			Befehl("DELETE FROM Benutzer WHERE ID = @ID", "@ID", ID).ExecuteNonQuery();
			Clear();
		}
		#endregion

		#region Tabellen und Firmen
		/// <summary>
		/// Legt die Tabellen der Stammdaten in einer leeren Datenbank an.
		/// </summary>
		public void AddMastertabellen()
		{
			// All five names are empty. The positional order, as used in AddFirma, is prefix,
			// addresses, articles, constants, text blocks.
			Skript("Masterdaten", new Tabellennamen("", "", "", "", ""));
		}

		public void AddKonstantentabelle(string Name)
		{
			AddTabelle(Name, TabellenTyp.Konstantentabelle, "", new Tabellennamen("", "", "", Name, ""));
		}

		public void AddAdresstabelle(string Name, TabellenItemView Konstantentabelle)
		{
			// Address and article tables record the constants table they depend on, which must
			// already exist as a TabellenItemView.
			AddTabelle(Name, TabellenTyp.Adresstabelle, Konstantentabelle.Name, new Tabellennamen("", Name, "", Konstantentabelle.Name, ""));
		}

		public void AddArtikeltabelle(string Name, TabellenItemView Konstantentabelle)
		{
			AddTabelle(Name, TabellenTyp.Artikeltabelle, Konstantentabelle.Name, new Tabellennamen("", "", Name, Konstantentabelle.Name, ""));
		}

		private void AddTabelle(string Name, TabellenTyp Typ, string Konstantentabelle, Tabellennamen T)
		{
			Skript(Typ.ToString(), T);
			Befehl("INSERT INTO Tabellen (ID, Name, Typ, Konstantentabelle) VALUES (@ID, @Name, @Typ, @Konstanten)",
				"@ID", Guid.NewGuid(), "@Name", Name, "@Typ", (int)Typ, "@Konstanten", Konstantentabelle).ExecuteNonQuery();
			Clear();
		}

		/// <summary>
		/// Legt eine Firma mit ihren Tabellen an; der Benutzer erhält eine Adresse und die Berechtigung als Administrator.
		/// </summary>
		public void AddFirma(string Bezeichnung, TabellenItemView Konstantentabelle, TabellenItemView Adresstabelle, TabellenItemView Artikeltabelle, BenutzerItemView Benutzer, int Nummer)
		{
			// Finds the lowest free prefix F<n>_. Any pass that hits a taken prefix raises n and
			// forces another pass. For example, with companies listed as F2_ then F1_: pass one
			// skips F2_ and matches F1_ (n=2); pass two matches F2_ (n=3); pass three finds none,
			// giving F3_.
			int n = 1;
			bool belegt = true;
			while (belegt)
			{
				belegt = false;
				foreach (FirmaItemView f in Firmen)
					if (f.TabellenPräfix == "F" + n + "_") { n++; belegt = true; }
			}
			string präfix = "F" + n + "_";
			// Only the text block table is specific to the company; addresses, articles and
			// constants use the chosen shared tables.
			Tabellennamen T = new Tabellennamen(präfix, Adresstabelle.Name, Artikeltabelle.Name, Konstantentabelle.Name, präfix + "Textbausteine");
			Skript("Firma", T);

			// The Lizenz column starts empty, which Lizenz reads as no fields set.
			Befehl("INSERT INTO Firmen (ID, Bezeichnung, TabellenPräfix, Konstantentabelle, Adresstabelle, Artikeltabelle, Textbausteintabelle, Lizenz) " +
				"VALUES (@ID, @Bezeichnung, @Praefix, @Konstanten, @Adressen, @Artikel, @Textbausteine, '')",
				"@ID", Guid.NewGuid(), "@Bezeichnung", Bezeichnung, "@Praefix", präfix, "@Konstanten", T.Konstanten,
				"@Adressen", T.Adressen, "@Artikel", T.Artikel, "@Textbausteine", T.Textbausteine).ExecuteNonQuery();

			// Without a user, only the company and its tables are created.
			if (Benutzer != null)
			{
				Guid kontakt = Guid.NewGuid();
				// The new address gets ISNULL(MAX(Nummer), 0) + 1, which is 1 in an empty table or
				// 18 after a highest 17. The user name serves as both matchcode and surname.
				Befehl(T.ReplaceTablenames("INSERT INTO $ADRESSEN$ (ID, Nummer, MatchCode, Zuname, Art) " +
					"SELECT @ID, ISNULL(MAX(Nummer), 0) + 1, @Name, @Name, 'M' FROM $ADRESSEN$"),
					"@ID", kontakt, "@Name", Benutzer.Benutzername).ExecuteNonQuery();
				// The permission row links the user name to the address just inserted through the
				// shared kontakt ID.
				Befehl(T.ReplaceTablenames("INSERT INTO $BERECHTIGUNGEN$ (ID, Benutzername, Benutzerrolle, Kontakt) VALUES (@ID, @Name, 'A', @Kontakt)"),
					"@ID", Guid.NewGuid(), "@Name", Benutzer.Benutzername, "@Kontakt", kontakt).ExecuteNonQuery();
			}
			Clear();
		}

		public void UpdateLizenz(FirmaItemView Firma, string LizenzSchlüssel)
		{
			Befehl("UPDATE Firmen SET Lizenz = @Lizenz WHERE ID = @ID", "@ID", Firma.ID, "@Lizenz", LizenzSchlüssel).ExecuteNonQuery();
			Clear();
		}
		#endregion

		#region Hilfsmethoden
		/// <summary>
		/// Führt ein eingebettetes Schema-Skript mit den Tabellennamen aus.
		/// </summary>
		private void Skript(string Name, Tabellennamen T)
		{
			// Resource names follow DAL.Masterdaten.SqlScripts.<Name>.sql and are read as UTF-8.
			// An unknown name yields a null stream, on which the StreamReader throws.
			Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Masterdaten.SqlScripts." + Name + ".sql");
			Database.ExecuteSQLScript(T.ReplaceTablenames(new StreamReader(s, Encoding.UTF8).ReadToEnd()));
		}

		private IDbCommand Befehl(string sql, params object[] Parameter)
		{
			SqlClient.SqlCommand cmd = new SqlClient.SqlCommand();
			cmd.Connection = Database.ServerConnection;
			cmd.CommandText = sql;
			// Parameter holds name/value pairs: each even index is cast to string as the name, and
			// the next item is its value.
			for (int i = 0; i < Parameter.Length; i += 2)
				cmd.Parameters.Add(new SqlClient.SqlParameter((string)Parameter[i], Parameter[i + 1]));
			return cmd;
		}
		#endregion
	}
}
