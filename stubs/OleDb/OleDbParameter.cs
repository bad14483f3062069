// Stand-in für den dBASE-Treiber des JET-OLE-DB-Providers: Parameter, ihre Sammlung und die Datentypen, die
// Etikettendrucken nennt. Das Format eines Wertes bestimmt das Feld der Datei (DbaseTabelle), nicht der Parameter.
using System.Collections.Generic;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Integer = 3,
		BigInt = 20,
		Numeric = 131,
		VarChar = 200
	}

	public sealed class OleDbParameter
	{
		internal string ParameterName;

		public object Value { get; set; }
	}

	public sealed class OleDbParameterCollection
	{
		internal List<OleDbParameter> Liste = new List<OleDbParameter>();

		public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size, string sourceColumn)
		{
			OleDbParameter parameter = new OleDbParameter();
			parameter.ParameterName = parameterName;
			Liste.Add(parameter);
			return parameter;
		}

		public OleDbParameter this[string parameterName]
		{
			get
			{
				OleDbParameter parameter = Liste.Find(p => p.ParameterName == parameterName);
				if (parameter == null)
					throw new IndexOutOfRangeException(parameterName);
				return parameter;
			}
		}
	}
}
