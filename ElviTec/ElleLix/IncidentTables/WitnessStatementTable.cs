/*
 * Creates the witness statement table linked to incidents, employees and job titles. The
 * constructor subscribes two handlers, so CreateStandard.RunUpdate runs the CREATE TABLE first and
 * then adds three foreign keys. Both handlers use the inherited shared command and connection. No
 * rows are seeded.
 */
namespace ElviTec.ElleLix.IncidentTables
{
    public class WitnessStatementTable : Standard.CreateStandard
    {
        public WitnessStatementTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(WitnessStatementTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(WitnessStatementTable_CreateConstraints);
        }

        private void WitnessStatementTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Every text column is NOT NULL with an empty-string default from space(0), and
            // WitnessStatement is the only nullable column. IncidentMasterID, EmployeeID and
            // JobTitleID have no default, so every insert must supply them. If the table already
            // exists, the CREATE fails and the exception leaves RunUpdate before any constraints
            // are added.
            this.sqlCommand.CommandText =
            @"


                CREATE TABLE [dbo].[WitnessStatementTable](
	                [WitnessStatementID] [int] IDENTITY(1,1) NOT NULL,
	                [IncidentMasterID] [int] NOT NULL,
	                [StatementDateTime] DateTime NOT NULL DEFAULT GetDate(),
                    [EmployeeStatement] [bit] NOT NULL Default 0,
                    [EmployeeID] [int] NOT NULL,
	                [JobTitleID] [int] NOT NULL,
	                [FirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [LastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [Address] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [City] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [State] [varchar](4) NOT NULL DEFAULT (space(0)),
	                [PostalCode] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [WorkPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [CellPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [HomePhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [Email] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [JobTitleCode] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [WitnessStatement] VarChar(Max),   
                 CONSTRAINT [PK_WitnessStatementID] PRIMARY KEY CLUSTERED 
                (
	                [WitnessStatementID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();

        }


        private void WitnessStatementTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // WITH NOCHECK skips checking existing rows, of which the new table has none. CHECK
            // CONSTRAINT then enforces each key on later inserts and updates. Because EmployeeID
            // is NOT NULL and enforced, every row needs an existing EmployeeMasterTable ID, even a
            // row whose EmployeeStatement is 0.
            this.sqlCommand.CommandText =
            @"


                SET ANSI_PADDING OFF


                ALTER TABLE [dbo].[WitnessStatementTable]  WITH NOCHECK ADD  CONSTRAINT [FK_WitnessStatementTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[WitnessStatementTable] CHECK CONSTRAINT [FK_WitnessStatementTable_EmployeeMasterTable]


                ALTER TABLE [dbo].[WitnessStatementTable]  WITH NOCHECK ADD  CONSTRAINT [FK_WitnessStatementTable_IncidentMasterTable] FOREIGN KEY([IncidentMasterID])
                REFERENCES [dbo].[IncidentMasterTable] ([IncidentMasterID])

                ALTER TABLE [dbo].[WitnessStatementTable] CHECK CONSTRAINT [FK_WitnessStatementTable_IncidentMasterTable]

                ALTER TABLE [dbo].[WitnessStatementTable]  WITH NOCHECK ADD  CONSTRAINT [FK_WitnessStatementTable_JobTitleCodeTable] FOREIGN KEY([JobTitleID])
                REFERENCES [dbo].[JobTitleCodeTable] ([JobTitleID])

                ALTER TABLE [dbo].[WitnessStatementTable] CHECK CONSTRAINT [FK_WitnessStatementTable_JobTitleCodeTable]

                ";
            this.sqlCommand.ExecuteNonQuery();

        }
    }
}
