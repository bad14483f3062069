/*
 * A selection dialog for Textbausteine. It gives the TextbausteinListView type to the base dialog,
 * then exposes that list view's typed list and selection by casting the base's DALItemListView.
 */
using System;
using System.Windows.Forms;
using DAL.Firmendaten;
using DAL.Stammdaten;
using DAL.Common;
using DAL.Common.Forms;
using Teslab.Controls;
using Environment = DAL.Master.Environment;


namespace DAL.Textbaustein.Forms
{
	/// <summary>
	/// Zusammenfassung für TextbausteinSelectDialog.
	/// </summary>
	public class TextbausteinSelectDialog : DALItemViewSelectDialog
	{
		public TextbausteinSelectDialog() : base(typeof (TextbausteinListView))
		{
		}
		
		#region

		public TextbausteinViewList TextbausteinViewList
		{
			// The casts rely on the base having built its list view from the type passed in the
			// constructor.
			get { return ((TextbausteinListView) DALItemListView).TextbausteinViewList; }
			set { ((TextbausteinListView) DALItemListView).TextbausteinViewList = value; }
		}

		public TextbausteinItemView SelectedTextbausteinView
		{
			get { return ((TextbausteinListView) DALItemListView).SelectedTextbausteinView; }
		}

		#endregion
					
	}
}
