/*
 * Creates the enrollment table that links employees to scheduled training classes, then adds
 * foreign keys to the schedule and to the employee master. Each row also stores the employee's
 * number, name, job title code and contact fields in its own columns. Both steps are handlers on
 * the base class's events and share the inherited command and connection.
 */
namespace ElviTec.ElleLix.TrainingTables
{
    /// <summary>
    /// Employees enrolled in a scheduled training class.
    /// </summary>
    public class TrainingEmployeeTable : Standard.CreateStandard
    {
        public TrainingEmployeeTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(TrainingEmployeeTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(TrainingEmployeeTable_CreateConstraints);
        }

        private void TrainingEmployeeTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Passed, TrainingScheduleID and EmployeeID have no default and must be supplied,
            // while the stored employee fields default to empty strings. Their widths bound what
            // fits: MiddleInitial holds one character, LastName twenty and EmployeeNumber ten.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[TrainingEmployeeTable](
	                [TrainingEmployeeID] [int] IDENTITY(1,1) NOT NULL,
	                [TrainingScheduleID] [int] NOT NULL,
	                [Passed] [Bit] NOT NULL,
	                [EmployeeID] [int] NOT NULL,
	                [EmployeeNumber] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [FirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [MiddleInitial] [varchar](1) NOT NULL DEFAULT (space(0)),
	                [LastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [JobTitleCode] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [WorkPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [CellPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [EMail] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [Notes] VarChar(Max),
                 CONSTRAINT [PK_TrainingEmployeeID] PRIMARY KEY CLUSTERED 
                (
	                [TrainingEmployeeID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs TrainingScheduleTable and EmployeeMasterTable to exist already.
        /// </summary>
        private void TrainingEmployeeTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // WITH NOCHECK adds each key without testing existing rows, and CHECK CONSTRAINT then
            // enforces it, so a new enrollment must name an existing schedule and employee. The
            // keys cover only the two IDs, so the stored name and contact columns are not checked
            // against EmployeeMasterTable.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[TrainingEmployeeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_TrainingEmployeeTable_TrainingScheduleTable] FOREIGN KEY([TrainingScheduleID])
                REFERENCES [dbo].[TrainingScheduleTable] ([TrainingScheduleID])

                ALTER TABLE [dbo].[TrainingEmployeeTable] CHECK CONSTRAINT [FK_TrainingEmployeeTable_TrainingScheduleTable]

                ALTER TABLE [dbo].[TrainingEmployeeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_TrainingEmployeeTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[TrainingEmployeeTable] CHECK CONSTRAINT [FK_TrainingEmployeeTable_EmployeeMasterTable]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
