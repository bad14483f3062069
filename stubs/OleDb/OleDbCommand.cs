// Stand-in für den dBASE-Treiber des JET-OLE-DB-Providers: versteht nur die beiden Anweisungen von Etikettendrucken,
// "SELECT top 1 <Spalte> FROM <Tabelle> ORDER BY <Spalte> desc" und "insert into <Tabelle>(<Spalten>) VALUES(@…)".
// Wie bei JET werden die Parameter nach ihrer Reihenfolge in Parameters den Spalten zugeordnet, nicht nach dem Namen.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand
	{
		#region Felder

		static readonly Regex Höchster = new Regex(@"^\s*SELECT\s+top\s+1\s+(\w+)\s+FROM\s+(.+?)\s+ORDER\s+BY\s+\1\s+desc\s*$", RegexOptions.IgnoreCase);
		static readonly Regex Einfügen = new Regex(@"^\s*insert\s+into\s+(.+?)\s*\(([^)]*)\)\s*VALUES\s*\(", RegexOptions.IgnoreCase);

		OleDbParameterCollection _Parameters = new OleDbParameterCollection();

		#endregion

		#region Eigenschaften

		public OleDbConnection Connection { get; set; }

		public string CommandText { get; set; }

		public OleDbParameterCollection Parameters
		{
			get { return _Parameters; }
		}

		#endregion

		#region Ausführen

		public OleDbDataReader ExecuteReader()
		{
			Match m = Höchster.Match(CommandText);
			if (!m.Success)
				throw new InvalidOperationException("Nicht unterstützte Abfrage: " + CommandText);
			using (DbaseTabelle tabelle = new DbaseTabelle(Connection.Ordner, m.Groups[2].Value))
				return new OleDbDataReader(m.Groups[1].Value, tabelle.Höchstwert(m.Groups[1].Value));
		}

		public int ExecuteNonQuery()
		{
			Match m = Einfügen.Match(CommandText);
			if (!m.Success)
				throw new InvalidOperationException("Nicht unterstützte Anweisung: " + CommandText);
			List<string> spalten = new List<string>();
			foreach (string spalte in m.Groups[2].Value.Split(','))
				spalten.Add(spalte.Trim());
			using (DbaseTabelle tabelle = new DbaseTabelle(Connection.Ordner, m.Groups[1].Value))
				tabelle.Anhängen(spalten, _Parameters.Liste);
			return 1;
		}

		#endregion
	}
}
