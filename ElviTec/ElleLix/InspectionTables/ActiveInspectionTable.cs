/*
 * Creates the table of active inspections, then links each inspection to a location and an
 * employee by foreign key through a second handler. Both handlers run on the inherited command and
 * connection when the base class raises CreateTable and CreateConstraints. The key batch needs
 * this table to exist already, so its handler can only succeed after the create handler has run.
 */
namespace ElviTec.ElleLix.InspectionTables
{
    /// <summary>
    /// Inspections opened from a schedule and not yet posted.
    /// </summary>
    public class ActiveInspectionTable : Standard.CreateStandard
    {
        public ActiveInspectionTable()
            : base()
        {
            // Wiring only; the base class decides when each event fires.
            this.CreateTable += new System.EventHandler(ActiveInspectionTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(ActiveInspectionTable_CreateConstraints);
        }

        private void ActiveInspectionTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // InspectionScheduleID, ScheduledDate, LocationID and EmployeeID are NOT NULL with no
            // default, so every insert must supply them. InspectionStatus starts as OPEN when
            // omitted, and Notes may be NULL.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[ActiveInspectionTable](
	                [ActiveInspectionID] [int] IDENTITY(1,1) NOT NULL,
	                [InspectionScheduleID] [int] NOT NULL,
	                [ScheduledDate] DateTime NOT NULL,
	                [InspectionStatus] VarChar(10) NOT NULL DEFAULT 'OPEN',
	                [LocationID] [int] NOT NULL,
	                [LocationDescription] VarChar(80) NOT NULL DEFAULT '',
	                [EmployeeID] [int] NOT NULL,
	                [Notes] VarChar(Max),
                 CONSTRAINT [PK_ActiveInspectionID] PRIMARY KEY CLUSTERED 
                (
	                [ActiveInspectionID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs LocationCodeTable and EmployeeMasterTable, which MasterTables builds first.
        /// </summary>
        private void ActiveInspectionTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Each key is added WITH NOCHECK, which skips testing existing rows, and is then
            // switched on by CHECK CONSTRAINT. From then on, new or changed rows must reference an
            // existing location and employee.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[ActiveInspectionTable]  WITH NOCHECK ADD  CONSTRAINT [FK_ActiveInspectionTable_LocationCodeTable] FOREIGN KEY([LocationID])
                REFERENCES [dbo].[LocationCodeTable] ([LocationID])

                ALTER TABLE [dbo].[ActiveInspectionTable] CHECK CONSTRAINT [FK_ActiveInspectionTable_LocationCodeTable]

                ALTER TABLE [dbo].[ActiveInspectionTable]  WITH NOCHECK ADD  CONSTRAINT [FK_ActiveInspectionTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[ActiveInspectionTable] CHECK CONSTRAINT [FK_ActiveInspectionTable_EmployeeMasterTable]

                ";
            // If either referenced table is missing, ExecuteNonQuery reports the error here.
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
