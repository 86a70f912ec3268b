/*
 * Creates InjuredEmployeeTable, one row per injured employee per incident, through handlers
 * attached to the base class's CreateTable and CreateConstraints events. Besides EmployeeID, the
 * table keeps its own name, address, treatment and notice columns. The constraint handler links
 * five ID columns to their master and code tables in one batch, and that batch fails unless all
 * five referenced tables already exist.
 */
namespace ElviTec.ElleLix.IncidentTables
{
    /// <summary>
    /// Employees injured in an incident, with treatment, notice and vehicle details.
    /// </summary>
    public class InjuredEmployeeTable : Standard.CreateStandard
    {
        public InjuredEmployeeTable()
            : base()
        {
            // Subscribing here runs nothing; the base class decides when the two handlers fire,
            // and in which order across the tables.
            this.CreateTable += new System.EventHandler(InjuredEmployeeTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(InjuredEmployeeTable_CreateConstraints);
        }

        /// <summary>
        /// The columns from ReceivedCIP on are the ones the update step adds to older databases, with
        /// the same types and defaults, so the update finds them here and adds nothing.
        /// VehicleInsuranceID defaults to 1, the UNKNOWN insurance company.
        /// </summary>
        private void InjuredEmployeeTable_CreateTable(object sender, System.EventArgs e)
        {
            // Both handlers use the same sqlCommand, so each sets its Connection and CommandText
            // afresh before executing.
            this.sqlCommand.Connection = SQLConnection;
            // Five columns have no default and must be given on every insert: IncidentMasterID,
            // EmployeeID, JobTitleID, InjuryClassID and IllnessTypeID. An insert that gives only
            // those gets MaleEmployee 1, ReceivedCIP 1 and NormalWorkLocation 1, and both day
            // counts 0. The other flags are 0, StartWorkDateTime and NoticeDate are set to the
            // server's current time, and the text columns are empty strings. The birth, hire,
            // death and CIP dates and the VarChar(Max) fields are NULL.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[InjuredEmployeeTable](
	                [InjuredEmployeeID] [int] IDENTITY(1,1) NOT NULL,
	                [IncidentMasterID] [int] NOT NULL,
	                [EmployeeID] [int] NOT NULL,
	                [FirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [MiddleInitial] [varchar](1) NOT NULL DEFAULT (space(0)),
	                [LastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [EmployeeAddress] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [EmployeeCity] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [EmployeeState] [varchar](4) NOT NULL DEFAULT (space(0)),
	                [EmployeePostalCode] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [MaleEmployee] [bit] NOT NULL DEFAULT (1),
	                [EmployeeBirthDate] [datetime] NULL,
	                [EmployeeDateHired] [datetime] NULL,
	                [JobTitleID] [int] NOT NULL,
	                [JobTitleCode] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [InjuryClassID] [int] NOT NULL,
	                [IllnessTypeID] [int] NOT NULL,
	                [NumberOfDaysFromWork] [int] NOT NULL DEFAULT (0),
	                [NumberOfDaysRestricted] [int] NOT NULL DEFAULT (0),
	                [HealthCareProfessionalName] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [TreatmentFacilityName] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [TreatmentFacilityAddress] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [TreatmentFacilityCity] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [TreatmentFacilityState] [varchar](4) NOT NULL DEFAULT (space(0)),
	                [TreatmentFacilityPostalCode] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [EmergencyRoom] [bit] NOT NULL DEFAULT (0),
	                [HospitalStay] [bit] NOT NULL DEFAULT (0),
	                [StartWorkDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [WorkBeforeIncident] VarChar(Max),
	                [InjuryDescription] VarChar(Max),
	                [SourceOfHarm] VarChar(Max),
	                [DateOfDeath] [datetime] NULL,
	                [EmployeeStatement] VarChar(Max),
	                [ReceivedCIP] [bit] NOT NULL DEFAULT (1),
	                [CIPDate] [datetime] NULL,
	                [EmployeeNoticed] Bit NOT NULL Default 0,
	                [NoticeEmployee] [nvarchar](30) NOT NULL DEFAULT (space(0)),
	                [NoticeDate] DateTime NOT NULL DEFAULT GetDate(),
	                [WritenNotice] Bit NOT NULL Default 0,
	                [NormalWorkLocation] Bit NOT NULL Default 1,
	                [WhyEmployeeAtLocation] VarChar(180)  NOT NULL DEFAULT (space(0)),
	                [EmployeeSupervisor] [nvarchar](30) NOT NULL DEFAULT (space(0)),
	                [SupervisorWitnessed] [nvarchar](10) NOT NULL DEFAULT (space(0)),
	                [ResultOfLicenseVehicle] Bit NOT NULL Default 0,
	                [VehicleOwner] [nvarchar](10) NOT NULL DEFAULT (space(0)),
	                [TagNumber] [nvarchar](10) NOT NULL DEFAULT (space(0)),
	                [VehicleInsuranceID] [Int] NOT NULL Default 1,
                 CONSTRAINT [PK_InjuredEmployeeID] PRIMARY KEY CLUSTERED 
                (
	                [InjuredEmployeeID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            // CREATE TABLE does not check whether the table exists, so running this on a database
            // that already has it throws a SqlException here.
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs the employee, incident, job title, injury class and illness type tables. No key
        /// points at InsuranceCompanyTable.
        /// </summary>
        private void InjuredEmployeeTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Each key is added WITH NOCHECK, so existing rows are not tested, and is then enabled
            // by the CHECK CONSTRAINT line after it. From then on, a new row must carry IDs that
            // exist in EmployeeMasterTable, IncidentMasterTable, JobTitleCodeTable,
            // InjuryClassCodeTable and IllnessTypeCodeTable. So the incident row has to be written
            // before the injured-employee row that points at it.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[InjuredEmployeeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InjuredEmployeeTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[InjuredEmployeeTable] CHECK CONSTRAINT [FK_InjuredEmployeeTable_EmployeeMasterTable]

                ALTER TABLE [dbo].[InjuredEmployeeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InjuredEmployeeTable_IncidentMasterTable] FOREIGN KEY([IncidentMasterID])
                REFERENCES [dbo].[IncidentMasterTable] ([IncidentMasterID])

                ALTER TABLE [dbo].[InjuredEmployeeTable] CHECK CONSTRAINT [FK_InjuredEmployeeTable_IncidentMasterTable]

                ALTER TABLE [dbo].[InjuredEmployeeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InjuredEmployeeTable_JobTitleCodeTable] FOREIGN KEY([JobTitleID])
                REFERENCES [dbo].[JobTitleCodeTable] ([JobTitleID])

                ALTER TABLE [dbo].[InjuredEmployeeTable] CHECK CONSTRAINT [FK_InjuredEmployeeTable_JobTitleCodeTable]

                ALTER TABLE [dbo].[InjuredEmployeeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InjuredEmployeeTable_InjuryClassCodeTable] FOREIGN KEY([InjuryClassID])
                REFERENCES [dbo].[InjuryClassCodeTable] ([InjuryClassID])

                ALTER TABLE [dbo].[InjuredEmployeeTable] CHECK CONSTRAINT [FK_InjuredEmployeeTable_InjuryClassCodeTable]

                ALTER TABLE [dbo].[InjuredEmployeeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InjuredEmployeeTable_IllnessTypeCodeTable] FOREIGN KEY([IllnessTypeID])
                REFERENCES [dbo].[IllnessTypeCodeTable] ([IllnessTypeID])

                ALTER TABLE [dbo].[InjuredEmployeeTable] CHECK CONSTRAINT [FK_InjuredEmployeeTable_IllnessTypeCodeTable]

                ";
            // If a referenced table is missing or a constraint name is already taken, the server
            // reports an error, which surfaces here as a SqlException.
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
