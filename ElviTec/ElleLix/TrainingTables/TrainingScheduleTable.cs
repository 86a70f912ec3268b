/*
 * Creates the training schedule table and then adds foreign keys to locations, training classes
 * and employees. The two handlers run in that order when CreateStandard.RunUpdate is called. No
 * rows are seeded.
 */
namespace ElviTec.ElleLix.TrainingTables
{
    public class TrainingScheduleTable : Standard.CreateStandard
    {
        public TrainingScheduleTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(TrainingScheduleTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(TrainingScheduleTable_CreateConstraints);
        }

        private void TrainingScheduleTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // ClassStatus defaults to 'OPEN', and LocationCode and LocationDescription default to
            // empty strings. Nothing ties those two text columns to LocationID, so they keep
            // whatever values are written. StartDateTime, EndDateTime, LocationID,
            // TrainingClassID, LeaderIsEmployee and EmployeeID have no defaults and must be
            // supplied. Notes may be NULL.
            this.sqlCommand.CommandText =
            @"


                CREATE TABLE [dbo].[TrainingScheduleTable](
	                [TrainingScheduleID] [int] IDENTITY(1,1) NOT NULL,
	                [StartDateTime] DateTime NOT NULL,
	                [EndDateTime] DateTime NOT NULL,
	                [ClassStatus] VarChar(10) NOT NULL DEFAULT 'OPEN',  
	                [LocationID] [int] NOT NULL,
	                [LocationCode] VarChar(30) NOT NULL DEFAULT '',  
	                [LocationDescription] VarChar(80) NOT NULL DEFAULT '',  
	                [TrainingClassID] [int] NOT NULL,
	                [LeaderIsEmployee] [Bit] NOT NULL,
	                [EmployeeID] [int] NOT NULL,
	                [LeaderLastName] [nvarchar](20) NOT NULL DEFAULT (space(0)),
	                [LeaderFirstName] [nvarchar](15) NOT NULL DEFAULT (space(0)),
	                [LeaderTitle] [nvarchar](30) NOT NULL DEFAULT (space(0)),
	                [LeaderPhone] [nvarchar](14) NOT NULL DEFAULT (space(0)),
	                [LeaderCell] [nvarchar](14) NOT NULL DEFAULT (space(0)),
	                [Notes] VarChar(Max),  
                 CONSTRAINT [PK_TrainingScheduleID] PRIMARY KEY CLUSTERED 
                (
	                [TrainingScheduleID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();

        }

        private void TrainingScheduleTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // All three keys are enforced for new rows after CHECK CONSTRAINT. EmployeeID is NOT
            // NULL, so even a row with LeaderIsEmployee = 0 must carry an EmployeeID that exists
            // in EmployeeMasterTable.
            this.sqlCommand.CommandText =
            @"


                SET ANSI_PADDING OFF



                ALTER TABLE [dbo].[TrainingScheduleTable]  WITH NOCHECK ADD  CONSTRAINT [FK_TrainingScheduleTable_LocationCodeTable] FOREIGN KEY([LocationID])
                REFERENCES [dbo].[LocationCodeTable] ([LocationID])

                ALTER TABLE [dbo].[TrainingScheduleTable] CHECK CONSTRAINT [FK_TrainingScheduleTable_LocationCodeTable]

                ALTER TABLE [dbo].[TrainingScheduleTable]  WITH NOCHECK ADD  CONSTRAINT [FK_TrainingScheduleTable_TrainingClassCodeTable] FOREIGN KEY([TrainingClassID])
                REFERENCES [dbo].[TrainingClassCodeTable] ([TrainingClassID])

                ALTER TABLE [dbo].[TrainingScheduleTable] CHECK CONSTRAINT [FK_TrainingScheduleTable_TrainingClassCodeTable]


                ALTER TABLE [dbo].[TrainingScheduleTable]  WITH NOCHECK ADD  CONSTRAINT [FK_TrainingScheduleTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[TrainingScheduleTable] CHECK CONSTRAINT [FK_TrainingScheduleTable_EmployeeMasterTable]


                ";
            this.sqlCommand.ExecuteNonQuery();

        }
    }
}
