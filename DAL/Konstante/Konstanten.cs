/*
 * Manages a single constant record: loads it by ID or by Kennung and Nummer, creates or copies
 * one, and deletes it while guarding rows marked as Steuerkonstante. Each Refresh clears the
 * current item, selects the matching prepared query on KonstantenDataAdapter, fills, wraps the
 * first row as KonstanteItem and subscribes to its Changed event so edits raise this object's
 * state-changed event. The static Kennung table turns KonstanteKennung values into the code
 * strings stored in the Kennung column, and both the view list filter and Refresh use it.
 */
using System;
using System.Data;
using System.Collections;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Konstante.DBAL;

namespace DAL.Konstante
{
	public class Konstante: DALItem
	{
		/// <summary>
		/// Enum-to-code lookup; SortedList.Add throws on a duplicate key, so each KonstanteKennung
		/// may appear only once, and the codes must fit the 15-character Kennung column.
		/// </summary>
		public static SortedList Kennung;

		static Konstante() 
		{
			Kennung = new SortedList();
			Kennung.Add(KonstanteKennung.Adressart, "ADRESSART");
			Kennung.Add(KonstanteKennung.AktivitätBeschreibung, "AKTBESCH");
			Kennung.Add(KonstanteKennung.AktivitätStatus, "AKTSTATUS");
			Kennung.Add(KonstanteKennung.Anrede, "ANREDE");
			Kennung.Add(KonstanteKennung.Auftragsart, "AUFTRAGART");
			Kennung.Add(KonstanteKennung.Bankverbindungstext, "BVTEXT");
			Kennung.Add(KonstanteKennung.Bestellart, "BESTART");
			Kennung.Add(KonstanteKennung.Branche, "BRANCHE");
			Kennung.Add(KonstanteKennung.Benutzerrolle, "BROLLE");
			Kennung.Add(KonstanteKennung.Erlöskonto, "ERLKTO");
			Kennung.Add(KonstanteKennung.Erlöskontogruppe, "ERLOESGRP");
			Kennung.Add(KonstanteKennung.Etikettenformular, "ETIKETTNR");
			Kennung.Add(KonstanteKennung.FibuVersion, "FIBUVERSION");
			Kennung.Add(KonstanteKennung.FibuJahr, "FIBUJAHR");
			Kennung.Add(KonstanteKennung.FibuMandant, "FIBUMANDANT");
			Kennung.Add(KonstanteKennung.FibuPfad, "FIBUPFAD");
			Kennung.Add(KonstanteKennung.FibuSammelKZ,"FIBUSAMMELKZ");
			Kennung.Add(KonstanteKennung.Kundengruppe, "KUNDENGRP");
			Kennung.Add(KonstanteKennung.Lagerbewegung, "LAGERBEW");
			Kennung.Add(KonstanteKennung.Lagernummer, "LAGERNR");
			Kennung.Add(KonstanteKennung.Leitkennziffer, "LEITKZ");
			Kennung.Add(KonstanteKennung.Lieferbedingung, "LIEFBED");
			Kennung.Add(KonstanteKennung.Lieferantengruppe, "LIEFGRP");
			Kennung.Add(KonstanteKennung.Mahnueberschrift, "MAHNUEB");
			Kennung.Add(KonstanteKennung.Mahnspesen, "MAHNSPESEN");
			Kennung.Add(KonstanteKennung.Mahnkopf, "MAHNKOPF");
			Kennung.Add(KonstanteKennung.Mengeneinheit, "MENGENEINH");
			Kennung.Add(KonstanteKennung.Nation, "NATION");
			Kennung.Add(KonstanteKennung.Pfadnamen, "PFADNAMEN");
			Kennung.Add(KonstanteKennung.Preiscode, "PREISCODE");
			Kennung.Add(KonstanteKennung.Preisliste, "PREISLISTE");
			Kennung.Add(KonstanteKennung.Projektschalter, "PRJSCHALTER");
			Kennung.Add(KonstanteKennung.Rechnungsart, "RECH_ART");
            Kennung.Add(KonstanteKennung.Sprache, "SPRACHE");
			Kennung.Add(KonstanteKennung.Umsatzsteuerschlüssel, "USTSCHL");
			Kennung.Add(KonstanteKennung.Umsatzsteuergruppe, "USTGRP");
			Kennung.Add(KonstanteKennung.Umsatzsteuerbefreiungstext, "USTBEFTEXT");
			Kennung.Add(KonstanteKennung.Verkaufsgebiet, "VERKGEB");
			Kennung.Add(KonstanteKennung.Versandart, "VERSART");
			Kennung.Add(KonstanteKennung.Währung, "WAEHRUNG");
			Kennung.Add(KonstanteKennung.Wareneinkaufskonto, "WARENEINK");
			Kennung.Add(KonstanteKennung.Wareneinkaufskontogruppe, "WEKONTOGRP");
			Kennung.Add(KonstanteKennung.Warengruppen, "WARENGRP");
			Kennung.Add(KonstanteKennung.Werbecode, "WERBECODE");
			Kennung.Add(KonstanteKennung.Zahlungsbedingung, "ZAHLUNGSBED");
			Kennung.Add(KonstanteKennung.Materialart, "MATERIALART");
			Kennung.Add(KonstanteKennung.ArtikelOberflaeche, "ARTOBERFLAECHE");
			Kennung.Add(KonstanteKennung.ArtikelAbriebGruppe, "ARTABRIEBGRUPPE");
            Kennung.Add(KonstanteKennung.Scanner, "SCANNER");
            Kennung.Add(KonstanteKennung.Statistik, "STATISTIK");
		}

		public Konstante(IDbConnection DbConnection, Tabellennamen Tabellennamen): 
			base(new KonstantenDataAdapter (DbConnection, Tabellennamen)){}

		/// <summary>
		/// After the base copy, the new item gets the next free number for its Kennung: with a
		/// stored maximum of 7 it becomes 8, and with no rows GetMaxNummer returns 0, giving 1.
		/// Only numbers already in the database count.
		/// </summary>
		public override void Copy()
		{
			base.Copy();
			KonstantenDataAdapter da = (KonstantenDataAdapter)this.da;
			KonstanteItem KonstanteItem = (KonstanteItem)_DALItem;
			KonstanteItem.Nummer = da.GetMaxNummer(KonstanteItem.Kennung) + 1; 
			RaiseEventStateChanged();
		}

		/// <summary>
		/// FillSchema has to run before NewRow so the new row carries the table's columns.
		/// </summary>
		public void New()
		{
			Clear();
			FillSchema();
			Attach(new KonstanteItem(DefaultTable.NewRow()));
		}
		/// <summary>
		/// Steuerkonstante rows are skipped without any signal; callers that must remove one use
		/// Delete(true).
		/// </summary>
		public override void Delete()
		{
			if (Empty) return;
			if (((KonstanteItem)_DALItem).Steuerkonstante) return;
			base.Delete();
		}

		/// <summary>
		/// ForceDelete lifts only the Steuerkonstante guard; an empty object still does nothing.
		/// </summary>
		public void Delete(bool ForceDelete)
		{
			if (Empty) return;
			if (((KonstanteItem)_DALItem).Steuerkonstante && ! ForceDelete) return;
			base.Delete();
		}

		/// <summary>
		/// Clearing first means a lookup that finds nothing leaves the object empty rather than
		/// holding the previous constant.
		/// </summary>
		public void Refresh(KonstanteKennung KonstanteKennung, int Nummer)
		{
			Clear();
			((KonstantenDataAdapter)da).SetupFetch(Konstante.Kennung[KonstanteKennung].ToString(), Nummer);
			// Only the first row is used; the select uses TOP 1 anyway.
			if (! Fill()) return;
			_DALItem = new KonstanteItem(DefaultTable.Rows[0]);
			// Without this subscription, edits to the item would not raise this object's
			// state-changed event.
			_DALItem.Changed += new EventHandler(this.RaiseEventStateChanged);
			RaiseEventStateChanged();
		}

		/// <summary>
		/// Same sequence as the Kennung overload, but looks the row up by its ID.
		/// </summary>
		public void Refresh(Guid ID)
		{
			Clear();
			((KonstantenDataAdapter)da).SetupFetch(ID);
			if (! Fill()) return;
			_DALItem = new KonstanteItem(DefaultTable.Rows[0]);
			_DALItem.Changed += new EventHandler(this.RaiseEventStateChanged);
			RaiseEventStateChanged();

		}

		/// <summary>
		/// Casting a null _DALItem yields null, so an empty Konstante converts to a null
		/// KonstanteItem.
		/// </summary>
		public static implicit operator KonstanteItem(Konstante obj)
		{
			return (KonstanteItem)obj._DALItem;
		}

		private void KonstanteChanged(object sender, EventArgs e)
		{
			RaiseEventStateChanged();
		}
	}
}
