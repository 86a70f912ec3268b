/*
 * Runs a single-table editing form. InitializeFormDataProvider puts subclass-built insert, delete
 * and update commands into the shared adapter and binds the table to BindSource; callers then
 * fill, add, edit, delete, undo and save rows through it. Fills and saves point the adapter
 * commands at the connection and transaction held in PririRixConnection, run the adapter, refresh
 * the current row and report count and position through RecordCountChanged. Subclasses supply the
 * table structure, commands and grid setup, and hook SpecialInitialization and
 * GetDeleteParameters.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using ElviTec.Core.Shared;
using ElviTec.Core.Shared.EventArguments;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.DataProvider
{
	public abstract class FormDataProvider : BaseDataProvider
	{
		#region Class Variables

		protected SqlCommand DeleteCommand = new SqlCommand();
		protected SqlCommand InsertCommand = new SqlCommand();
		protected SqlCommand SelectCommand = new SqlCommand();
		protected SqlCommand UpdateCommand = new SqlCommand();
		protected SqlCommand TotalsUpdateCommand = new SqlCommand();

		/// <summary>
		/// Stays 0 unless a caller sets ReplacementID; subclasses pass it to their delete command.
		/// </summary>
		private int replacementID = 0;
		private DataRowView parentFormRow;

		#endregion

		#region Events

		public delegate void RecordCountChangedEventHandler(object sender, RecordCountChangeEventArgs e);
		public event RecordCountChangedEventHandler RecordCountChanged;

		/// <summary>
		/// SpecialInitialization fires before the table structure and commands are built;
		/// GetDeleteParameters fires in DeleteRow before the current row is removed, so handlers
		/// still see that row.
		/// </summary>
		protected event System.EventHandler SpecialInitialization;
		protected event System.EventHandler GetDeleteParameters;
		#endregion

		#region Properties

		public int ReplacementID
		{
			get { return (replacementID); }
			set { replacementID = value; }
		}

		public DataRowView ParentFormRow
		{
			get { return (parentFormRow); }
			set { parentFormRow = value; }
		}

		#endregion

		#region Abstract Methods

		protected abstract void GetTableStructure();
		protected abstract void CreateDeleteCommand();
		protected abstract void CreateInsertCommand();
		protected abstract void CreateUpdateCommand();

		public abstract void SetDataGrid(DataGridView _dg);

		#endregion

		protected FormDataProvider()
		{

		}

		#region Public Methods

		/// <summary>
		/// Order matters: the fields are set before SpecialInitialization, and GetTableStructure
		/// must create SqlDataTable before BindSource is bound to it. Each call adds another
		/// PositionChanged handler.
		/// </summary>
		public void InitializeFormDataProvider(ConnectionObject _PririRixConnection, Constants.FormNumbers _FormNumber)
		{
			PririRixConnection = _PririRixConnection;
			FormNumber = _FormNumber;

			if (SpecialInitialization != null) { SpecialInitialization(this, new EventArgs()); }

			GetTableStructure();
			CreateInsertCommand();
			CreateDeleteCommand();
			CreateUpdateCommand();

			// This SelectCommand is the empty one from the field initializer; FillTable later
			// replaces it with the provider's command.
			SqlDataAdapter.SelectCommand = SelectCommand;
			SqlDataAdapter.InsertCommand = InsertCommand;
			SqlDataAdapter.DeleteCommand = DeleteCommand;
			SqlDataAdapter.UpdateCommand = UpdateCommand;

			BindSource.DataSource = SqlDataTable;
			BindSource.RaiseListChangedEvents = true;
			BindSource.PositionChanged += new EventHandler(BindSource_PositionChanged);
		}

		private void BindSource_PositionChanged(object sender, EventArgs e)
		{
			// Skipped while binding is suspended or a delete is in progress, so removing the row
			// in DeleteRow does not refresh or report mid-delete; UpdateTable reports once the
			// delete is saved.
			if (!(BindSource.IsBindingSuspended || (editMode == EditModesEnum.deleteMode)))
			{
				GetCurrentRow();

				if (RecordCountChanged != null)
				{
					RecordCountChangeEventArgs count_change_e =
						new RecordCountChangeEventArgs(BindSource.Count, BindSource.Position);
					RecordCountChanged(this, count_change_e);
				}
			}
		}

		public void BindCurrentRow()
		{
			DataRowBind.DataSource = BindSource.Current;
		}

		public void ClearTable()
		{
			SqlDataTable.Clear();
			ResetBindings();

			// An emptied table is reported as count 0 at position 0.
			if (RecordCountChanged != null)
			{ RecordCountChanged(this, new RecordCountChangeEventArgs(0, 0)); }
		}

		public void CreateNewRow()
		{
			addingRecord = true;
			editMode = EditModesEnum.addMode;
			// AddNew adds a row to the bound table and returns its DataRowView, which DataRowBind
			// then shows.
			DataRowBind.DataSource = BindSource.AddNew();
			// Mono's BindingSource stays on the old row after AddNew, so the new row is made current here.
			BindSource.Position = BindSource.IndexOf(DataRowBind.DataSource);
			GetCurrentRow();
		}

		public void DeleteRow()
		{
			// Does nothing unless the form is in add or edit mode. Both modes also pass
			// UpdateTable's check, so the removal is written straight to the database and editMode
			// ends as browse.
			if ((FormControlMode == Constants.ControlModeEnum.addMode) ||
				(FormControlMode == Constants.ControlModeEnum.editMode))
			{
				deletingRecord = true;
				editMode = EditModesEnum.deleteMode;

				if (GetDeleteParameters != null)
				{ GetDeleteParameters(this, new EventArgs()); }


				BindSource.RemoveCurrent();
				UpdateTable();
				deletingRecord = false;
			}

		}

		/// <summary>
		/// Copies the current criteria, filter, sort, type search, record limit and foreign key
		/// into selectCommandProvider, builds its command and keeps it as SelectCommand, so later
		/// saves also set that command's transaction.
		/// </summary>
		public void FillTable()
		{
            selectCommandProvider.PririRixConnection = PririRixConnection;
            selectCommandProvider.CurrentCriteria = CurrentCriteria;
            selectCommandProvider.CurrentIntegerCriteria = CurrentIntegerCriteria;
            selectCommandProvider.CurrentFilter = currentFilter;
            selectCommandProvider.CurrentMaxRecords = currentMaxRecords;
            selectCommandProvider.CurrentSortOrder = currentSortOrder;
            selectCommandProvider.CurrentTypeSearch = currentTypeSearch;
            selectCommandProvider.ForeignKey = foreignKey;
			selectCommandProvider.InsideRepair = insideRepair;

            selectCommandProvider.CreateSelectCommand();
            SelectCommand = selectCommandProvider.SelectCommand;

			SqlDataAdapter.SelectCommand = SelectCommand;
			SqlDataAdapter.SelectCommand.Connection = PririRixConnection.SqlConnection;
			SqlDataAdapter.SelectCommand.Transaction = PririRixConnection.SqlTransaction;
			// Cleared first so the fetched rows replace the previous result rather than adding to
			// it.
			SqlDataTable.Clear();
			SqlDataAdapter.Fill(SqlDataTable);
			GetCurrentRow();

			if (RecordCountChanged != null)
			{
				RecordCountChangeEventArgs count_change_e =
					new RecordCountChangeEventArgs(BindSource.Count, BindSource.Position);
				RecordCountChanged(this, count_change_e);
			}
		}

		public void EditRow()
		{
			addingRecord = false;
			SqlDataTable.GetChanges();
			GetCurrentRow();
			// A save ends the row's edit; without a new one each box written reloads the others.
			CurrentRow.BeginEdit();

			editMode = EditModesEnum.editMode;
		}

		/// <summary>
		/// Reverts every row in the table, including discarding rows added since the last accept;
		/// editMode and the bindings are left unchanged.
		/// </summary>
		public void RejectChanges()
		{
			SqlDataTable.RejectChanges();
			addingRecord = false;
			deletingRecord = false;
		}

		public void ResetBindings()
		{
			BindSource.ResetBindings(false);
		}

		public void UndoRow()
		{
			// The pending edit is cancelled before RejectChanges restores the table. DataRowBind
			// is then rebound to BindSource.Current, because an undone added row disappears and
			// the current item changes.
			BindSource.CancelEdit();
			SqlDataTable.RejectChanges();
			BindCurrentRow();
			DataRowBind.ResetBindings(false);

			if (RecordCountChanged != null)
			{ RecordCountChanged(this, new RecordCountChangeEventArgs(BindSource.Count, BindSource.Position)); }
			editMode = EditModesEnum.browseMode;
		}

		public void UpdateTable()
		{
			// Writes only in add, delete, edit or save-work-to-date control modes; in any other
			// mode nothing is sent, but editMode still becomes browse below.
			if ((FormControlMode == Constants.ControlModeEnum.addMode) ||
				(FormControlMode == Constants.ControlModeEnum.deleteMode) ||
				(FormControlMode == Constants.ControlModeEnum.editMode) ||
				(FormControlMode == Constants.ControlModeEnum.saveWorkToDateMode))
			{
				// Reassigned on every save, so each command uses whatever connection and
				// transaction PririRixConnection holds at that moment.
				SqlDataAdapter.UpdateCommand.Transaction = PririRixConnection.SqlTransaction;
				SqlDataAdapter.InsertCommand.Transaction = PririRixConnection.SqlTransaction;
				SqlDataAdapter.DeleteCommand.Transaction = PririRixConnection.SqlTransaction;
				SqlDataAdapter.SelectCommand.Transaction = PririRixConnection.SqlTransaction;

				SqlDataAdapter.UpdateCommand.Connection = PririRixConnection.SqlConnection;
				SqlDataAdapter.InsertCommand.Connection = PririRixConnection.SqlConnection;
				SqlDataAdapter.DeleteCommand.Connection = PririRixConnection.SqlConnection;
				SqlDataAdapter.SelectCommand.Connection = PririRixConnection.SqlConnection;

				// Commits the in-progress edit into the DataTable first; otherwise the adapter
				// would not send it.
				BindSource.EndEdit();
				SqlDataAdapter.Update(SqlDataTable);

				// Marks all rows unchanged so a following Update does not send them again.
				SqlDataTable.AcceptChanges();

				GetCurrentRow();

				if (RecordCountChanged != null)
				{
					RecordCountChangeEventArgs count_change_e =
						new RecordCountChangeEventArgs(BindSource.Count, BindSource.Position);
					RecordCountChanged(this, count_change_e);
				}
			}
			editMode = EditModesEnum.browseMode;
		}

		/// <summary>
		/// Same write as UpdateTable, but delete mode is excluded, RecordCountChanged is not
		/// raised, and EditRow reopens an edit on the current row so the user keeps editing after
		/// the save.
		/// </summary>
		public void SaveWorkToDate()
		{
			if ((FormControlMode == Constants.ControlModeEnum.addMode) ||
				(FormControlMode == Constants.ControlModeEnum.editMode) ||
				(FormControlMode == Constants.ControlModeEnum.saveWorkToDateMode))
			{
				SqlDataAdapter.UpdateCommand.Transaction = PririRixConnection.SqlTransaction;
				SqlDataAdapter.InsertCommand.Transaction = PririRixConnection.SqlTransaction;
				SqlDataAdapter.DeleteCommand.Transaction = PririRixConnection.SqlTransaction;
				SqlDataAdapter.SelectCommand.Transaction = PririRixConnection.SqlTransaction;

				SqlDataAdapter.UpdateCommand.Connection = PririRixConnection.SqlConnection;
				SqlDataAdapter.InsertCommand.Connection = PririRixConnection.SqlConnection;
				SqlDataAdapter.DeleteCommand.Connection = PririRixConnection.SqlConnection;
				SqlDataAdapter.SelectCommand.Connection = PririRixConnection.SqlConnection;

				BindSource.EndEdit();
				SqlDataAdapter.Update(SqlDataTable);

				SqlDataTable.AcceptChanges();

				GetCurrentRow();

				EditRow();
			}
		}

		/// <summary>
		/// Returns the provider's most recent command, which is the same one FillTable stored in
		/// SelectCommand.
		/// </summary>
		public SqlCommand SQLSelectCommand
		{
			get { return selectCommandProvider.SelectCommand; }
		}

		/// <summary>
		/// Unlike EditRow, no BeginEdit is started on the current row.
		/// </summary>
		public void ViewRow()
		{
			addingRecord = false;
			editMode = EditModesEnum.viewMode;
			SqlDataTable.GetChanges();
			GetCurrentRow();
		}

		#endregion
	}
}
