/*
 * Defines the in-memory shape of an injured-employee record: a DataTable of 47 typed columns with
 * per-column defaults, named "InjuredEmployeeTable". It also supplies this table's filter, sort
 * and type-search lists, which are all empty. A third part lays out the DataGridView columns that
 * show these rows. The override of SQLDataTable is what gives new rows their starting values, so
 * changing a DefaultValue here changes what every freshly added row holds before any field is
 * filled in.
 */
namespace ElviTec.DataProviders.IncidentTables.InjuredEmployeeTable
{
    /// <summary>
    /// Overrides the BaseTableStructure members to describe one table; it keeps no state between
    /// calls, so each method builds its result from scratch.
    /// </summary>
    public class InjuredEmployeeTableStructure : Core.DataProvider.BaseTableStructure
    {
        /// <summary>
        /// Builds a new DataTable on every call, adding the columns in a fixed order and naming the
        /// table only after the last column is in place.
        /// </summary>
        public override System.Data.DataTable SQLDataTable()
        {
            // A fresh table per call means callers that add rows or change defaults on one
            // returned table do not affect tables returned by later calls.
            System.Data.DataTable _table = new System.Data.DataTable();
            // One variable is reused for every column, but each block assigns a new DataColumn
            // before setting it, because a DataColumn can belong to only one table and adding the
            // same instance again would throw.
            System.Data.DataColumn _column = new System.Data.DataColumn();
            _column.ColumnName = "InjuredEmployeeID";
            _column.DataType = typeof(int);
            // Key and lookup columns start at 0, so a new row carries 0 in InjuredEmployeeID,
            // IncidentMasterID and EmployeeID until real values are copied in.
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "IncidentMasterID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "FirstName";
            _column.DataType = typeof(string);
            // Text columns default to an empty string rather than DBNull, so code reading a new
            // row's name or address gets "" instead of having to test for a null value.
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "MiddleInitial";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "LastName";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeAddress";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeCity";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeState";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeePostalCode";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "MaleEmployee";
            _column.DataType = typeof(bool);
            // New rows start with MaleEmployee set to true; a form that never touches this flag
            // leaves it true.
            _column.DefaultValue = true;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeBirthDate";
            _column.DataType = typeof(System.DateTime);
            // The birth and hire dates are given null as their default instead of a date, unlike
            // StartWorkDateTime and NoticeDate, which take a real timestamp.
            _column.DefaultValue = null;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeDateHired";
            _column.DataType = typeof(System.DateTime);
            _column.DefaultValue = null;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "JobTitleID";
            _column.DataType = typeof(int);
            // JobTitleID starts at 0, unlike VehicleInsuranceID further down, whose default is 1.
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "JobTitleCode";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "InjuryClassID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            // InjuryClassID and IllnessTypeID both start at 0, like the other ID columns in this
            // table.
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "IllnessTypeID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "NumberOfDaysFromWork";
            _column.DataType = typeof(int);
            // The day counts start at zero, so a new record reads as no days away from work and no
            // days restricted until they are set.
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "NumberOfDaysRestricted";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "HealthCareProfessionalName";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "TreatmentFacilityName";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "TreatmentFacilityAddress";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "TreatmentFacilityCity";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "TreatmentFacilityState";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "TreatmentFacilityPostalCode";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmergencyRoom";
            _column.DataType = typeof(bool);
            // Both treatment flags start false, the opposite of the true defaults on MaleEmployee,
            // ReceivedCIP and NormalWorkLocation.
            _column.DefaultValue = false;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "HospitalStay";
            _column.DataType = typeof(bool);
            _column.DefaultValue = false;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "StartWorkDateTime";
            _column.DataType = typeof(System.DateTime);
            // DateTime.Now is read once, when this method runs, and stored as the default; every
            // row added to this table gets that same moment. For example, a table built at 09:00
            // and a row added at 09:30 give the row 09:00, not 09:30.
            _column.DefaultValue = System.DateTime.Now;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "WorkBeforeIncident";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "InjuryDescription";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "SourceOfHarm";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "DateOfDeath";
            // DateOfDeath is the only date column that sets no DefaultValue, so it keeps the
            // DataColumn default of DBNull.Value in new rows.
            _column.DataType = typeof(System.DateTime);
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeStatement";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "ReceivedCIP";
            _column.DataType = typeof(bool);
            // ReceivedCIP defaults to true, while its companion CIPDate below gets null as its
            // default rather than a date.
            _column.DefaultValue = true;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "CIPDate";
            _column.DataType = typeof(System.DateTime);
            _column.DefaultValue = null;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeNoticed";
            _column.DataType = typeof(bool);
            // This flag and WritenNotice default to true, and NoticeDate to the time the table is
            // built, since no control sets them and the table takes no null notice date.
            _column.DefaultValue = true;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "NoticeEmployee";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "NoticeDate";
            _column.DataType = typeof(System.DateTime);
            _column.DefaultValue = System.DateTime.Now;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "WritenNotice";
            _column.DataType = typeof(bool);
            _column.DefaultValue = true;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "NormalWorkLocation";
            _column.DataType = typeof(bool);
            // NormalWorkLocation defaults to true; WhyEmployeeAtLocation next to it starts empty.
            _column.DefaultValue = true;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "WhyEmployeeAtLocation";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "EmployeeSupervisor";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "SupervisorWitnessed";
            // SupervisorWitnessed is typed as a string, not a bool, so it defaults to an empty
            // string like the other text columns.
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            // Defaults to true, while VehicleOwner and TagNumber start empty and VehicleInsuranceID
            // at 1.
            _column.ColumnName = "ResultOfLicenseVehicle";
            _column.DataType = typeof(bool);
            _column.DefaultValue = true;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "VehicleOwner";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "TagNumber";
            _column.DataType = typeof(string);
            _column.DefaultValue = string.Empty;
            _table.Columns.Add(_column);

            _column = new System.Data.DataColumn();
            _column.ColumnName = "VehicleInsuranceID";
            _column.DataType = typeof(int);
            // No control sets it, and the select joins InsuranceCompanyTable, so new rows take its
            // UNKNOWN row 1, as the table's own default does.
            _column.DefaultValue = 1;
            _table.Columns.Add(_column);



            // The table name is set after all columns are added; it has no effect on the columns
            // themselves but identifies this table by name to any code that looks it up that way.
            _table.TableName = "InjuredEmployeeTable";
            return _table;
        }

        /// <summary>
        /// Returns a new, empty list on each call, so no filter entries are offered for this table.
        /// </summary>
        public override System.Collections.Generic.List<string> FilterList()
        {
            System.Collections.Generic.List<string> _list = new System.Collections.Generic.List<string>();
            return _list;
        }

        /// <summary>
        /// Same pattern as FilterList: a new empty list, so there are no sort order entries.
        /// </summary>
        public override System.Collections.Generic.List<string> SortOrderList()
        {
            System.Collections.Generic.List<string> _list = new System.Collections.Generic.List<string>();
            return _list;
        }

        /// <summary>
        /// Also empty, so no type-search entries are supplied for this table.
        /// </summary>
        public override System.Collections.Generic.List<string> TypeSearchList()
        {
            System.Collections.Generic.List<string> _list = new System.Collections.Generic.List<string>();
            return _list;
        }

        /// <summary>
        /// Appends nine columns to the given grid in display order: last name, first name, job
        /// title code, both day counts, both treatment flags, illness type code and the employee
        /// statement. It adds columns without clearing any the grid already holds.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            // The provider builds each grid column through its own method; one instance serves all
            // nine calls.
            Core.ResourceFiles.DataColumnProvider _dataColumnProvider = new Core.ResourceFiles.DataColumnProvider();
            // Only the two name columns are requested with true; the other seven pass false.
            _dg.Columns.Add(_dataColumnProvider.LastName(true));
            _dg.Columns.Add(_dataColumnProvider.FirstName(true));
            _dg.Columns.Add(_dataColumnProvider.JobTitleCode(false));
            _dg.Columns.Add(_dataColumnProvider.NumberOfDaysFromWork(false));
            _dg.Columns.Add(_dataColumnProvider.NumberOfDaysRestricted(false));
            _dg.Columns.Add(_dataColumnProvider.EmergencyRoom(false));
            _dg.Columns.Add(_dataColumnProvider.HospitalStay(false));
            // This grid column is requested as IllnessTypeCode, while the DataTable built above
            // holds IllnessTypeID and has no column of that name.
            _dg.Columns.Add(_dataColumnProvider.IllnessTypeCode(false));
            _dg.Columns.Add(_dataColumnProvider.EmployeeStatement(false));

            _dataColumnProvider = null;
        }
	}
}
