/*
 * Creates InvestigationTeamTable, which links employees to an incident's investigation, through
 * handlers subscribed to the base class's CreateTable and CreateConstraints events. The first
 * issues CREATE TABLE on the shared sqlCommand, and the second adds three foreign keys in one
 * batch.
 */
namespace ElviTec.ElleLix.IncidentTables
{
    /// <summary>
    /// Members of an incident's investigation team, each an employee with a job title.
    /// </summary>
    public class InvestigationTeamTable : Standard.CreateStandard
    {
        public InvestigationTeamTable()
            : base()
        {
            // The handlers run only when the base class raises these events.
            this.CreateTable += new System.EventHandler(InvestigationTeamTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(InvestigationTeamTable_CreateConstraints);
        }

        private void InvestigationTeamTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Only IncidentMasterID, EmployeeID and JobTitleID must be given on insert. The name,
            // phone, email and job title code columns default to empty strings, and
            // InvestigatorStatement defaults to NULL. Those text columns are plain values stored
            // beside the IDs; the foreign keys constrain only the IDs, not them.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[InvestigationTeamTable](
	                [InvestigationTeamID] [int] IDENTITY(1,1) NOT NULL,
	                [IncidentMasterID] [int] NOT NULL,
	                [EmployeeID] [int] NOT NULL,
	                [JobTitleID] [int] NOT NULL,
	                [FirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [LastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [WorkPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [CellPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [Email] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [JobTitleCode] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [InvestigatorStatement] VarChar(Max),
                 CONSTRAINT [PK_InvestigationTeamID] PRIMARY KEY CLUSTERED 
                (
	                [InvestigationTeamID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            // CREATE TABLE does not check first, so a SqlException is thrown if the table already
            // exists.
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs EmployeeMasterTable, IncidentMasterTable and JobTitleCodeTable to exist already.
        /// </summary>
        private void InvestigationTeamTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // WITH NOCHECK skips checking existing rows. Each CHECK CONSTRAINT line then enables
            // its key, so later inserts must name an employee, an incident and a job title that
            // already exist.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[InvestigationTeamTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InvestigationTeamTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[InvestigationTeamTable] CHECK CONSTRAINT [FK_InvestigationTeamTable_EmployeeMasterTable]

                ALTER TABLE [dbo].[InvestigationTeamTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InvestigationTeamTable_IncidentMasterTable] FOREIGN KEY([IncidentMasterID])
                REFERENCES [dbo].[IncidentMasterTable] ([IncidentMasterID])

                ALTER TABLE [dbo].[InvestigationTeamTable] CHECK CONSTRAINT [FK_InvestigationTeamTable_IncidentMasterTable]

                ALTER TABLE [dbo].[InvestigationTeamTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InvestigationTeamTable_JobTitleCodeTable] FOREIGN KEY([JobTitleID])
                REFERENCES [dbo].[JobTitleCodeTable] ([JobTitleID])

                ALTER TABLE [dbo].[InvestigationTeamTable] CHECK CONSTRAINT [FK_InvestigationTeamTable_JobTitleCodeTable]

                ";
            // Any server error in this batch, such as a key name that is already taken, surfaces
            // here as a SqlException.
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
