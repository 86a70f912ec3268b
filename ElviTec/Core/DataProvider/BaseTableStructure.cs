/*
 * Abstract base for a table description that gives a data provider its DataTable, its filter,
 * sort-order and type-search lists, and its grid setup. InitializeTableStructure stores the
 * connection and form number and then raises SpecialInitialization, so subscribing subclasses can
 * finish setup with both fields already set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ElviTec.Core.Shared;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.DataProvider
{
	public abstract class BaseTableStructure
	{
		#region Class Variables

		public Constants.FormNumbers FormNumber;
		public ConnectionObject PririRixConnection;

		#endregion

		#region Events

		protected event System.EventHandler SpecialInitialization;

		#endregion

		#region Abstract Methods

		public abstract DataTable SQLDataTable();
		public abstract List<string> FilterList();
		public abstract List<string> SortOrderList();
		public abstract List<string> TypeSearchList();
		public abstract void SetDataGrid(DataGridView _dg);

		#endregion

		#region Public Methods

		public void InitializeTableStructure(ConnectionObject _PririRixConnection, Constants.FormNumbers _FormNumber)
		{
			FormNumber = _FormNumber;
			PririRixConnection = _PririRixConnection;
			// Raised only after both fields are assigned, so handlers can read them.
			if (SpecialInitialization != null) { SpecialInitialization(this, new EventArgs()); }
		}

		#endregion
	}
}
