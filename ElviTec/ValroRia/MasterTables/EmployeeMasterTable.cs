/*
 * Creates the SQL Server stored procedures that serve the employee master table: each event
 * handler sends one or more CREATE PROCEDURE statements over SQLConnection. The constructor
 * attaches every handler to an event of the StoredProcedures base. The handlers share two
 * base-class fields: baseSelectCommand, which holds the column list and joins, and sqlCommand,
 * which is replaced for every statement. The base-select handler fills baseSelectCommand. The
 * search, update, insert, special and report handlers splice that text after their own SELECT, so
 * it has to run before them. The navigation, typing, validation, lookup and insert-from-lookup
 * procedures write their own short queries, which return EmployeeID and, in most of them,
 * EmployeeCode.
 */
using System;
using System.Windows.Forms;
using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.MasterTables
{
    /// <summary>
    /// Declares no fields. Every handler reads or overwrites the inherited baseSelectCommand,
    /// sqlCommand and SQLConnection members, so all of them depend on the base class having set
    /// SQLConnection first.
    /// </summary>
    public class EmployeeMasterTable: StoredProcedures
    {
        /// <summary>
        /// Only subscribes the handlers; nothing reaches the database until the base raises an
        /// event. Each handler runs once per raise. Because each one issues CREATE PROCEDURE,
        /// raising the same event twice against one database makes the second run fail on the
        /// procedure names that already exist.
        /// </summary>
        public EmployeeMasterTable()
        {
            // The base-select handler has to be raised before the select, update, insert, special
            // and report handlers, because they concatenate baseSelectCommand into their procedure
            // text. If it has not run, their text is built from whatever the field held before.
            CreateBaseSelectCommand += EmployeeMasterTable_CreateBaseSelectCommand;
            CreateSelectCommand += EmployeeMasterTable_CreateSelectCommand;
            CreateUpdateCommand += EmployeeMasterTable_CreateUpdateCommand;
            CreateInsertCommand += EmployeeMasterTable_CreateInsertCommand;
            CreateDeleteCommand += EmployeeMasterTable_CreateDeleteCommand;
            CreateFirstCommand += EmployeeMasterTable_FirstCommand;
            CreatePreviousCommand += EmployeeMasterTable_PreviousCommand;
            CreateNextCommand += EmployeeMasterTable_NextCommand;
            CreateLastCommand += EmployeeMasterTable_LastCommand;
            CreateTypingCommand += EmployeeMasterTable_TypingCommand;
            CreateValidateCommand += EmployeeMasterTable_ValidateCommand;
            CreateGetIDCommand += EmployeeMasterTable_CreateGetIDCommand;
            CreateIDCommand += EmployeeMasterTable_CreateIDCommand;
            CreateUnknownCommand += EmployeeMasterTable_CreateUnknownCommand;
            CreateInsertFromLookup += EmployeeMasterTable_CreateInsertFromLookup;
            CreateReportCommands += EmployeeMasterTable_CreateReportCommands;
            CreateSpecialCommands += EmployeeMasterTable_CreateSpecialCommands;
        }

        private void EmployeeMasterTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {

            // Lists 34 master-table columns followed by the three joined codes, so a positional
            // reader finds EmployeeID first and JobtitleCode last. The joins are INNER joins. An
            // employee whose LocationID, DepartmentID or JobTitleID has no matching row in its
            // code table is dropped from every result built on this text. For example, an employee
            // with LocationID 7, where LocationCodeTable has no row with LocationID 7, never
            // appears in the search, report or after-update results.
            baseSelectCommand = " \r\n\r\n\r\n" +
                @"                [EmployeeMasterTable].[EmployeeID]
                , [EmployeeMasterTable].[EmployeeCode]
                , [EmployeeMasterTable].[ActiveEmployee]
                , [EmployeeMasterTable].[MaleEmployee]
                , [EmployeeMasterTable].[EmployeeNumber]
                , [EmployeeMasterTable].[FirstName]
                , [EmployeeMasterTable].[MiddleInitial]
                , [EmployeeMasterTable].[LastName]
                , [EmployeeMasterTable].[JobTitleID]
                , [EmployeeMasterTable].[Address]
                , [EmployeeMasterTable].[City]
                , [EmployeeMasterTable].[State]
                , [EmployeeMasterTable].[PostalCode]
                , [EmployeeMasterTable].[Country]
                , [EmployeeMasterTable].[WorkPhone]
                , [EmployeeMasterTable].[PhoneExtension]
                , [EmployeeMasterTable].[FaxPhone]
                , [EmployeeMasterTable].[CellPhone]
                , [EmployeeMasterTable].[HomePhone]
                , [EmployeeMasterTable].[NightPhone]
                , [EmployeeMasterTable].[EMail]
                , [EmployeeMasterTable].[EmergencyContact]
                , [EmployeeMasterTable].[EmergencyPhone]
                , [EmployeeMasterTable].[EmergencyCell]
                , [EmployeeMasterTable].[DriversLicenseNumber]
                , [EmployeeMasterTable].[DriversLicenseState]
                , [EmployeeMasterTable].[DriversLicenseExpirationDate]
                , [EmployeeMasterTable].[SocialSecurityNumber]
                , [EmployeeMasterTable].[BirthDate]
                , [EmployeeMasterTable].[DateHired]
                , [EmployeeMasterTable].[DateTerminated]
                , [EmployeeMasterTable].[DepartmentID]
                , [EmployeeMasterTable].[LocationID]
                , [EmployeeMasterTable].[Notes]
                , [LocationCodeTable].[LocationCode] 
                , [DepartmentCodeTable].[DepartmentCode]   
                , [JobTitleCodeTable].[JobtitleCode]  
                FROM [dbo].[EmployeeMasterTable]
                INNER JOIN [LocationCodeTable] ON 
                [EmployeeMasterTable].[LocationID] = [LocationCodeTable].[LocationID] 
                INNER JOIN [DepartmentCodeTable] ON 
                [EmployeeMasterTable].[DepartmentID] = [DepartmentCodeTable].[DepartmentID]  
                INNER JOIN [JobTitleCodeTable] ON 
                [EmployeeMasterTable].[JobTitleID] = [JobTitleCodeTable].[JobtitleID]  


                ";
        }

        private void EmployeeMasterTable_CreateSelectCommand(object sender, EventArgs e)
        {

            // A new SqlCommand is built for each procedure instead of reusing the old one, so no
            // CommandText, parameters or timeout carry over from the previous statement.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns up to @MaxRecords rows in EmployeeCode order, starting at the first code
            // that is >= @Code. With codes ADAMS, BAKER and CLARK, @Code 'B' returns BAKER and
            // CLARK, and the default '' returns every non-null code. For @ActiveOnly, NULL returns
            // every row, while any non-null value, 0 as well as 1, keeps only rows with
            // ActiveEmployee = 1. The '100' default of @MaxRecords converts to the int 100. WITH
            // ENCRYPTION stores the procedure text so it cannot be read back from the catalog.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectFindFirstByEmployeeCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand +
                @"WHERE ([EmployeeMasterTable].[EmployeeCode] >= @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            // CommandTimeout is measured in seconds, so 800 lets the CREATE run for about thirteen
            // minutes before the client stops waiting. It is set on every new command because a
            // fresh SqlCommand starts at the default timeout.
            sqlCommand.CommandTimeout = 800;

            // ExecuteNonQuery needs SQLConnection to be open; it only creates the procedure and
            // reads no rows. If a procedure with this name already exists, SQL Server rejects the
            // CREATE and this call throws.
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Compares with LIKE, so the caller has to supply the wildcards. '%SMI%' matches any
            // code containing SMI, while the default '' matches only empty codes. Ordering, the
            // row cap and the @ActiveOnly rule are the same as in the find-first procedure.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectContainsByEmployeeCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) 

                " + baseSelectCommand +
                @"WHERE ([EmployeeMasterTable].[EmployeeCode] Like @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            // If this CREATE fails, the six procedures for the department, location and job-title
            // keys below are not attempted.
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Applies the >= test and the first sort key to the joined DepartmentCode, with
            // EmployeeCode breaking ties, so rows arrive grouped by department. @Code 'SALES'
            // lists every SALES employee in code order, then the departments that sort after
            // SALES, until @MaxRecords rows have been returned.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectFindFirstByDepartmentCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords)  
                " + baseSelectCommand +
                @"WHERE ([DepartmentCodeTable].[DepartmentCode] >= @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [DepartmentCodeTable].[DepartmentCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Applies LIKE to DepartmentCode and keeps the department-then-employee ordering. '%'
            // as @Code lists the first @MaxRecords employees in every department.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectContainsByDepartmentCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords)  

                " + baseSelectCommand +
                @"WHERE ([DepartmentCodeTable].[DepartmentCode] Like @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [DepartmentCodeTable].[DepartmentCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Has the same shape as the department find-first procedure, keyed on the joined
            // LocationCode. Employees are grouped by location and ordered by EmployeeCode within
            // each location.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectFindFirstByLocationCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 


                SELECT Top(@MaxRecords)  

                " + baseSelectCommand +
                @"WHERE ([LocationCodeTable].[LocationCode] >= @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [LocationCodeTable].[LocationCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;


                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Applies the caller's LIKE pattern to LocationCode and keeps the
            // location-then-employee ordering and the @MaxRecords cap.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectContainsByLocationCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 


                SELECT Top(@MaxRecords)  


                " + baseSelectCommand +
                @"WHERE ([LocationCodeTable].[LocationCode] Like @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [LocationCodeTable].[LocationCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Has the same shape, keyed on the joined job-title code. Rows are grouped by job
            // title and ordered by EmployeeCode within each title.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectFindFirstByJobTitleCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 


                SELECT Top(@MaxRecords)  

                " + baseSelectCommand +
                @"WHERE ([JobTitleCodeTable].[JobTitleCode] >= @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [JobTitleCodeTable].[JobTitleCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;


                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Applies LIKE to the job-title code. This is the last of the eight search procedures
            // created by this handler.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeSelectContainsByJobTitleCode] 
                @Code varchar(30) = '', 
                @ActiveOnly bit = null, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 


                SELECT Top(@MaxRecords)  


                " + baseSelectCommand +
                @"WHERE ([JobTitleCodeTable].[JobTitleCode] Like @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [JobTitleCodeTable].[JobTitleCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();




        }

        private void EmployeeMasterTable_CreateUpdateCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // In the WHERE clause, the four date columns pass when the stored value is NULL or
            // equals the original; every other compared column must be equal. Notes has no
            // original parameter, so a change to Notes by someone else does not block the update.
            // EmployeeID is never in SET. If the WHERE clause matches nothing, zero rows are
            // updated, yet the final SELECT still returns the stored row. With NOCOUNT OFF, the
            // rows-affected count (0 or 1) is what tells a conflict from a success.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeUpdate] 

                @EmployeeID int, 
                @EmployeeCode varchar(30), 
                @ActiveEmployee bit, 
                @MaleEmployee bit, 
                @EmployeeNumber varchar(10), 
                @FirstName varchar(15), 
                @MiddleInitial varchar(1), 
                @LastName varchar(20), 
                @JobTitleID Int, 
                @Address varchar(40), 
                @City varchar(20), 
                @State varchar(4), 
                @PostalCode varchar(10), 
                @Country varchar(20), 
                @FaxPhone varchar(14), 
                @HomePhone varchar(14), 
                @WorkPhone varchar(14), 
                @NightPhone varchar(14), 
                @PhoneExtension varchar(5), 
                @CellPhone varchar(14), 
                @Email varchar(40), 
                @EmergencyContact varchar(40), 
                @EmergencyPhone varchar(14), 
                @EmergencyCell varchar(14), 
                @DriversLicenseNumber varchar(40), 
                @DriversLicenseState varchar(20), 
                @DriversLicenseExpirationDate datetime, 
                @SocialSecurityNumber varchar(15), 
                @BirthDate datetime, 
                @DateHired datetime, 
                @DateTerminated datetime, 
                @DepartmentID int, 
                @LocationID int, 
                @Notes VarChar(Max), 

                @Original_EmployeeID int, 
                @Original_EmployeeCode varchar(30), 
                @Original_ActiveEmployee bit, 
                @Original_MaleEmployee bit, 
                @Original_EmployeeNumber varchar(10), 
                @Original_FirstName varchar(15), 
                @Original_MiddleInitial varchar(1), 
                @Original_LastName varchar(20), 
                @Original_JobTitleID Int, 
                @Original_Address varchar(40), 
                @Original_City varchar(20), 
                @Original_State varchar(4), 
                @Original_PostalCode varchar(10), 
                @Original_Country varchar(20), 
                @Original_FaxPhone varchar(14), 
                @Original_HomePhone varchar(14), 
                @Original_WorkPhone varchar(14), 
                @Original_NightPhone varchar(14), 
                @Original_PhoneExtension varchar(5), 
                @Original_CellPhone varchar(14), 
                @Original_Email varchar(40), 
                @Original_EmergencyContact varchar(40), 
                @Original_EmergencyPhone varchar(14), 
                @Original_EmergencyCell varchar(14), 
                @Original_DriversLicenseNumber varchar(40), 
                @Original_DriversLicenseState varchar(20), 
                @Original_DriversLicenseExpirationDate datetime, 
                @Original_SocialSecurityNumber varchar(15), 
                @Original_BirthDate datetime, 
                @Original_DateHired datetime, 
                @Original_DateTerminated datetime, 
                @Original_DepartmentID int, 
                @Original_LocationID int 


                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 

                UPDATE [dbo].[EmployeeMasterTable] 
                SET 
                [EmployeeCode] = @EmployeeCode, 
                [ActiveEmployee] = @ActiveEmployee, 
                [MaleEmployee] = @MaleEmployee, 
                [EmployeeNumber] = @EmployeeNumber, 
                [FirstName] = @FirstName, 
                [MiddleInitial] = @MiddleInitial, 
                [LastName] = @LastName, 
                [JobTitleID] = @JobTitleID, 
                [Address] = @Address, 
                [City] = @City, 
                [State] = @State, 
                [PostalCode] = @PostalCode, 
                [Country] = @Country, 
                [FaxPhone] = @FaxPhone, 
                [HomePhone] = @HomePhone, 
                [WorkPhone] = @WorkPhone, 
                [NightPhone] = @NightPhone, 
                [PhoneExtension] = @PhoneExtension, 
                [CellPhone] = @CellPhone, 
                [EMail] = @EMail, 
                [EmergencyContact] = @EmergencyContact, 
                [EmergencyPhone] = @EmergencyPhone, 
                [EmergencyCell] = @EmergencyCell, 
                [DriversLicenseNumber] = @DriversLicenseNumber, 
                [DriversLicenseState] = @DriversLicenseState, 
                [DriversLicenseExpirationDate] = @DriversLicenseExpirationDate, 
                [SocialSecurityNumber] = @SocialSecurityNumber, 
                [BirthDate] = @BirthDate, 
                [DateHired] = @DateHired, 
                [DateTerminated] = @DateTerminated, 
                [DepartmentID] = @DepartmentID, 
                [LocationID] = @LocationID, 
                [Notes] = @Notes 
                WHERE 
                (([EmployeeID] = @Original_EmployeeID) AND 
                ([EmployeeCode] = @Original_EmployeeCode) AND 
                ([ActiveEmployee] = @Original_ActiveEmployee) AND 
                ([MaleEmployee] = @Original_MaleEmployee) AND 
                ([EmployeeNumber] = @Original_EmployeeNumber) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([MiddleInitial] = @Original_MiddleInitial) AND 
                ([LastName] = @Original_LastName) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([Country] = @Original_Country) AND 
                ([FaxPhone] = @Original_FaxPhone) AND 
                ([HomePhone] = @Original_HomePhone) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([NightPhone] = @Original_NightPhone) AND 
                ([PhoneExtension] = @Original_PhoneExtension) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([EMail] = @Original_EMail) AND 
                ([EmergencyContact] = @Original_EmergencyContact) AND 
                ([EmergencyPhone] = @Original_EmergencyPhone) AND 
                ([EmergencyCell] = @Original_EmergencyCell) AND 
                ([DriversLicenseNumber] = @Original_DriversLicenseNumber) AND 
                ([DriversLicenseState] = @Original_DriversLicenseState) AND 
                (([DriversLicenseExpirationDate] IS NULL) OR ([DriversLicenseExpirationDate] = @Original_DriversLicenseExpirationDate)) AND 
                ([SocialSecurityNumber] = @Original_SocialSecurityNumber) AND 
                (([BirthDate] IS NULL) OR ([BirthDate] = @Original_BirthDate)) AND 
                (([DateHired] IS NULL) OR ([DateHired] = @Original_DateHired)) AND 
                (([DateTerminated] IS NULL) OR ([DateTerminated] = @Original_DateTerminated)) AND 
                ([DepartmentID] = @Original_DepartmentID) AND 
                ([LocationID] = @Original_LocationID));


                SELECT 

                " + baseSelectCommand +
                    " WHERE (EmployeeID = @EmployeeID); \r\n" +
                  @"
                END;

                ";

            // The UPDATE and the SELECT together make this one of the longer procedure bodies, but
            // creating the procedure does not run either statement. The timeout only limits the
            // CREATE.
            sqlCommand.CommandTimeout = 800;

            // Creating the procedure changes no employee rows; the update runs only when the
            // procedure is executed later.
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates EmployeeInsert, which writes 33 columns (every listed column except EmployeeID).
        /// It then reads the row back by matching EmployeeID to SCOPE_IDENTITY(), the identity
        /// value generated in this procedure's own scope, so inserts made by triggers or other
        /// sessions do not change which row is returned. Because the read-back goes through
        /// baseSelectCommand's inner joins, a new row whose LocationID, DepartmentID or JobTitleID
        /// has no code row is inserted but comes back as an empty result.
        /// </summary>
        private void EmployeeMasterTable_CreateInsertCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeInsert] 

                @EmployeeCode varchar(30), 
                @ActiveEmployee bit, 
                @MaleEmployee bit, 
                @EmployeeNumber varchar(10), 
                @FirstName varchar(15), 
                @MiddleInitial varchar(1), 
                @LastName varchar(20), 
                @JobTitleID Int, 
                @Address varchar(40), 
                @City varchar(20), 
                @State varchar(4), 
                @PostalCode varchar(10), 
                @Country varchar(20), 
                @FaxPhone varchar(14), 
                @HomePhone varchar(14), 
                @WorkPhone varchar(14), 
                @NightPhone varchar(14), 
                @PhoneExtension varchar(5), 
                @CellPhone varchar(14), 
                @Email varchar(40), 
                @EmergencyContact varchar(40), 
                @EmergencyPhone varchar(14), 
                @EmergencyCell varchar(14), 
                @DriversLicenseNumber varchar(40), 
                @DriversLicenseState varchar(20), 
                @DriversLicenseExpirationDate datetime, 
                @SocialSecurityNumber varchar(15), 
                @BirthDate datetime, 
                @DateHired datetime, 
                @DateTerminated datetime, 
                @DepartmentID int, 
                @LocationID int, 
                @Notes text 



                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[EmployeeMasterTable] 
                ([EmployeeCode], 
                [ActiveEmployee], 
                [MaleEmployee], 
                [EmployeeNumber], 
                [FirstName], 
                [MiddleInitial], 
                [LastName], 
                [JobTitleID], 
                [Address], 
                [City], 
                [State], 
                [PostalCode], 
                [Country], 
                [FaxPhone], 
                [HomePhone], 
                [WorkPhone], 
                [NightPhone], 
                [PhoneExtension], 
                [CellPhone], 
                [EMail], 
                [EmergencyContact], 
                [EmergencyPhone], 
                [EmergencyCell], 
                [DriversLicenseNumber], 
                [DriversLicenseState], 
                [DriversLicenseExpirationDate], 
                [SocialSecurityNumber], 
                [BirthDate], 
                [DateHired], 
                [DateTerminated], 
                [DepartmentID], 
                [LocationID], 
                [Notes]) 
                VALUES 
                (@EmployeeCode, 
                @ActiveEmployee, 
                @MaleEmployee, 
                @EmployeeNumber, 
                @FirstName, 
                @MiddleInitial, 
                @LastName, 
                @JobTitleID, 
                @Address, 
                @City, 
                @State, 
                @PostalCode, 
                @Country, 
                @FaxPhone, 
                @HomePhone, 
                @WorkPhone, 
                @NightPhone, 
                @PhoneExtension, 
                @CellPhone, 
                @EMail, 
                @EmergencyContact, 
                @EmergencyPhone, 
                @EmergencyCell, 
                @DriversLicenseNumber, 
                @DriversLicenseState, 
                @DriversLicenseExpirationDate, 
                @SocialSecurityNumber, 
                @BirthDate, 
                @DateHired, 
                @DateTerminated, 
                @DepartmentID, 
                @LocationID, 
                @Notes);

                SELECT  

                " + baseSelectCommand +
                    " WHERE (EmployeeID = SCOPE_IDENTITY());\r\n" +
                @"
                END;

                ";

            sqlCommand.CommandTimeout = 800;

            // As with the other handlers, a CREATE that fails here throws out of the handler
            // before the procedure exists.
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates EmployeeDelete, which uses the same original-value match as the update. A row is
        /// removed only if none of the compared columns has changed since the caller read it. The
        /// procedure returns no result set, only the rows-affected count. Zero affected rows means
        /// the row was changed or already removed.
        /// </summary>
        private void EmployeeMasterTable_CreateDeleteCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeDelete] 

                @Replace_ID int, 

                @Original_EmployeeID int, 
                @Original_EmployeeCode varchar(30), 
                @Original_ActiveEmployee bit, 
                @Original_MaleEmployee bit, 
                @Original_EmployeeNumber varchar(10), 
                @Original_FirstName varchar(15), 
                @Original_MiddleInitial varchar(1), 
                @Original_LastName varchar(20), 
                @Original_JobTitleID Int, 
                @Original_Address varchar(40), 
                @Original_City varchar(20), 
                @Original_State varchar(4), 
                @Original_PostalCode varchar(10), 
                @Original_Country varchar(20), 
                @Original_FaxPhone varchar(14), 
                @Original_HomePhone varchar(14), 
                @Original_WorkPhone varchar(14), 
                @Original_NightPhone varchar(14), 
                @Original_PhoneExtension varchar(5), 
                @Original_CellPhone varchar(14), 
                @Original_Email varchar(40), 
                @Original_EmergencyContact varchar(40), 
                @Original_EmergencyPhone varchar(14), 
                @Original_EmergencyCell varchar(14), 
                @Original_DriversLicenseNumber varchar(40), 
                @Original_DriversLicenseState varchar(20), 
                @Original_DriversLicenseExpirationDate datetime, 
                @Original_SocialSecurityNumber varchar(15), 
                @Original_BirthDate datetime, 
                @Original_DateHired datetime, 
                @Original_DateTerminated datetime, 
                @Original_DepartmentID int, 
                @Original_LocationID int 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE FROM [dbo].[EmployeeMasterTable] 
                WHERE 
                (([EmployeeID] = @Original_EmployeeID) AND 
                ([EmployeeCode] = @Original_EmployeeCode) AND 
                ([ActiveEmployee] = @Original_ActiveEmployee) AND 
                ([MaleEmployee] = @Original_MaleEmployee) AND 
                ([EmployeeNumber] = @Original_EmployeeNumber) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([MiddleInitial] = @Original_MiddleInitial) AND 
                ([LastName] = @Original_LastName) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([Country] = @Original_Country) AND 
                ([FaxPhone] = @Original_FaxPhone) AND 
                ([HomePhone] = @Original_HomePhone) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([NightPhone] = @Original_NightPhone) AND 
                ([PhoneExtension] = @Original_PhoneExtension) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([EMail] = @Original_EMail) AND 
                ([EmergencyContact] = @Original_EmergencyContact) AND 
                ([EmergencyPhone] = @Original_EmergencyPhone) AND 
                ([EmergencyCell] = @Original_EmergencyCell) AND 
                ([DriversLicenseNumber] = @Original_DriversLicenseNumber) AND 
                ([DriversLicenseState] = @Original_DriversLicenseState) AND 
                (([DriversLicenseExpirationDate] IS NULL) OR ([DriversLicenseExpirationDate] = @Original_DriversLicenseExpirationDate)) AND 
                ([SocialSecurityNumber] = @Original_SocialSecurityNumber) AND 
                (([BirthDate] IS NULL) OR ([BirthDate] = @Original_BirthDate)) AND 
                (([DateHired] IS NULL) OR ([DateHired] = @Original_DateHired)) AND 
                (([DateTerminated] IS NULL) OR ([DateTerminated] = @Original_DateTerminated)) AND 
                ([DepartmentID] = @Original_DepartmentID) AND 
                ([LocationID] = @Original_LocationID));



                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }
 
        /// <summary>
        /// Creates two lookups keyed by employee ID: the full employee row taken through
        /// baseSelectCommand, and that employee's training history.
        /// </summary>
        private void EmployeeMasterTable_CreateSpecialCommands(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Has no TOP and filters on EmployeeID by equality. The result is empty when the ID is
            // absent or when one of the inner joins finds no matching code row.
            sqlCommand.CommandText = @"
      
                CREATE PROCEDURE [dbo].[EmployeeSelectByEmployeeID] 
                @EmployeeID Int 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand +
                @"WHERE ([EmployeeMasterTable].[EmployeeID] = @EmployeeID); 

                END;

                ";

            sqlCommand.CommandTimeout = 800;

            // Failure here also stops the training-history procedure below from being created.
            sqlCommand.ExecuteNonQuery();


            // This procedure does not use baseSelectCommand. It returns the training rows for
            // @EmployeeID sorted by StartDateTime descending, so the most recent session comes
            // first. An employee with no history gets an empty result.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // The three-part name [PririRix].[dbo] binds this procedure to that database by name,
            // whatever database the connection is using when the procedure is created. If the
            // database is renamed, this procedure no longer resolves.
            sqlCommand.CommandText = @"
      
                CREATE PROCEDURE [dbo].[EmployeeTrainingHistoryEmployeeID] 
                @EmployeeID Int 

                WITH ENCRYPTION AS 
                BEGIN 
                SET NOCOUNT OFF; 


                SELECT [TrainingHistoryID]
                ,[TrainingScheduleID]
                ,[StartDateTime]
                ,[LocationCode]
                ,[TrainingClassCode]
                ,[LeaderLastName]
                ,[LeaderFirstName]
                ,[LeaderTitle]
                ,[Passed]
                ,[EmployeeNotes]
                FROM [PririRix].[dbo].[TrainingHistoryTable] 
                Where [EmployeeID] = @EmployeeID
                Order By [StartDateTime] Desc;

                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



        }

        private void EmployeeMasterTable_FirstCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeFirstRecord] 
                @ActiveOnly bit = null 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode]; 

                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



        }

        private void EmployeeMasterTable_PreviousCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeePreviousRecord] 
                @ActiveOnly bit = null, 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE ([EmployeeMasterTable].[EmployeeCode] < @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode] DESC; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



        }

        private void EmployeeMasterTable_NextCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeNextRecord] 
                @ActiveOnly bit = null, 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE ([EmployeeMasterTable].[EmployeeCode]  > @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode] ASC; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



        }

        /// <summary>
        /// Has the same query as the first-record procedure, sorted descending, so it returns the
        /// highest EmployeeCode, or no row when nothing qualifies.
        /// </summary>
        private void EmployeeMasterTable_LastCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeLastRecord] 
                @ActiveOnly bit = null 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode] DESC; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



        }
        /// <summary>
        /// Returns the first code in ascending order that matches the LIKE pattern, which suits
        /// completing a partly typed code. 'BA%' gives BAKER. Without a wildcard the test behaves
        /// as an exact match, except for LIKE's own special characters _ and [ ].
        /// </summary>
        private void EmployeeMasterTable_TypingCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeTypingRecord] 
                @ActiveOnly bit = null, 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE ([EmployeeMasterTable].[EmployeeCode] Like @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode] ASC; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



        }

        private void EmployeeMasterTable_ValidateCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeValidateRecord] 
                @ActiveOnly bit = null, 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE ([EmployeeMasterTable].[EmployeeCode] = @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode] ASC; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



        }
        /// <summary>
        /// Uses the same exact-code test as the validate procedure but returns only the EmployeeID
        /// column, so the caller can read the ID as a single value.
        /// </summary>
        private void EmployeeMasterTable_CreateGetIDCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeGetID] 
                @ActiveOnly bit = null, 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [EmployeeMasterTable].[EmployeeID] 
                From [dbo].[EmployeeMasterTable] 
                WHERE ([EmployeeMasterTable].[EmployeeCode] = @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode] ASC; 

                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();




        }

        private void EmployeeMasterTable_CreateIDCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[EmployeeIDLookup] 
                @ActiveOnly bit = null, 
                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE ([EmployeeMasterTable].[EmployeeID] = @Code) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode] ASC; 

                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();




        }

        /// <summary>
        /// Takes no parameters. It looks for the fixed code 'UNKNOWN' and ignores ActiveEmployee,
        /// so it returns nothing unless a row with that code exists, whether active or not.
        /// </summary>
        private void EmployeeMasterTable_CreateUnknownCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeUnknownRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [EmployeeMasterTable].[EmployeeID], 
                [EmployeeMasterTable].[EmployeeCode] 
                From [dbo].[EmployeeMasterTable] 
                WHERE ([EmployeeMasterTable].[EmployeeCode] = 'UNKNOWN') 
                Order By [EmployeeMasterTable].[EmployeeCode] ASC; 

                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();




        }

        /// <summary>
        /// Creates a bare row that sets only EmployeeCode and ActiveEmployee = 1, leaving every
        /// other column to whatever the table supplies. It returns the new ID as a one-column
        /// result named EmployeeID, taken from SCOPE_IDENTITY(). If LocationID, DepartmentID or
        /// JobTitleID end up NULL, the inner joins in baseSelectCommand keep this row out of the
        /// search and report results.
        /// </summary>
        private void EmployeeMasterTable_CreateInsertFromLookup(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeInsertFromLookup] 
                @ActiveOnly bit = null, 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[EmployeeMasterTable]  
                ([EmployeeCode], [ActiveEmployee])  
                VALUES (@Code, 1); 
                Select [EmployeeID] = SCOPE_IDENTITY(); 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();




        }

        private void EmployeeMasterTable_CreateReportCommands(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN includes both ends: FirstCode 'A' and LastCode 'C' include a department
            // coded exactly 'C', but not 'CORP', because 'CORP' sorts after 'C'. A FirstCode
            // greater than LastCode returns no rows. SET NOCOUNT OFF sits before BEGIN, yet it is
            // still part of the procedure body, which runs to the end of the batch.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeCodeReportByDepartmentCode] 
                @ActiveOnly bit = null, 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 
                SET NOCOUNT OFF; 
                BEGIN 
                SELECT [DepartmentCodeTable].[DepartmentCode] AS GroupCode,  " + baseSelectCommand + 
                @"Where ([DepartmentCodeTable].[DepartmentCode] Between @FirstCode AND @LastCode) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [DepartmentCodeTable].[DepartmentCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Works like the department report, with LocationCode as GroupCode and as the first
            // sort key. Employees are grouped by location and ordered by EmployeeCode within each
            // location.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeCodeReportByLocationCode] 
                @ActiveOnly bit = null, 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 
                SET NOCOUNT OFF; 
                BEGIN 
                SELECT [LocationCodeTable].[LocationCode] AS GroupCode,  " + baseSelectCommand +
                @"Where ([LocationCodeTable].[LocationCode] Between @FirstCode AND @LastCode) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [LocationCodeTable].[LocationCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Works like the department report, with the job-title code as GroupCode and the range
            // test on that code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeCodeReportByJobTitleCode] 
                @ActiveOnly bit = null, 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 
                SET NOCOUNT OFF; 
                BEGIN 
                SELECT [JobTitleCodeTable].[JobTitleCode] AS GroupCode,  " + baseSelectCommand + 
                @"Where ([JobTitleCodeTable].[JobTitleCode] Between @FirstCode AND @LastCode) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [JobTitleCodeTable].[JobTitleCode], [EmployeeMasterTable].[EmployeeCode]; 


                END;

                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Has no GroupCode column, so its columns start directly with EmployeeID. The range
            // applies to EmployeeCode itself.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[EmployeeCodeReportByEmployeeCode] 
                @ActiveOnly bit = null, 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 
                SET NOCOUNT OFF; 
                BEGIN 
                SELECT 

                " + baseSelectCommand +

                @"Where ([EmployeeMasterTable].[EmployeeCode] Between @FirstCode AND @LastCode) 
                AND (@ActiveOnly Is Null OR [EmployeeMasterTable].[ActiveEmployee] = 1) 
                Order By [EmployeeMasterTable].[EmployeeCode]; 
                END;

                ";

            sqlCommand.CommandTimeout = 800;

            // This is the last statement of the handler. An exception from any earlier CREATE in
            // this handler means this one is never reached.
            sqlCommand.ExecuteNonQuery();
        }
    }
}
