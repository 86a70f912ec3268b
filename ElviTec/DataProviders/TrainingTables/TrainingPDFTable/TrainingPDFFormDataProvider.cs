/*
 * Connects the training-PDF form to its table structure, its select command and the three stored
 * procedures that write changes back. The constructor subscribes a handler that names
 * TrainingPDFID as both the code and the key field, and it installs TrainingPDFSelectCommand as
 * the select provider. GetTableStructure copies the DataTable and the option lists out of the
 * shared _table instance, and SetDataGrid hands grid setup to that same instance. The delete,
 * insert and update commands bind each parameter to a DataTable column by name and row version, so
 * the values come from each changed row rather than being set here.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.TrainingTables.TrainingPDFTable
{
    public class TrainingPDFFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// One structure instance serves both GetTableStructure and SetDataGrid for the life of
        /// this provider.
        /// </summary>
        TrainingPDFTableStructure _table = new TrainingPDFTableStructure();

        public TrainingPDFFormDataProvider()
        {
            this.SpecialInitialization += new EventHandler(TrainingPDFFormDataProvider_SpecialInitialization);
            selectCommandProvider = new TrainingPDFSelectCommand();
        }

        /// <summary>
        /// Code and key point at the same column, so the numeric ID also serves as the record code.
        /// </summary>
        void TrainingPDFFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            PrimaryCodeFieldName = "TrainingPDFID";
            PrimaryKeyFieldName = "TrainingPDFID";
        }

        protected override void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[TrainingPDFTable_Delete]";
            // Each parameter reads the Original row version, so the procedure receives the values
            // as they were loaded, not any edits made since. Size, precision and scale are 0 and
            // no value is given; the value comes from the named source column. That name must
            // match a column of the DataTable exactly, or the row's value cannot be mapped.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_TrainingPDFID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingPDFID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_TrainingScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingScheduleID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[TrainingPDFTable_Insert]";
            // Insert sends the five data columns from the Current row version; no TrainingPDFID
            // parameter is passed.
            InsertCommand.Parameters.Add(new SqlParameter("@TrainingScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingScheduleID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[TrainingPDFTable_Update]";
            // There are twelve parameters in all. The six columns come first in their Current
            // version, then the same six in their Original version, so the procedure gets both the
            // edited values and the values the row was loaded with.
            UpdateCommand.Parameters.Add(new SqlParameter("@TrainingPDFID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "TrainingPDFID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@TrainingScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingScheduleID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_TrainingPDFID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingPDFID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_TrainingScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingScheduleID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void GetTableStructure()
        {
            // _table is first initialized with this provider's connection and form number. The
            // table and the three option lists are then copied onto this provider's own
            // properties.
            _table.InitializeTableStructure(this.PririRixConnection, FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            // Grid columns come from the same structure object, so what the grid shows is decided
            // in TrainingPDFTableStructure.
            _table.SetDataGrid(_dg);
        }
    }
}
