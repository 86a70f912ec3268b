/*
 * Loads report rows from a single stored-procedure command into a public DataTable.
 * InitializeReportCommands must run first: it stores the connection and form number, raises
 * SpecialInitialization, creates the adapter and the table, and then calls the subclass's
 * CreateReportCommand. ReportFillTable depends on the adapter created there.
 */
using System;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;
using ConnectionObject = ElviTec.Core.Shared.ConnectionObject;

namespace ElviTec.Core.DataProvider
{
	/// <summary>
	/// Report Data Provider.
	/// </summary>
	public abstract class ReportDataProvider
	{
		public ConnectionObject PririRixConnection;
		public FormNumbers FormNumber;
		protected event EventHandler SpecialInitialization;
		public System.Data.SqlClient.SqlCommand ReportCommand = new System.Data.SqlClient.SqlCommand();
		private System.Data.SqlClient.SqlDataAdapter sqlDA;
		public System.Data.DataTable SqlDataTable;

		protected string currentSortOrder;

		public void InitializeReportCommands(ConnectionObject _PririRixConnection, FormNumbers _FormNumber)
		{
			PririRixConnection = _PririRixConnection;
			FormNumber = _FormNumber;
			if (SpecialInitialization != null)
				SpecialInitialization(this, new EventArgs());
			sqlDA = new System.Data.SqlClient.SqlDataAdapter();
			SqlDataTable = new System.Data.DataTable();
			CreateReportCommand();
		}

		/// <summary>
		/// Binds the command to the current connection and transaction at fill time and clears the
		/// table first, so each call replaces rows rather than appending them. Any parameter values
		/// must already be set on ReportCommand.
		/// </summary>
		public void ReportFillTable()
		{
			ReportCommand.Connection = PririRixConnection.SqlConnection;
			ReportCommand.Transaction = PririRixConnection.SqlTransaction;
			SqlDataTable.Clear();
			sqlDA.SelectCommand = ReportCommand;
			sqlDA.Fill(SqlDataTable);
		}

		protected abstract void CreateReportCommand();

        public string CurrentSortOrder
        {
            get { return currentSortOrder; }
            set { currentSortOrder = value; }
        }
	}
}
