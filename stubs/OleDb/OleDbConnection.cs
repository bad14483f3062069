// Stand-in für den dBASE-Treiber des JET-OLE-DB-Providers (Microsoft.Jet.OLEDB.4.0, Extended Properties=dBASE IV),
// den es nur unter Windows gibt: "Data Source=" nennt den Ordner, jede Tabelle ist dort eine Datei <Tabelle>.DBF.
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection
	{
		#region Felder

		string _ConnectionString;
		internal string Ordner;

		#endregion

		public OleDbConnection(string connectionString)
		{
			_ConnectionString = connectionString;
		}

		#region Öffnen und Schließen

		public void Open()
		{
			Ordner = Regex.Match(_ConnectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
		}

		public void Close()
		{
			Ordner = null;
		}

		#endregion
	}
}
