/*
 * Creates the table of recommendations made on posted inspections and adds two foreign keys, one
 * to the inspection and one to the employee. Table creation and the keys run as separate handlers
 * on the inherited command when the base class raises its events. Each row carries a completion
 * flag and an optional completion time.
 */
namespace ElviTec.ElleLix.InspectionTables
{
    /// <summary>
    /// Recommendations of a posted inspection, each tied to an employee.
    /// </summary>
    public class PostedInspectionRecommendationTable : Standard.CreateStandard
    {
        public PostedInspectionRecommendationTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(PostedInspectionRecommendationTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(PostedInspectionRecommendationTable_CreateConstraints);
        }

        private void PostedInspectionRecommendationTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Completed is NOT NULL with no default, so an insert that omits it fails, and
            // EmployeeID must likewise be given. CompletedDateTime may stay NULL, and
            // RecommendationDateTime takes the server time when omitted.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[PostedInspectionRecommendationTable](
	                [PostedInspectionRecommendationID] [int] IDENTITY(1,1) NOT NULL,
	                [PostedInspectionID] [int] NOT NULL,
	                [RecommendationDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [Completed] [Bit] NOT NULL,
	                [CompletedDateTime] DateTime,
	                [EmployeeID] [int] NOT NULL,
	                [PostedInspectionRecommendation] VarChar(Max),
                 CONSTRAINT [PK_PostedInspectionRecommendationID] PRIMARY KEY CLUSTERED 
                (
	                [PostedInspectionRecommendationID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs PostedInspectionTable and EmployeeMasterTable to exist already.
        /// </summary>
        private void PostedInspectionRecommendationTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Both keys are added WITH NOCHECK, so existing rows are not tested, and CHECK
            // CONSTRAINT then enforces them on later inserts and updates. If either referenced
            // table is missing, ExecuteNonQuery reports an error for this batch.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[PostedInspectionRecommendationTable]  WITH NOCHECK ADD  CONSTRAINT [FK_PostedInspectionRecommendationTable_PostedInspectionTable] FOREIGN KEY([PostedInspectionID])
                REFERENCES [dbo].[PostedInspectionTable] ([PostedInspectionID])

                ALTER TABLE [dbo].[PostedInspectionRecommendationTable] CHECK CONSTRAINT [FK_PostedInspectionRecommendationTable_PostedInspectionTable]

                ALTER TABLE [dbo].[PostedInspectionRecommendationTable]  WITH NOCHECK ADD  CONSTRAINT [FK_PostedInspectionRecommendationTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[PostedInspectionRecommendationTable] CHECK CONSTRAINT [FK_PostedInspectionRecommendationTable_EmployeeMasterTable]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
