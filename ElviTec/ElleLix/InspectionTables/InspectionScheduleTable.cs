/*
 * Creates the inspection schedule table and then links it to locations and employees. Creation and
 * constraints run as two handlers that CreateStandard.RunUpdate raises in that order on the shared
 * command. No rows are inserted.
 */
namespace ElviTec.ElleLix.InspectionTables
{
    public class InspectionScheduleTable : Standard.CreateStandard
    {
        public InspectionScheduleTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(InspectionScheduleTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(InspectionScheduleTable_CreateConstraints);
        }

        private void InspectionScheduleTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // LastDate, ScheduleDays, LocationID and EmployeeID have no defaults, so every insert
            // must provide them. LocationDescription defaults to an empty string and Notes may be
            // NULL. The clustered key is the identity column, starting at 1.
            this.sqlCommand.CommandText =
            @"


                CREATE TABLE [dbo].[InspectionScheduleTable](
	                [InspectionScheduleID] [int] IDENTITY(1,1) NOT NULL,
	                [LastDate] DateTime NOT NULL,
	                [ScheduleDays] Int NOT NULL,
	                [LocationID] [int] NOT NULL,
	                [LocationDescription] VarChar(80) NOT NULL DEFAULT '',  
	                [EmployeeID] [int] NOT NULL,
	                [Notes] VarChar(Max),  
                 CONSTRAINT [PK_InspectionScheduleID] PRIMARY KEY CLUSTERED 
                (
	                [InspectionScheduleID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();

        }

        private void InspectionScheduleTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Each key is added WITH NOCHECK and then switched on with CHECK CONSTRAINT, so later
            // inserts must use a LocationID and an EmployeeID that already exist in their tables.
            // Both referenced tables must exist when this batch runs.
            this.sqlCommand.CommandText =
            @"


                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[InspectionScheduleTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InspectionScheduleTable_LocationCodeTable] FOREIGN KEY([LocationID])
                REFERENCES [dbo].[LocationCodeTable] ([LocationID])

                ALTER TABLE [dbo].[InspectionScheduleTable] CHECK CONSTRAINT [FK_InspectionScheduleTable_LocationCodeTable]


                ALTER TABLE [dbo].[InspectionScheduleTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InspectionScheduleTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[InspectionScheduleTable] CHECK CONSTRAINT [FK_InspectionScheduleTable_EmployeeMasterTable]


                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
