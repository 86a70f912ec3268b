/*
 * Builds the SQL Server commands that save injured-employee rows, and hands the base form data
 * provider a separate select command object for reading. The three Create...Command overrides fill
 * in the CommandType, CommandText and parameter list of insert, update and delete command objects
 * exposed by the base class. Each parameter names a DataRow column and a row version, so an
 * ADO.NET adapter update can copy values out of the row being saved. GetTableStructure and
 * SetDataGrid both go through one InjuredEmployeeTableStructure instance, and GetTableStructure
 * initializes it with the connection and form number before reading its table and lists. The
 * constructor registers a handler that sets the key field names when the base raises
 * SpecialInitialization.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System.Windows.Forms;
namespace ElviTec.DataProviders.IncidentTables.InjuredEmployeeTable {
/// <summary>
/// This class encapsulates all the data logic necessary to populate a data view control with relevant information.
/// </summary>
   public class InjuredEmployeeFormDataProvider: FormDataProvider {
      #region Private Variables
      /// <summary>
      /// One table-structure helper, created along with the provider. GetTableStructure and
      /// SetDataGrid both work against this same instance, so the grid layout and the table and
      /// lists come from whatever state InitializeTableStructure left in it.
      /// </summary>
      private InjuredEmployeeTableStructure _table = new InjuredEmployeeTableStructure();
      #endregion

      #region Public Methods
      /// <summary>
      /// calls the special initialization procedures
      /// </summary>
      public InjuredEmployeeFormDataProvider(): base() {
         // The base constructor has already run when this line executes, so only
         // SpecialInitialization events raised after construction reach the handler. That handler
         // is the only place the key field names are assigned.
         base.SpecialInitialization += new System.EventHandler(InjuredEmployeeFormDataProvider_SpecialInitialization);
         // Reads use this separate InjuredEmployeeSelectCommand object, not a Create...Command
         // override. The class itself only builds the insert, update and delete commands.
         selectCommandProvider = new InjuredEmployeeSelectCommand();
      }

      /// <summary>
      /// Ignores sender and e. Running it more than once is harmless because it only reassigns the
      /// same two constant names.
      /// </summary>
      private void InjuredEmployeeFormDataProvider_SpecialInitialization(object sender, EventArgs e) {
         // The code field and the key field are the same column. It is also the column that the
         // @InjuredEmployeeID and @Original_InjuredEmployeeID parameters below read.
         PrimaryCodeFieldName = "InjuredEmployeeID";
         // Keep this in step with the source column of the key parameters if the key column is
         // ever renamed, since both refer to InjuredEmployeeID by name.
         PrimaryKeyFieldName = "InjuredEmployeeID";
      }
      /// <summary>
      /// Every parameter reads DataRowVersion.Original, because once a DataRow is deleted only its
      /// Original version can be read. The values sent are the ones the row held when it was loaded
      /// or last accepted, and edits made before the delete are ignored. Parameters are appended to
      /// whatever the command already holds.
      /// </summary>
      protected override void CreateDeleteCommand() {
         // With StoredProcedure, CommandText is a procedure name. SqlClient binds the parameters
         // to the procedure by name, so their order here does not matter, but every name must be a
         // parameter the procedure declares.
         DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
         // Schema-qualified, bracketed name of the delete procedure in the dbo schema.
         DeleteCommand.CommandText = "[dbo].[InjuredEmployeeTable_Delete]";
         // Original key of the row to delete. The SqlParameter arguments are, in order: name,
         // type, size, direction, precision, scale, source column, source version, source-column
         // null mapping, value, and three empty XML schema collection names. Size 0 lets SqlClient
         // take the length from the value itself.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_InjuredEmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuredEmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Every column after the key is also sent with its original value, so the procedure
         // receives the whole row as this client last saw it and not only the key.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // EmployeeID is an Int taken from the original row. An empty column is passed as DBNull
         // because this parameter has no null mapping.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // VarChar is the non-Unicode string type. The name fields use it, while the address,
         // city, state and postal-code parameters that follow use Unicode NVarChar.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // The employee address block from here to the postal code is all NVarChar, size 0, so
         // each original string is sent at its own length.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeAddress", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeCity", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeState", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeePostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeePostalCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // A Bit parameter carries a boolean column: a DataRow value of true is sent as 1, false
         // as 0, and DBNull as DBNull.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_MaleEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "MaleEmployee", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // The source-column null mapping argument is true here. Instead of the column value, the
         // parameter receives 1 when the original EmployeeBirthDate is DBNull and 0 otherwise. For
         // example, a row loaded with no birth date sends @IsNull_EmployeeBirthDate = 1 and
         // @Original_EmployeeBirthDate = DBNull, and a row loaded with a date sends 0 and that
         // date.
         DeleteCommand.Parameters.Add(new SqlParameter("@IsNull_EmployeeBirthDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeBirthDate", System.Data.DataRowVersion.Original, true, null, "", "", ""));
         // Paired with the flag above, so a missing original birth date is signalled by the flag
         // rather than only by a NULL value.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeBirthDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeBirthDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Same flag-and-value pair for EmployeeDateHired: an Int flag driven by null mapping,
         // followed by the DateTime value.
         DeleteCommand.Parameters.Add(new SqlParameter("@IsNull_EmployeeDateHired", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeDateHired", System.Data.DataRowVersion.Original, true, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeDateHired", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeDateHired", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // JobTitleID and JobTitleCode are both sent, one as Int and one as NVarChar, each from
         // the original row.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_JobTitleCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // InjuryClassID and IllnessTypeID are Int columns with no null flag, so an empty original
         // is passed straight through as DBNull.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_InjuryClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuryClassID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_IllnessTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // NumberOfDaysFromWork and NumberOfDaysRestricted are Int counts. Unlike the four flagged
         // dates, they get no IsNull companion.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_NumberOfDaysFromWork", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysFromWork", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_NumberOfDaysRestricted", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysRestricted", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // The health-care and treatment-facility text fields from here to the facility postal
         // code are all NVarChar originals.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_HealthCareProfessionalName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "HealthCareProfessionalName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityAddress", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityCity", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityState", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityPostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityPostalCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // EmergencyRoom and HospitalStay are Bit flags taken from the original row, like the
         // other booleans.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmergencyRoom", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmergencyRoom", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_HospitalStay", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "HospitalStay", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // StartWorkDateTime has no IsNull flag, in contrast to EmployeeBirthDate,
         // EmployeeDateHired, DateOfDeath and CIPDate.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_StartWorkDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartWorkDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // DateOfDeath gets the same null-mapped Int flag ahead of its DateTime value. A row
         // loaded without a date of death sends 1 here.
         DeleteCommand.Parameters.Add(new SqlParameter("@IsNull_DateOfDeath", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DateOfDeath", System.Data.DataRowVersion.Original, true, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_DateOfDeath", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "DateOfDeath", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // ReceivedCIP is a Bit. The CIPDate flag-and-value pair follows it.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_ReceivedCIP", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ReceivedCIP", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // CIPDate is the last of the four dates that carry an IsNull flag in the delete command.
         DeleteCommand.Parameters.Add(new SqlParameter("@IsNull_CIPDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CIPDate", System.Data.DataRowVersion.Original, true, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_CIPDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CIPDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // EmployeeNoticed is a Bit, NoticeEmployee an NVarChar and NoticeDate a DateTime without
         // a null flag.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeNoticed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNoticed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_NoticeEmployee", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeEmployee", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_NoticeDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // The parameter and the source column are both spelled WritenNotice. Both are matched by
         // exact name, one to the procedure and one to the DataTable column.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_WritenNotice", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "WritenNotice", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // NormalWorkLocation is a Bit. The VarChar WhyEmployeeAtLocation text follows it.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_NormalWorkLocation", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "NormalWorkLocation", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // WhyEmployeeAtLocation is VarChar, unlike the NVarChar supervisor and vehicle text
         // fields around it.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_WhyEmployeeAtLocation", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WhyEmployeeAtLocation", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeSupervisor", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeSupervisor", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // SupervisorWitnessed is typed NVarChar, not Bit, so its original value is sent as text.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_SupervisorWitnessed", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SupervisorWitnessed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // ResultOfLicenseVehicle is a Bit. VehicleOwner, TagNumber and VehicleInsuranceID follow
         // as NVarChar, NVarChar and Int.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_ResultOfLicenseVehicle", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ResultOfLicenseVehicle", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_VehicleOwner", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleOwner", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_TagNumber", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TagNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Last delete parameter. The original values cover every column except
         // WorkBeforeIncident, InjuryDescription, SourceOfHarm and EmployeeStatement, which appear
         // only as current values in the insert and update commands.
         DeleteCommand.Parameters.Add(new SqlParameter("@Original_VehicleInsuranceID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleInsuranceID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
      }
      /// <summary>
      /// Every insert parameter reads DataRowVersion.Current, so the values just entered in the row
      /// are what get sent. There is no InjuredEmployeeID parameter, so the key held in the new row
      /// is not passed to the procedure.
      /// </summary>
      protected override void CreateInsertCommand() {
         // A stored-procedure call again, with parameters bound by name to the insert procedure's
         // declared parameters.
         InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
         // Schema-qualified name of the insert procedure in the dbo schema.
         InsertCommand.CommandText = "[dbo].[InjuredEmployeeTable_Insert]";
         // IncidentMasterID is the first value sent. None of the insert parameters use null
         // mapping, so an empty column reaches the procedure as DBNull.
         InsertCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // The name fields keep the same VarChar types as the delete command, so the same column
         // is typed alike in every command.
         InsertCommand.Parameters.Add(new SqlParameter("@FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeAddress", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeCity", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeState", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeePostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeePostalCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // MaleEmployee is sent as a Bit from the current row.
         InsertCommand.Parameters.Add(new SqlParameter("@MaleEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "MaleEmployee", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // The birth and hire dates are plain DateTime parameters here. The insert command has no
         // IsNull flags, so a missing date is passed only as DBNull.
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeBirthDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeBirthDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeDateHired", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeDateHired", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // JobTitleID and JobTitleCode both come from the current row, as in the other two
         // commands.
         InsertCommand.Parameters.Add(new SqlParameter("@JobTitleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@JobTitleCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@InjuryClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuryClassID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@IllnessTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Day counts are Int. A blank count in the row is sent as DBNull, not 0.
         InsertCommand.Parameters.Add(new SqlParameter("@NumberOfDaysFromWork", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysFromWork", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@NumberOfDaysRestricted", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysRestricted", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // The health-care and treatment-facility text fields keep their NVarChar types, matching
         // the delete and update commands.
         InsertCommand.Parameters.Add(new SqlParameter("@HealthCareProfessionalName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "HealthCareProfessionalName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityAddress", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityCity", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityState", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityPostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityPostalCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // EmergencyRoom and HospitalStay are Bit values from the current row.
         InsertCommand.Parameters.Add(new SqlParameter("@EmergencyRoom", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmergencyRoom", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@HospitalStay", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "HospitalStay", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@StartWorkDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartWorkDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // WorkBeforeIncident, InjuryDescription and SourceOfHarm, together with EmployeeStatement
         // below, are VarChar text columns that only the insert and update commands send.
         InsertCommand.Parameters.Add(new SqlParameter("@WorkBeforeIncident", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WorkBeforeIncident", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@InjuryDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuryDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@SourceOfHarm", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SourceOfHarm", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // DateOfDeath sits between the description fields and EmployeeStatement. Binding is by
         // name, so this position has no effect on the call.
         InsertCommand.Parameters.Add(new SqlParameter("@DateOfDeath", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "DateOfDeath", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeStatement", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeStatement", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // ReceivedCIP is a Bit and CIPDate the DateTime that follows it. Neither has a null flag
         // on insert.
         InsertCommand.Parameters.Add(new SqlParameter("@ReceivedCIP", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ReceivedCIP", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@CIPDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CIPDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // The notice fields keep the same types as in the delete command: Bit, NVarChar, DateTime
         // and Bit.
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeNoticed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNoticed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@NoticeEmployee", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeEmployee", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@NoticeDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Same WritenNotice spelling as in the delete command, for both the name and the source
         // column.
         InsertCommand.Parameters.Add(new SqlParameter("@WritenNotice", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "WritenNotice", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@NormalWorkLocation", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "NormalWorkLocation", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // WhyEmployeeAtLocation stays VarChar here as well.
         InsertCommand.Parameters.Add(new SqlParameter("@WhyEmployeeAtLocation", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WhyEmployeeAtLocation", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@EmployeeSupervisor", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeSupervisor", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@SupervisorWitnessed", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SupervisorWitnessed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // The vehicle fields close the insert list in the same order as the delete list.
         InsertCommand.Parameters.Add(new SqlParameter("@ResultOfLicenseVehicle", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ResultOfLicenseVehicle", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@VehicleOwner", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleOwner", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         InsertCommand.Parameters.Add(new SqlParameter("@TagNumber", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TagNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Last insert parameter. The insert list has 46 entries, one for every column except
         // InjuredEmployeeID.
         InsertCommand.Parameters.Add(new SqlParameter("@VehicleInsuranceID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleInsuranceID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
      }
      /// <summary>
      /// Fills the base UpdateCommand with two sets of parameters: the current value of every
      /// column, including the key, and then the original value of most columns. An adapter update
      /// reads each set from the matching DataRowVersion of the same modified row, so the procedure
      /// gets both what the row now holds and what it held when last loaded or accepted.
      /// </summary>
      protected override void CreateUpdateCommand() {
         // Stored-procedure call with name binding, as for insert and delete.
         UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
         // Schema-qualified name of the update procedure in the dbo schema.
         UpdateCommand.CommandText = "[dbo].[InjuredEmployeeTable_Update]";
         // Current key value, the only parameter in this file declared with size 4 rather than 0.
         // 4 is the byte width of an Int.
         UpdateCommand.Parameters.Add(new SqlParameter("@InjuredEmployeeID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "InjuredEmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // From here to VehicleInsuranceID the parameters match the insert list one for one, all
         // reading DataRowVersion.Current.
         UpdateCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeAddress", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeCity", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeState", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeePostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeePostalCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Bit value from the current row. Unlike the date columns, booleans never get a null flag
         // in any of the three commands.
         UpdateCommand.Parameters.Add(new SqlParameter("@MaleEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "MaleEmployee", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Current dates are plain DateTime values. A cleared date in the row is sent as DBNull.
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeBirthDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeBirthDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeDateHired", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeDateHired", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@InjuryClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuryClassID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@IllnessTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Current day counts. An edit from 3 to 5 sends 5 here, and the original 3 goes to the
         // matching Original_ parameter below.
         UpdateCommand.Parameters.Add(new SqlParameter("@NumberOfDaysFromWork", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysFromWork", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@NumberOfDaysRestricted", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysRestricted", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@HealthCareProfessionalName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "HealthCareProfessionalName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityAddress", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityCity", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityState", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@TreatmentFacilityPostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityPostalCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmergencyRoom", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmergencyRoom", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@HospitalStay", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "HospitalStay", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@StartWorkDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartWorkDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // The four VarChar text columns appear in the current set but have no Original_
         // counterparts below.
         UpdateCommand.Parameters.Add(new SqlParameter("@WorkBeforeIncident", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WorkBeforeIncident", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@InjuryDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuryDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@SourceOfHarm", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SourceOfHarm", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Current DateOfDeath, sent as DBNull when the row has none.
         UpdateCommand.Parameters.Add(new SqlParameter("@DateOfDeath", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "DateOfDeath", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeStatement", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeStatement", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@ReceivedCIP", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ReceivedCIP", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@CIPDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CIPDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeNoticed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNoticed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@NoticeEmployee", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeEmployee", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@NoticeDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Current WritenNotice value, with the same spelling as elsewhere.
         UpdateCommand.Parameters.Add(new SqlParameter("@WritenNotice", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "WritenNotice", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@NormalWorkLocation", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "NormalWorkLocation", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@WhyEmployeeAtLocation", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WhyEmployeeAtLocation", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeSupervisor", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeSupervisor", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@SupervisorWitnessed", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SupervisorWitnessed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@ResultOfLicenseVehicle", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ResultOfLicenseVehicle", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@VehicleOwner", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleOwner", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@TagNumber", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TagNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // End of the 47 current-value parameters.
         UpdateCommand.Parameters.Add(new SqlParameter("@VehicleInsuranceID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleInsuranceID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
         // Start of the original-value set, read from DataRowVersion.Original. For example, a row
         // loaded with NumberOfDaysFromWork 3 and edited to 5 sends @NumberOfDaysFromWork = 5 and
         // @Original_NumberOfDaysFromWork = 3.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_InjuredEmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuredEmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // The original name fields keep the VarChar types of their current counterparts.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeAddress", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeCity", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeState", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeePostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeePostalCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_MaleEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "MaleEmployee", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Unlike the delete command, the update command has no @IsNull_ flags, so original dates
         // such as EmployeeBirthDate are passed only as their value, or DBNull when empty.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeBirthDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeBirthDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeDateHired", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeDateHired", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_InjuryClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InjuryClassID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_IllnessTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Original day counts, as Int.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_NumberOfDaysFromWork", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysFromWork", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_NumberOfDaysRestricted", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "NumberOfDaysRestricted", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_HealthCareProfessionalName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "HealthCareProfessionalName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityAddress", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityAddress", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityCity", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityCity", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityState", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityState", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_TreatmentFacilityPostalCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TreatmentFacilityPostalCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Original EmergencyRoom and HospitalStay Bit values.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmergencyRoom", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmergencyRoom", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_HospitalStay", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "HospitalStay", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_StartWorkDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartWorkDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // The DateOfDeath original comes straight after StartWorkDateTime, because the text
         // columns between them in the current set have no original values.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_DateOfDeath", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "DateOfDeath", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_ReceivedCIP", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ReceivedCIP", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Original CIPDate, with no null flag, unlike in the delete command.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_CIPDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CIPDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeNoticed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNoticed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_NoticeEmployee", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeEmployee", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_NoticeDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "NoticeDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Original WritenNotice, with the same spelling as its current counterpart.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_WritenNotice", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "WritenNotice", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_NormalWorkLocation", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "NormalWorkLocation", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_WhyEmployeeAtLocation", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WhyEmployeeAtLocation", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeSupervisor", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeSupervisor", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_SupervisorWitnessed", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SupervisorWitnessed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // The original vehicle fields close the set in the same order as the current ones.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_ResultOfLicenseVehicle", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ResultOfLicenseVehicle", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_VehicleOwner", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleOwner", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_TagNumber", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "TagNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
         // Last original-value parameter. The original set has 43 entries: every column except the
         // four VarChar text columns.
         UpdateCommand.Parameters.Add(new SqlParameter("@Original_VehicleInsuranceID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "VehicleInsuranceID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
      }
      /// <summary>
      /// Prepares the shared table structure for the current connection and form number, then
      /// copies its data table and three lists into the provider's properties.
      /// </summary>
      protected override void GetTableStructure() {
         // Initialization comes first, using PririRixConnection and FormNumber as the base
         // provides them. The four reads below all take from this same instance after the call.
         _table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);
         // The data table the provider works against comes from the structure rather than being
         // built here.
         this.SqlDataTable = _table.SQLDataTable();
         // The filter, sort order and type search lists are copied as the structure returns them.
         // Whether each call builds a new list or returns a stored one depends on the structure
         // class.
         this.FilterList = _table.FilterList();
         this.SortOrderList = _table.SortOrderList();
         // The type search list is the last value taken from the structure.
         this.TypeSearchList = _table.TypeSearchList();
      }

      #region DataGrid Settings

      /// <summary>
      /// Sets the column header text and width for the given data grid
      /// </summary>
      /// <param name="_dg">The data grid to set headers font and column widths</param>
      public override void SetDataGrid(DataGridView _dg) {
         // Column headers and widths are set entirely by the shared table structure, and this
         // override adds nothing of its own, so grid layout changes belong in
         // InjuredEmployeeTableStructure.
         _table.SetDataGrid(_dg);
      }
      #endregion
      #endregion
  }
}
