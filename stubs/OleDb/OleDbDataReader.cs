// Stand-in für den dBASE-Treiber des JET-OLE-DB-Providers: das Ergebnis von "SELECT top 1 …", eine Spalte, höchstens ein Satz.
namespace System.Data.OleDb
{
	public sealed class OleDbDataReader
	{
		#region Felder

		string Spalte;
		object Wert;
		bool Gelesen;

		#endregion

		/// <param name="wert">null: kein Satz; DBNull.Value: leeres Feld.</param>
		internal OleDbDataReader(string spalte, object wert)
		{
			Spalte = spalte;
			Wert = wert;
		}

		public bool Read()
		{
			if (Wert == null || Gelesen)
				return false;
			return Gelesen = true;
		}

		public object this[string name]
		{
			get
			{
				if (!Gelesen || string.Compare(name, Spalte, true) != 0)
					throw new IndexOutOfRangeException(name);
				return Wert;
			}
		}

		public void Close()
		{
		}
	}
}
