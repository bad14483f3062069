/*
 * A list view for Textbausteine built on DALItemListView. A static table of three columns
 * (Kennung, Nummer right-aligned, Bezeichnung) is built once for the type and handed to the base
 * constructor. Typed properties then wrap the base's untyped item list and selection.
 */
using System;
using System.Windows.Forms;
using Environment = DAL.Master.Environment;
using Teslab.Controls;

namespace DAL.Textbaustein.Forms
{
	/// <summary>
	/// Zusammenfassung für TextbausteinListView.
	/// </summary>
	public class TextbausteinListView : DAL.Common.Forms.DALItemListView 
	{
		private static DAL.Common.Forms.DALItemListViewColumn[] TextbausteinListViewColumns;

		/// <summary>
		/// Runs before the first instance exists, so the column array is ready when the instance
		/// constructor passes it to the base.
		/// </summary>
		static TextbausteinListView()
		{
            TextbausteinListViewColumns = new DAL.Common.Forms.DALItemListViewColumn[] 
			{ 
				new DAL.Common.Forms.DALItemListViewColumn ("Kennung", 100, null, typeof (TextbausteinItemView), "Kennung"), 
				new DAL.Common.Forms.DALItemListViewColumn ("Nummer", 125, null, HorizontalAlignment.Right, typeof (TextbausteinItemView), "Nummer"), 
				new DAL.Common.Forms.DALItemListViewColumn ("Bezeichnung", 150, null, typeof (TextbausteinItemView), "Bezeichnung")
			};
		}

		public TextbausteinListView () : base(TextbausteinListViewColumns)
		{
		}

		/// <summary>
		/// Verbindung ListView - Textbaustein
		/// Data Binding
		/// </summary>
		#region

		public TextbausteinViewList TextbausteinViewList
		{
			// The direct cast throws if the base list holds a list of another type.
			get { return (TextbausteinViewList) DALItemViewList; }
			set { DALItemViewList = value; }
		}

		public TextbausteinItemView SelectedTextbausteinView
		{
			get 
			{
				// The as operator yields null both for no selection and for a selection that is
				// not a TextbausteinItemView.
				return SelectedDALItemView as TextbausteinItemView;
			}
		}

		#endregion

	}
}
