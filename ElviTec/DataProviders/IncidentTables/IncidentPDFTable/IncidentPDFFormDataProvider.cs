/*
 * Moves incident PDF rows between an in-memory DataTable and SQL Server stored procedures for a
 * form. The constructor hooks a SpecialInitialization handler that names IncidentPDFID as both
 * primary key and primary code, and it installs the select command provider. The three
 * Create*Command overrides bind each procedure parameter to a DataTable column and a row version.
 * GetTableStructure and SetDataGrid hand schema, list and grid setup to one
 * IncidentPDFTableStructure instance.
 */
using System;
using System.Data;
using ElviTec.Core.DataProvider;

using ElviTec;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.IncidentPDFTable
{
    public class IncidentPDFFormDataProvider : FormDataProvider
    {

        /// <summary>
        /// One table structure instance serves both GetTableStructure and SetDataGrid for the life
        /// of this provider, so the schema and the grid columns come from the same object.
        /// </summary>
        private IncidentPDFTableStructure _table = new IncidentPDFTableStructure();

        public IncidentPDFFormDataProvider()
        {
            // The key names are not set here but in a handler on the base class event, so they are
            // assigned whenever the base raises SpecialInitialization; the select command provider
            // is assigned at once.
            SpecialInitialization += IncidentPDFFormDataProvider_SpecialInitialization;
            this.selectCommandProvider = new IncidentPDFSelectCommand();
        }

        /// <summary>
        /// IncidentPDFID fills both the key and the code name, since none of the commands below
        /// carry a separate code column for this table.
        /// </summary>
        void IncidentPDFFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            base.PrimaryCodeFieldName = "IncidentPDFID";
            base.PrimaryKeyFieldName = "IncidentPDFID";
        }

        /// <summary>
        /// Each parameter names its source column with DataRowVersion.Original, so when a data
        /// adapter runs this command for a DataRow the values passed are those the row held when
        /// loaded, not later edits. A size of 0 on the VarChar parameters leaves SqlClient to size
        /// them from the value.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[IncidentPDFTable_Delete]";
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentPDFID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentPDFID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Passes the current, edited values of the five data columns. No IncidentPDFID parameter
        /// is added, so the key of a new row is not sent by this command.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[IncidentPDFTable_Insert]";
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Current, false, null, "", "", ""));
        }
        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[IncidentPDFTable_Update]";
            // A size of 4 here and 0 on the other Int parameters behave the same, because
            // SqlClient ignores size for a fixed-length type such as Int.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentPDFID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "IncidentPDFID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentPDFID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentPDFID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// The structure is initialized with the base connection and form number first; after that
        /// the schema, filter, sort order and type-search lists are read from it into the base
        /// class properties.
        /// </summary>
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(base.PririRixConnection, base.FormNumber);
            base.SqlDataTable = _table.SQLDataTable();
            base.FilterList = _table.FilterList();
            base.SortOrderList = _table.SortOrderList();
            base.TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Only passes the grid along; the columns it gets are decided entirely by
        /// IncidentPDFTableStructure.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }
}
