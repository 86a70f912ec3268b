/*
 * Builds the SQL Server stored procedures that read and write injured-employee rows tied to an
 * incident: a select by incident, an update, an insert, a delete, and a report across a range of
 * incidents. The constructor hooks six handlers to events of the StoredProcedures base class, and
 * each handler sends one CREATE PROCEDURE batch over the shared SQLConnection through the shared
 * sqlCommand field. The base-select handler fills baseSelectCommand with a column list and its
 * joins. The select, update, insert and report handlers paste that text into their own, so it must
 * run before them. Running the handlers only creates the procedures; it never runs them.
 */
using ElviTec.ValroRia.StoredProcedureStandard;
using System;

namespace ElviTec.ValroRia.IncidentTables {

	/// <summary>
	/// Derives from StoredProcedures, which supplies the events wired below and the
	/// baseSelectCommand, sqlCommand and SQLConnection members this class writes and reads. Nothing
	/// here raises those events, so when and in what order the procedures get created is decided by
	/// the base class.
	/// </summary>
	public class InjuredEmployeeTable : StoredProcedures {

		/// <summary>
		/// Only subscribes handlers and sends no SQL; nothing reaches the database until the base
		/// class raises the events. The select, update, insert and report handlers read
		/// baseSelectCommand at the moment they run, so CreateBaseSelectCommand has to be raised
		/// before those four.
		/// </summary>
		public InjuredEmployeeTable() {
			CreateBaseSelectCommand += InjuredEmployeeTable_CreateBaseSelectCommand;
			CreateSelectCommand += InjuredEmployeeTable_CreateSelectCommand;
			CreateUpdateCommand += InjuredEmployeeTable_CreateUpdateCommand;
			CreateInsertCommand += InjuredEmployeeTable_CreateInsertCommand;
			CreateDeleteCommand += InjuredEmployeeTable_CreateDeleteCommand;
			CreateReportCommands += InjuredEmployeeTable_CreateReportCommands;
		}

		/// <summary>
		/// Sets baseSelectCommand to the text that follows SELECT in every reading procedure: the
		/// column list and the FROM clause with its joins, but no SELECT keyword and no WHERE. Each
		/// user puts "SELECT " in front and appends its own WHERE clause. The text ends in a
		/// newline and spaces, so an appended "Where" stays a separate word.
		/// </summary>
		private void InjuredEmployeeTable_CreateBaseSelectCommand(object sender, EventArgs e) {
			// Every returned column comes from InjuredEmployeeTable; the five INNER JOINs add no
			// columns and act only as filters. A row appears only if its EmployeeID, JobTitleID,
			// InjuryClassID, IllnessTypeID and VehicleInsuranceID each match a row in the joined
			// table. A row with a NULL or unmatched value in any of them, such as a
			// VehicleInsuranceID absent from InsuranceCompanyTable, is left out of every result
			// built from this text. A new column must be added here as well as to the insert and
			// update procedures.
			baseSelectCommand = @"

                 [InjuredEmployeeTable].[InjuredEmployeeID]
                , [InjuredEmployeeTable].[IncidentMasterID]
                , [InjuredEmployeeTable].[EmployeeID]
                , [InjuredEmployeeTable].[FirstName]
                , [InjuredEmployeeTable].[MiddleInitial]
                , [InjuredEmployeeTable].[LastName]
                , [InjuredEmployeeTable].[EmployeeAddress]
                , [InjuredEmployeeTable].[EmployeeCity]
                , [InjuredEmployeeTable].[EmployeeState]
                , [InjuredEmployeeTable].[EmployeePostalCode]
                , [InjuredEmployeeTable].[MaleEmployee]
                , [InjuredEmployeeTable].[EmployeeBirthDate]
                , [InjuredEmployeeTable].[EmployeeDateHired]
                , [InjuredEmployeeTable].[JobTitleID]
                , [InjuredEmployeeTable].[JobTitleCode]
                , [InjuredEmployeeTable].[InjuryClassID]
                , [InjuredEmployeeTable].[IllnessTypeID]
                , [InjuredEmployeeTable].[NumberOfDaysFromWork]
                , [InjuredEmployeeTable].[NumberOfDaysRestricted]
                , [InjuredEmployeeTable].[HealthCareProfessionalName]
                , [InjuredEmployeeTable].[TreatmentFacilityName]
                , [InjuredEmployeeTable].[TreatmentFacilityAddress]
                , [InjuredEmployeeTable].[TreatmentFacilityCity]
                , [InjuredEmployeeTable].[TreatmentFacilityState]
                , [InjuredEmployeeTable].[TreatmentFacilityPostalCode]
                , [InjuredEmployeeTable].[EmergencyRoom]
                , [InjuredEmployeeTable].[HospitalStay]
                , [InjuredEmployeeTable].[StartWorkDateTime]
                , [InjuredEmployeeTable].[WorkBeforeIncident]
                , [InjuredEmployeeTable].[InjuryDescription]
                , [InjuredEmployeeTable].[SourceOfHarm]
                , [InjuredEmployeeTable].[DateOfDeath]
                , [InjuredEmployeeTable].[EmployeeStatement]
                , [InjuredEmployeeTable].[ReceivedCIP]
                , [InjuredEmployeeTable].[CIPDate]
                , [InjuredEmployeeTable].[EmployeeNoticed]
                , [InjuredEmployeeTable].[NoticeEmployee]
                , [InjuredEmployeeTable].[NoticeDate]
                , [InjuredEmployeeTable].[WritenNotice]
                , [InjuredEmployeeTable].[NormalWorkLocation]
                , [InjuredEmployeeTable].[WhyEmployeeAtLocation]
                , [InjuredEmployeeTable].[EmployeeSupervisor]
                , [InjuredEmployeeTable].[SupervisorWitnessed]
                , [InjuredEmployeeTable].[ResultOfLicenseVehicle]
                , [InjuredEmployeeTable].[VehicleOwner]
                , [InjuredEmployeeTable].[TagNumber]
                , [InjuredEmployeeTable].[VehicleInsuranceID]
                  FROM [dbo].[InjuredEmployeeTable]
                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [InjuredEmployeeTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 
                INNER JOIN [dbo].[JobTitleCodeTable] ON 
                [InjuredEmployeeTable].[JobTitleID] = [JobTitleCodeTable].[JobTitleID] 
                INNER JOIN [dbo].[InjuryClassCodeTable] ON 
                [InjuredEmployeeTable].[InjuryClassID] = [InjuryClassCodeTable].[InjuryClassID] 
                INNER JOIN [dbo].[IllnessTypeCodeTable] ON 
                [InjuredEmployeeTable].[IllnessTypeID] = [IllnessTypeCodeTable].[IllnessTypeID] 
                INNER JOIN [dbo].[InsuranceCompanyTable] ON 
                [InjuredEmployeeTable].[VehicleInsuranceID] = [InsuranceCompanyTable].[InsuranceID] 

                ";
		}

		private void InjuredEmployeeTable_CreateSelectCommand(object sender, EventArgs e) {
			// The body is the base select text spliced between "SELECT  " and the WHERE clause.
			// The splice happens while this handler runs, so the stored procedure keeps whatever
			// baseSelectCommand held at that moment, and later changes to the field do not reach
			// procedures already created. CommandTimeout of 800 is in seconds and covers only
			// sending this CREATE batch.
			sqlCommand = new System.Data.SqlClient.SqlCommand() {
				Connection = SQLConnection,

				CommandText = @"

                CREATE PROCEDURE [dbo].[InjuredEmployeeTable_SelectByIncidentMasterID] 

                @IncidentMasterID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([InjuredEmployeeTable].[IncidentMasterID] = @IncidentMasterID)
                Order By [InjuredEmployeeTable].[LastName], [InjuredEmployeeTable].[FirstName]; 

                END;
                ",

				CommandTimeout = 800
			};
			// ExecuteNonQuery runs the CREATE PROCEDURE batch, so the procedure becomes a database
			// object. It needs SQLConnection open, and SQL Server rejects the batch with a
			// SqlException if a procedure with this name already exists. WITH ENCRYPTION in the
			// text keeps the stored definition from being read back through sys.sql_modules or
			// sp_helptext.
			sqlCommand.ExecuteNonQuery();
		}

		private void InjuredEmployeeTable_CreateUpdateCommand(object sender, EventArgs e) {
			// Example: a caller reads a row with LastName 'Smith', someone else saves it as
			// 'Smyth', and the caller then updates with @Original_LastName 'Smith'. The comparison
			// fails, no row changes, and the trailing SELECT still returns the row showing
			// 'Smyth'. Only EmployeeBirthDate, EmployeeDateHired, DateOfDeath and CIPDate accept a
			// stored NULL, whatever original was passed. Under the default ANSI_NULLS setting, a
			// stored NULL in any other compared column never matches. WorkBeforeIncident,
			// InjuryDescription, SourceOfHarm and EmployeeStatement are not compared, so edits to
			// them never block an update.
			sqlCommand = new System.Data.SqlClient.SqlCommand() {
				Connection = SQLConnection,

				CommandText = @"

                CREATE PROCEDURE [dbo].[InjuredEmployeeTable_Update] 

                @InjuredEmployeeID Int,  
                @IncidentMasterID Int,  
                @EmployeeID Int, 
                @FirstName VarChar(15), 
                @MiddleInitial VarChar(1), 
                @LastName VarChar(20), 
                @EmployeeAddress VarChar(40), 
                @EmployeeCity VarChar(20), 
                @EmployeeState VarChar(4), 
                @EmployeePostalCode VarChar(10), 
                @MaleEmployee Bit, 
                @EmployeeBirthDate DateTime, 
                @EmployeeDateHired DateTime, 
                @JobTitleID Int, 
                @JobTitleCode VarChar(30), 
                @InjuryClassID Int, 
                @IllnessTypeID Int, 
                @NumberOfDaysFromWork  Int, 
                @NumberOfDaysRestricted Int, 
                @HealthCareProfessionalName VarChar(40), 
                @TreatmentFacilityName VarChar(40), 
                @TreatmentFacilityAddress VarChar(40), 
                @TreatmentFacilityCity VarChar(20), 
                @TreatmentFacilityState VarChar(4), 
                @TreatmentFacilityPostalCode VarChar(10), 
                @EmergencyRoom Bit, 
                @HospitalStay Bit, 
                @StartWorkDateTime DateTime, 
                @WorkBeforeIncident VarChar(Max), 
                @InjuryDescription VarChar(Max), 
                @SourceOfHarm VarChar(Max), 
                @DateOfDeath DateTime, 
                @EmployeeStatement VarChar(Max), 
                @ReceivedCIP Bit, 
                @CIPDate DateTime, 
                @EmployeeNoticed Bit, 
                @NoticeEmployee VarChar(30), 
                @NoticeDate DateTime, 
                @WritenNotice Bit, 
                @NormalWorkLocation Bit, 
                @WhyEmployeeAtLocation VarChar(180), 
                @EmployeeSupervisor VarChar(30), 
                @SupervisorWitnessed VarChar(10),
                @ResultOfLicenseVehicle Bit, 
                @VehicleOwner VarChar(10), 
                @TagNumber VarChar(10), 
                @VehicleInsuranceID  Int, 


                @Original_InjuredEmployeeID Int,  
                @Original_IncidentMasterID Int,  
                @Original_EmployeeID Int, 
                @Original_FirstName VarChar(15), 
                @Original_MiddleInitial VarChar(1), 
                @Original_LastName VarChar(20), 
                @Original_EmployeeAddress VarChar(40), 
                @Original_EmployeeCity VarChar(20), 
                @Original_EmployeeState VarChar(4), 
                @Original_EmployeePostalCode VarChar(10), 
                @Original_MaleEmployee Bit, 
                @Original_EmployeeBirthDate DateTime, 
                @Original_EmployeeDateHired DateTime, 
                @Original_JobTitleID Int, 
                @Original_JobTitleCode VarChar(30), 
                @Original_InjuryClassID Int, 
                @Original_IllnessTypeID Int, 
                @Original_NumberOfDaysFromWork  Int, 
                @Original_NumberOfDaysRestricted Int, 
                @Original_HealthCareProfessionalName VarChar(40), 
                @Original_TreatmentFacilityName VarChar(40), 
                @Original_TreatmentFacilityAddress VarChar(40), 
                @Original_TreatmentFacilityCity VarChar(20), 
                @Original_TreatmentFacilityState VarChar(4), 
                @Original_TreatmentFacilityPostalCode VarChar(10), 
                @Original_EmergencyRoom Bit, 
                @Original_HospitalStay Bit, 
                @Original_StartWorkDateTime DateTime, 
                @Original_DateOfDeath DateTime, 
                @Original_ReceivedCIP Bit, 
                @Original_CIPDate DateTime, 
                @Original_EmployeeNoticed Bit, 
                @Original_NoticeEmployee VarChar(30), 
                @Original_NoticeDate DateTime, 
                @Original_WritenNotice Bit, 
                @Original_NormalWorkLocation Bit, 
                @Original_WhyEmployeeAtLocation VarChar(180), 
                @Original_EmployeeSupervisor VarChar(30), 
                @Original_SupervisorWitnessed VarChar(10),
                @Original_ResultOfLicenseVehicle Bit, 
                @Original_VehicleOwner VarChar(10), 
                @Original_TagNumber VarChar(10), 
                @Original_VehicleInsuranceID  Int 

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[InjuredEmployeeTable] 
                SET 
                [IncidentMasterID] = @IncidentMasterID, 
                [EmployeeID] = @EmployeeID, 
                [FirstName] = @FirstName, 
                [MiddleInitial] = @MiddleInitial, 
                [LastName] = @LastName, 
                [EmployeeAddress] = @EmployeeAddress, 
                [EmployeeCity] = @EmployeeCity, 
                [EmployeeState] = @EmployeeState, 
                [EmployeePostalCode] = @EmployeePostalCode, 
                [MaleEmployee] = @MaleEmployee, 
                [EmployeeBirthDate] = @EmployeeBirthDate, 
                [EmployeeDateHired] = @EmployeeDateHired, 
                [JobTitleID] = @JobTitleID, 
                [JobTitleCode] = @JobTitleCode, 
                [InjuryClassID] = @InjuryClassID, 
                [IllnessTypeID] = @IllnessTypeID, 
                [NumberOfDaysFromWork] = @NumberOfDaysFromWork, 
                [NumberOfDaysRestricted] = @NumberOfDaysRestricted, 
                [HealthCareProfessionalName] = @HealthCareProfessionalName, 
                [TreatmentFacilityName] = @TreatmentFacilityName, 
                [TreatmentFacilityAddress] = @TreatmentFacilityAddress, 
                [TreatmentFacilityCity] = @TreatmentFacilityCity, 
                [TreatmentFacilityState] = @TreatmentFacilityState, 
                [TreatmentFacilityPostalCode] = @TreatmentFacilityPostalCode, 
                [EmergencyRoom] = @EmergencyRoom, 
                [HospitalStay] = @HospitalStay, 
                [StartWorkDateTime] = @StartWorkDateTime, 
                [WorkBeforeIncident] = @WorkBeforeIncident, 
                [InjuryDescription] = @InjuryDescription, 
                [SourceOfHarm] = @SourceOfHarm, 
                [DateOfDeath] = @DateOfDeath, 
                [EmployeeStatement] = @EmployeeStatement, 
                [ReceivedCIP] = @ReceivedCIP, 
                [CIPDate] = @CIPDate, 
                [EmployeeNoticed] = @EmployeeNoticed, 
                [NoticeEmployee] = @NoticeEmployee, 
                [NoticeDate] = @NoticeDate, 
                [WritenNotice] = @WritenNotice, 
                [NormalWorkLocation] = @NormalWorkLocation, 
                [WhyEmployeeAtLocation] = @WhyEmployeeAtLocation, 
                [EmployeeSupervisor] = @EmployeeSupervisor, 
                [SupervisorWitnessed] = @SupervisorWitnessed, 
                [ResultOfLicenseVehicle] = @ResultOfLicenseVehicle, 
                [VehicleOwner] = @VehicleOwner, 
                [TagNumber] = @TagNumber, 
                [VehicleInsuranceID] = @VehicleInsuranceID 
                WHERE 
                (([InjuredEmployeeID] = @Original_InjuredEmployeeID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([MiddleInitial] = @Original_MiddleInitial) AND 
                ([LastName] = @Original_LastName) AND 
                ([EmployeeAddress] = @Original_EmployeeAddress) AND 
                ([EmployeeCity] = @Original_EmployeeCity) AND 
                ([EmployeeState] = @Original_EmployeeState) AND 
                ([EmployeePostalCode] = @Original_EmployeePostalCode) AND 
                ([MaleEmployee] = @Original_MaleEmployee) AND 
                (([EmployeeBirthDate] IS NULL) OR ([EmployeeBirthDate] = @Original_EmployeeBirthDate)) AND 
                (([EmployeeDateHired] IS NULL) OR ([EmployeeDateHired] = @Original_EmployeeDateHired)) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([JobTitleCode] = @Original_JobTitleCode) AND 
                ([InjuryClassID] = @Original_InjuryClassID) AND 
                ([IllnessTypeID] = @Original_IllnessTypeID) AND 
                ([NumberOfDaysFromWork] = @Original_NumberOfDaysFromWork) AND 
                ([NumberOfDaysRestricted] = @Original_NumberOfDaysRestricted) AND 
                ([HealthCareProfessionalName] = @Original_HealthCareProfessionalName) AND 
                ([TreatmentFacilityName] = @Original_TreatmentFacilityName) AND 
                ([TreatmentFacilityAddress] = @Original_TreatmentFacilityAddress) AND 
                ([TreatmentFacilityCity] = @Original_TreatmentFacilityCity) AND 
                ([TreatmentFacilityState] = @Original_TreatmentFacilityState) AND 
                ([TreatmentFacilityPostalCode] = @Original_TreatmentFacilityPostalCode) AND 
                ([EmergencyRoom] = @Original_EmergencyRoom) AND 
                ([HospitalStay] = @Original_HospitalStay) AND 
                ([StartWorkDateTime] = @Original_StartWorkDateTime) AND 
                (([DateOfDeath] IS NULL) OR ([DateOfDeath] = @Original_DateOfDeath)) AND 
                ([ReceivedCIP] = @Original_ReceivedCIP) AND 
                (([CIPDate] IS NULL) OR ([CIPDate] = @Original_CIPDate)) AND 
                ([EmployeeNoticed] = @Original_EmployeeNoticed) AND 
                ([NoticeEmployee] = @Original_NoticeEmployee) AND 
                ([NoticeDate] = @Original_NoticeDate) AND 
                ([WritenNotice] = @Original_WritenNotice) AND 
                ([NormalWorkLocation] = @Original_NormalWorkLocation) AND 
                ([WhyEmployeeAtLocation] = @Original_WhyEmployeeAtLocation) AND 
                ([EmployeeSupervisor] = @Original_EmployeeSupervisor) AND 
                ([SupervisorWitnessed] = @Original_SupervisorWitnessed) AND 
                ([ResultOfLicenseVehicle] = @Original_ResultOfLicenseVehicle) AND 
                ([VehicleOwner] = @Original_VehicleOwner) AND 
                ([TagNumber] = @Original_TagNumber) AND 
                ([VehicleInsuranceID] = @Original_VehicleInsuranceID));

                SELECT " + baseSelectCommand + @" WHERE (InjuredEmployeeID = @InjuredEmployeeID); 

                END;
                ",

				CommandTimeout = 800
			};
			// As with the select procedure, ExecuteNonQuery only creates the procedure. Inside it,
			// the SET list leaves InjuredEmployeeID untouched. The trailing SELECT re-reads by
			// @InjuredEmployeeID, not by the original key, and goes through the base joins; if the
			// new foreign-key values do not all match their joined tables, the update still lands
			// but the echoed result is empty. This text has no SET NOCOUNT OFF line, so its
			// rows-affected message follows the session's NOCOUNT setting.
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Creates InjuredEmployeeTable_Insert, which adds one row and returns it. There is no
		/// InjuredEmployeeID parameter and no key column in the INSERT list, so the key comes from
		/// the table. The trailing SELECT finds the new row with SCOPE_IDENTITY(), which works only
		/// while InjuredEmployeeID is an identity column. It also ignores identities created by
		/// triggers, since those run in another scope.
		/// </summary>
		private void InjuredEmployeeTable_CreateInsertCommand(object sender, EventArgs e) {
			// The INSERT column list and the VALUES list are paired by position, so adding or
			// moving a column means editing both lists, the parameter list and baseSelectCommand
			// together. Parameter lengths, such as VarChar(15) for FirstName and VarChar(1) for
			// MiddleInitial, limit what the procedure can carry: SQL Server cuts a longer string
			// to the declared length when it is passed in, without an error. The echoed row goes
			// through the base joins, so a new row whose foreign keys do not all match is still
			// inserted but comes back as an empty result.
			sqlCommand = new System.Data.SqlClient.SqlCommand() {
				Connection = SQLConnection,

				CommandText = @"

                CREATE PROCEDURE [dbo].[InjuredEmployeeTable_Insert] 


                @IncidentMasterID Int,  
                @EmployeeID Int, 
                @FirstName VarChar(15), 
                @MiddleInitial VarChar(1), 
                @LastName VarChar(20), 
                @EmployeeAddress VarChar(40), 
                @EmployeeCity VarChar(20), 
                @EmployeeState VarChar(4), 
                @EmployeePostalCode VarChar(10), 
                @MaleEmployee Bit, 
                @EmployeeBirthDate DateTime, 
                @EmployeeDateHired DateTime, 
                @JobTitleID Int, 
                @JobTitleCode VarChar(30), 
                @InjuryClassID Int, 
                @IllnessTypeID Int, 
                @NumberOfDaysFromWork  Int, 
                @NumberOfDaysRestricted Int, 
                @HealthCareProfessionalName VarChar(40), 
                @TreatmentFacilityName VarChar(40), 
                @TreatmentFacilityAddress VarChar(40), 
                @TreatmentFacilityCity VarChar(20), 
                @TreatmentFacilityState VarChar(4), 
                @TreatmentFacilityPostalCode VarChar(10), 
                @EmergencyRoom Bit, 
                @HospitalStay Bit, 
                @StartWorkDateTime DateTime, 
                @WorkBeforeIncident VarChar(Max), 
                @InjuryDescription VarChar(Max), 
                @SourceOfHarm VarChar(Max), 
                @DateOfDeath DateTime, 
                @EmployeeStatement VarChar(Max), 
                @ReceivedCIP Bit, 
                @CIPDate DateTime, 
                @EmployeeNoticed Bit, 
                @NoticeEmployee VarChar(30), 
                @NoticeDate DateTime, 
                @WritenNotice Bit, 
                @NormalWorkLocation Bit, 
                @WhyEmployeeAtLocation VarChar(180), 
                @EmployeeSupervisor VarChar(30), 
                @SupervisorWitnessed VarChar(10),
                @ResultOfLicenseVehicle Bit, 
                @VehicleOwner VarChar(10), 
                @TagNumber VarChar(10), 
                @VehicleInsuranceID  Int 



                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[InjuredEmployeeTable] 
                ([IncidentMasterID], 
                [EmployeeID], 
                [FirstName], 
                [MiddleInitial], 
                [LastName], 
                [EmployeeAddress], 
                [EmployeeCity], 
                [EmployeeState], 
                [EmployeePostalCode], 
                [MaleEmployee], 
                [EmployeeBirthDate], 
                [EmployeeDateHired], 
                [JobTitleID], 
                [JobTitleCode], 
                [InjuryClassID], 
                [IllnessTypeID], 
                [NumberOfDaysFromWork], 
                [NumberOfDaysRestricted], 
                [HealthCareProfessionalName], 
                [TreatmentFacilityName], 
                [TreatmentFacilityAddress], 
                [TreatmentFacilityCity], 
                [TreatmentFacilityState], 
                [TreatmentFacilityPostalCode], 
                [EmergencyRoom], 
                [HospitalStay], 
                [StartWorkDateTime], 
                [WorkBeforeIncident], 
                [InjuryDescription], 
                [SourceOfHarm], 
                [DateOfDeath], 
                [EmployeeStatement], 
                [ReceivedCIP], 
                [CIPDate], 
                [EmployeeNoticed], 
                [NoticeEmployee], 
                [NoticeDate], 
                [WritenNotice], 
                [NormalWorkLocation], 
                [WhyEmployeeAtLocation], 
                [EmployeeSupervisor], 
                [SupervisorWitnessed], 
                [ResultOfLicenseVehicle], 
                [VehicleOwner], 
                [TagNumber], 
                [VehicleInsuranceID]) 
                VALUES 
                (@IncidentMasterID, 
                @EmployeeID, 
                @FirstName, 
                @MiddleInitial, 
                @LastName, 
                @EmployeeAddress, 
                @EmployeeCity, 
                @EmployeeState, 
                @EmployeePostalCode, 
                @MaleEmployee, 
                @EmployeeBirthDate, 
                @EmployeeDateHired, 
                @JobTitleID, 
                @JobTitleCode, 
                @InjuryClassID, 
                @IllnessTypeID, 
                @NumberOfDaysFromWork, 
                @NumberOfDaysRestricted, 
                @HealthCareProfessionalName, 
                @TreatmentFacilityName, 
                @TreatmentFacilityAddress, 
                @TreatmentFacilityCity, 
                @TreatmentFacilityState, 
                @TreatmentFacilityPostalCode, 
                @EmergencyRoom, 
                @HospitalStay, 
                @StartWorkDateTime, 
                @WorkBeforeIncident, 
                @InjuryDescription, 
                @SourceOfHarm, 
                @DateOfDeath, 
                @EmployeeStatement, 
                @ReceivedCIP, 
                @CIPDate, 
                @EmployeeNoticed, 
                @NoticeEmployee, 
                @NoticeDate, 
                @WritenNotice, 
                @NormalWorkLocation, 
                @WhyEmployeeAtLocation, 
                @EmployeeSupervisor, 
                @SupervisorWitnessed, 
                @ResultOfLicenseVehicle, 
                @VehicleOwner, 
                @TagNumber, 
                @VehicleInsuranceID);



                SELECT " + baseSelectCommand + @" WHERE (InjuredEmployeeID = SCOPE_IDENTITY());

                END;
                ",

				CommandTimeout = 800
			};
			// Runs the CREATE batch once; the procedure is not executed here, so this handler
			// inserts no row.
			sqlCommand.ExecuteNonQuery();
		}

		private void InjuredEmployeeTable_CreateDeleteCommand(object sender, EventArgs e) {
			// Example: deleting with @Original_NumberOfDaysFromWork 3 after the stored value has
			// become 5 leaves the row in place and reports 0 rows. The four VarChar(Max) text
			// columns are not part of the check, so the row is still deleted if only those changed
			// since it was read.
			sqlCommand = new System.Data.SqlClient.SqlCommand() {
				Connection = SQLConnection,

				CommandText = @"


                CREATE PROCEDURE [dbo].[InjuredEmployeeTable_Delete] 

                @Original_InjuredEmployeeID Int,  
                @Original_IncidentMasterID Int,  
                @Original_EmployeeID Int, 
                @Original_FirstName VarChar(15), 
                @Original_MiddleInitial VarChar(1), 
                @Original_LastName VarChar(20), 
                @Original_EmployeeAddress VarChar(40), 
                @Original_EmployeeCity VarChar(20), 
                @Original_EmployeeState VarChar(4), 
                @Original_EmployeePostalCode VarChar(10), 
                @Original_MaleEmployee Bit, 
                @Original_EmployeeBirthDate DateTime, 
                @Original_EmployeeDateHired DateTime, 
                @Original_JobTitleID Int, 
                @Original_JobTitleCode VarChar(30), 
                @Original_InjuryClassID Int, 
                @Original_IllnessTypeID Int, 
                @Original_NumberOfDaysFromWork  Int, 
                @Original_NumberOfDaysRestricted Int, 
                @Original_HealthCareProfessionalName VarChar(40), 
                @Original_TreatmentFacilityName VarChar(40), 
                @Original_TreatmentFacilityAddress VarChar(40), 
                @Original_TreatmentFacilityCity VarChar(20), 
                @Original_TreatmentFacilityState VarChar(4), 
                @Original_TreatmentFacilityPostalCode VarChar(10), 
                @Original_EmergencyRoom Bit, 
                @Original_HospitalStay Bit, 
                @Original_StartWorkDateTime DateTime, 
                @Original_DateOfDeath DateTime, 
                @Original_ReceivedCIP Bit, 
                @Original_CIPDate DateTime, 
                @Original_EmployeeNoticed Bit, 
                @Original_NoticeEmployee VarChar(30), 
                @Original_NoticeDate DateTime, 
                @Original_WritenNotice Bit, 
                @Original_NormalWorkLocation Bit, 
                @Original_WhyEmployeeAtLocation VarChar(180), 
                @Original_EmployeeSupervisor VarChar(30), 
                @Original_SupervisorWitnessed VarChar(10),
                @Original_ResultOfLicenseVehicle Bit, 
                @Original_VehicleOwner VarChar(10), 
                @Original_TagNumber VarChar(10), 
                @Original_VehicleInsuranceID  Int 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[InjuredEmployeeTable] 
                WHERE 
                (([InjuredEmployeeID] = @Original_InjuredEmployeeID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([MiddleInitial] = @Original_MiddleInitial) AND 
                ([LastName] = @Original_LastName) AND 
                ([EmployeeAddress] = @Original_EmployeeAddress) AND 
                ([EmployeeCity] = @Original_EmployeeCity) AND 
                ([EmployeeState] = @Original_EmployeeState) AND 
                ([EmployeePostalCode] = @Original_EmployeePostalCode) AND 
                ([MaleEmployee] = @Original_MaleEmployee) AND 
                (([EmployeeBirthDate] IS NULL) OR ([EmployeeBirthDate] = @Original_EmployeeBirthDate)) AND 
                (([EmployeeDateHired] IS NULL) OR ([EmployeeDateHired] = @Original_EmployeeDateHired)) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([JobTitleCode] = @Original_JobTitleCode) AND 
                ([InjuryClassID] = @Original_InjuryClassID) AND 
                ([IllnessTypeID] = @Original_IllnessTypeID) AND 
                ([NumberOfDaysFromWork] = @Original_NumberOfDaysFromWork) AND 
                ([NumberOfDaysRestricted] = @Original_NumberOfDaysRestricted) AND 
                ([HealthCareProfessionalName] = @Original_HealthCareProfessionalName) AND 
                ([TreatmentFacilityName] = @Original_TreatmentFacilityName) AND 
                ([TreatmentFacilityAddress] = @Original_TreatmentFacilityAddress) AND 
                ([TreatmentFacilityCity] = @Original_TreatmentFacilityCity) AND 
                ([TreatmentFacilityState] = @Original_TreatmentFacilityState) AND 
                ([TreatmentFacilityPostalCode] = @Original_TreatmentFacilityPostalCode) AND 
                ([EmergencyRoom] = @Original_EmergencyRoom) AND 
                ([HospitalStay] = @Original_HospitalStay) AND 
                ([StartWorkDateTime] = @Original_StartWorkDateTime) AND 
                (([DateOfDeath] IS NULL) OR ([DateOfDeath] = @Original_DateOfDeath)) AND 
                ([ReceivedCIP] = @Original_ReceivedCIP) AND 
                (([CIPDate] IS NULL) OR ([CIPDate] = @Original_CIPDate)) AND 
                ([EmployeeNoticed] = @Original_EmployeeNoticed) AND 
                ([NoticeEmployee] = @Original_NoticeEmployee) AND 
                ([NoticeDate] = @Original_NoticeDate) AND 
                ([WritenNotice] = @Original_WritenNotice) AND 
                ([NormalWorkLocation] = @Original_NormalWorkLocation) AND 
                ([WhyEmployeeAtLocation] = @Original_WhyEmployeeAtLocation) AND 
                ([EmployeeSupervisor] = @Original_EmployeeSupervisor) AND 
                ([SupervisorWitnessed] = @Original_SupervisorWitnessed) AND 
                ([ResultOfLicenseVehicle] = @Original_ResultOfLicenseVehicle) AND 
                ([VehicleOwner] = @Original_VehicleOwner) AND 
                ([TagNumber] = @Original_TagNumber) AND 
                ([VehicleInsuranceID] = @Original_VehicleInsuranceID));

                END;
                ",

				CommandTimeout = 800
			};
			// As in the other handlers, ExecuteNonQuery needs SQLConnection open and throws if the
			// procedure name is already taken.
			sqlCommand.ExecuteNonQuery();
		}

		private void InjuredEmployeeTable_CreateReportCommands(object sender, EventArgs e) {
			// Like the select procedure, this text places "SELECT  " and the base select text
			// directly before "Where". It relies on the trailing whitespace of baseSelectCommand
			// to keep the words apart. It also inherits the inner joins, so rows lacking a match
			// in any joined table are missing from the report.
			sqlCommand = new System.Data.SqlClient.SqlCommand() {
				Connection = SQLConnection,

				CommandText = @"

                CREATE PROCEDURE [dbo].[InjuredEmployeeTable_ListByIncidentID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([InjuredEmployeeTable].[IncidentMasterID] Between @FirstCode And @LastCode)
                Order By [InjuredEmployeeTable].[IncidentMasterID], [InjuredEmployeeTable].[LastName], [InjuredEmployeeTable].[FirstName]; 

                END;
                ",

				CommandTimeout = 800
			};
			// This is the last handler wired in the constructor. Like the others, it reuses the
			// shared sqlCommand field, replacing the command built by whichever handler ran
			// before.
			sqlCommand.ExecuteNonQuery();
		}
	}
}
