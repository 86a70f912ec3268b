/*
 * Builds ActiveInspectionRecommendationTable in two steps tied to the inherited CreateTable and
 * CreateConstraints events. The first handler creates the bare table. The second adds foreign keys
 * to ActiveInspectionTable and EmployeeMasterTable, so it succeeds only once both of those tables
 * exist. Both handlers reuse the inherited sqlCommand and point it at SQLConnection before each
 * run.
 */
using ElviTec.ElleLix.Standard;
using System;

namespace ElviTec.ElleLix.InspectionTables
{
    public class ActiveInspectionRecommendationTable : CreateStandard
    {
        public ActiveInspectionRecommendationTable()
        {
            CreateTable += ActiveInspectionRecommendationTable_CreateTable;
            CreateConstraints += ActiveInspectionRecommendationTable_CreateConstraints;
        }

        private void ActiveInspectionRecommendationTable_CreateTable(object sender, EventArgs e)
        {
            sqlCommand.Connection = SQLConnection;

            // Completed and EmployeeID are NOT NULL with no default, so every insert must supply
            // them. CompletedDateTime stays NULL until set, and RecommendationDateTime defaults to
            // the time of the insert.
            sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[ActiveInspectionRecommendationTable](
	                [ActiveInspectionRecommendationID] [int] IDENTITY(1,1) NOT NULL,
	                [ActiveInspectionID] [int] NOT NULL,
	                [RecommendationDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [Completed] [Bit] NOT NULL,
	                [CompletedDateTime] DateTime,
                    [EmployeeID] [int] NOT NULL,
	                [ActiveInspectionRecommendation] VarChar(Max),   
                 CONSTRAINT [PK_ActiveInspectionRecommendationID] PRIMARY KEY CLUSTERED 
                (
	                [ActiveInspectionRecommendationID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";

            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionRecommendationTable_CreateConstraints(object sender, EventArgs e)
        {
            sqlCommand.Connection = SQLConnection;

            // Each key is added WITH NOCHECK, so existing rows are not validated. The CHECK
            // CONSTRAINT line after each key keeps it enforced for new inserts and updates.
            sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF


                ALTER TABLE [dbo].[ActiveInspectionRecommendationTable]  WITH NOCHECK ADD  CONSTRAINT [FK_ActiveInspectionRecommendationTable_ActiveInspectionTable] FOREIGN KEY([ActiveInspectionID])
                REFERENCES [dbo].[ActiveInspectionTable] ([ActiveInspectionID])

                ALTER TABLE [dbo].[ActiveInspectionRecommendationTable] CHECK CONSTRAINT [FK_ActiveInspectionRecommendationTable_ActiveInspectionTable]



                ALTER TABLE [dbo].[ActiveInspectionRecommendationTable]  WITH NOCHECK ADD  CONSTRAINT [FK_ActiveInspectionRecommendationTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[ActiveInspectionRecommendationTable] CHECK CONSTRAINT [FK_ActiveInspectionRecommendationTable_EmployeeMasterTable]


                ";

            sqlCommand.ExecuteNonQuery();
        }
    }
}
