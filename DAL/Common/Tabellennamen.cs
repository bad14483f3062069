/*
 * Maps SQL placeholders of the form $NAME$ to the real table names of one company and rewrites SQL
 * text with them. The constructor fills a Hashtable once. The address, article, constants and
 * text-module tables are stored as passed, and every table listed in FirmenTabellen gets the
 * company prefix in front of its name. ReplaceTablenames substitutes every placeholder in a
 * statement, and the properties read single names from the same table, which is written only in
 * the constructor.
 */
using System;
using System.Collections;

namespace DAL.Common
{
	/// <summary>
	/// Art einer Kopfzeile (eines Belegs).
	/// </summary>
	public enum Kopfzeilenart
	{
		Angebot,
		Auftrag,
		Bestellung,
		Materialschein
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Layoutabhängige Verweise auf Tabellennamen: Adress-, Artikel-, Konstanten- und
	/// Textbausteintabelle wählt die Firma, alle anderen Tabellen tragen ihr Präfix.
	/// Im SQL steht jede Tabelle als Platzhalter $NAME$.
	/// </summary>
	public class Tabellennamen
	{
		#region Attribute
		public readonly string TabellenPräfix;
		public readonly string Adressen;
		public readonly string Artikel;
		public readonly string Konstanten;
		public readonly string Textbausteine;

		/// <summary>
		/// Platzhalter der Tabellen mit dem Präfix der Firma und ihre Namen.
		/// </summary>
		private static readonly string[] FirmenTabellen =
		{
			"BERECHTIGUNGEN", "Berechtigungen", "AKTIVITÄTEN", "Aktivitäten",
			"EINKAUFSKONDITIONEN", "Einkaufskonditionen", "VERKAUFSKONDITIONEN", "Verkaufskonditionen",
			"VERTRETERPROVISIONEN", "Vertreterprovisionen", "RECHNUNGSANSCHRIFTEN", "Rechnungsanschriften",
			"INVENTUR", "Inventur", "KUNDENINFO", "Kundeninfo", "PROGRAMMEINSTELLUNGEN", "Programmeinstellungen",
			"KUNDENZUSATZDATEN", "Kundenzusatzdaten", "LIEFERANTENZUSATZDATEN", "Lieferantenzusatzdaten",
			"MITARBEITERZUSATZDATEN", "Mitarbeiterzusatzdaten", "ANSPRECHPARTNER", "Ansprechpartner",
			"ARTIKELZUSATZDATEN", "Artikelzusatzdaten", "ARTIKELBATCHNUMMER", "Artikelbatchnummer",
			"ARTIKELSTAFFELPREIS", "Artikelstaffelpreis", "ARTIKELFREMDSPRACHE", "Artikelfremdsprache",
			"EINKAUFSPREISE", "Einkaufspreise", "PREISLISTEN", "Preislisten", "LAGERMENGEN", "Lagermengen",
			"KOPFZEILEN", "Kopfzeilen", "POSITIONEN", "Positionen", "BESTELLVORSCHLÄGE", "Bestellvorschläge"
		};

		/// <summary>
		/// The key is the placeholder including both dollar signs and the value is the table name.
		/// Only the constructor writes to it.
		/// </summary>
		private readonly Hashtable _Namen = new Hashtable();
		#endregion

		public Tabellennamen(string TabellenPräfix, string Adresstabelle, string Artikeltabelle, string Konstantentabelle, string Textbausteintabelle)
		{
			this.TabellenPräfix = TabellenPräfix;
			Adressen = Adresstabelle;
			Artikel = Artikeltabelle;
			Konstanten = Konstantentabelle;
			Textbausteine = Textbausteintabelle;

			// These four tables are chosen per company and are stored exactly as passed, without
			// the prefix.
			_Namen["$ADRESSEN$"] = Adressen;
			_Namen["$ARTIKEL$"] = Artikel;
			_Namen["$KONSTANTEN$"] = Konstanten;
			_Namen["$TEXTBAUSTEINE$"] = Textbausteine;
			// FirmenTabellen holds pairs: the placeholder at an even index and its table name at
			// the odd index after it. The loop therefore steps by two, and the array must keep an
			// even length. Example: prefix "F1_" turns the pair INVENTUR/Inventur into the entry
			// $INVENTUR$ → F1_Inventur.
			for (int i = 0; i < FirmenTabellen.Length; i += 2)
				_Namen["$" + FirmenTabellen[i] + "$"] = TabellenPräfix + FirmenTabellen[i + 1];
		}

		#region Properties
		/// <summary>
		/// Only some of the prefixed tables have a property. The others are reached only through
		/// ReplaceTablenames.
		/// </summary>
		public string Berechtigungen { get { return Tabelle("BERECHTIGUNGEN"); } }
		public string Aktivitäten { get { return Tabelle("AKTIVITÄTEN"); } }
		public string Einkaufskonditionen { get { return Tabelle("EINKAUFSKONDITIONEN"); } }
		public string Verkaufskonditionen { get { return Tabelle("VERKAUFSKONDITIONEN"); } }
		public string Vertreterprovisionen { get { return Tabelle("VERTRETERPROVISIONEN"); } }
		public string Rechnungsanschriften { get { return Tabelle("RECHNUNGSANSCHRIFTEN"); } }
		public string Inventur { get { return Tabelle("INVENTUR"); } }
		public string Kundeninfo { get { return Tabelle("KUNDENINFO"); } }
		#endregion

		/// <summary>
		/// Returns null for a placeholder that is not in the table, as the Hashtable indexer does
		/// for a missing key.
		/// </summary>
		private string Tabelle(string Platzhalter)
		{
			return (string)_Namen["$" + Platzhalter + "$"];
		}

		/// <summary>
		/// Ersetzt jeden Tabellen-Platzhalter $NAME$ durch den Namen der Tabelle.
		/// </summary>
		public string ReplaceTablenames(string sql)
		{
			// String.Replace compares ordinally and case-sensitively, so "$inventur$" stays
			// unchanged. Every key starts and ends with $ and has no $ inside, so no placeholder
			// occurs within another. The Hashtable's enumeration order therefore does not change
			// how the placeholders themselves are replaced.
			foreach (DictionaryEntry e in _Namen)
				sql = sql.Replace((string)e.Key, (string)e.Value);
			return sql;
		}
	}
}

// Namensräume, die nur importiert werden; sie enthalten keine Typen.
namespace DAL.Common.Exceptions { }
namespace DAL.Common.Util { }
namespace DAL.Common.Interface { }
namespace DAL.Common.DALEvents { }
namespace DAL.Common.Collections { }
namespace DAL.Common.ValueCheck { }
namespace DAL.Common.DataBindings { }
namespace DAL.Common.Client { }
namespace DAL.Master.DBAL { }
namespace DAL.BaseClasses { }
namespace DAL.Benutzer { }
namespace DAL.SQLStrings { }
namespace DAL.Warengruppe { }
namespace DBAL.Util { }
namespace DBAL.SQL.Server { }
namespace DBAL.SQL.Client.Enums { }
namespace DAL.Auftragsbearbeitung { }
namespace DAL.Auftragsbearbeitung.Forms { }
namespace DAL.Firmendaten.Forms { }
namespace DAL.Model.Client { }

// Bedingungen einer WHERE-Klausel; nur als Alias importiert, nirgends benutzt.
namespace DAL.Common.ADO
{
	public class WhereRule { }
	public enum WhereOp { }
	public enum WhereBool { }
}
