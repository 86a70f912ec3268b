/*
 * Creates the SQL Server table that stores recommendations tied to an incident, along with the
 * employee and job-title details recorded for each one, and then adds its foreign keys. The
 * constructor only subscribes two handlers to events from CreateStandard, and no SQL runs until
 * the base raises those events. Both handlers share the inherited sqlCommand and SQLConnection.
 * The constraint step needs this table and the referenced employee, incident and job-title tables
 * to exist already.
 */
using System;
using System.Data.SqlClient;
using ElviTec.ElleLix.Standard;

namespace ElviTec.ElleLix.IncidentTables
{

    /// <summary>
    /// Create IncidentRecommendationTable
    /// </summary>
    
    public class IncidentRecommendationTable:CreateStandard
    {
		public IncidentRecommendationTable()
		{
			this.CreateTable += new System.EventHandler(this.IncidentRecommendationTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(this.IncidentRecommendationTable_CreateConstraints);
		}

        private void IncidentRecommendationTable_CreateTable(object sender, System.EventArgs e)
        {
            // The command is shared with the base, so its connection is set again each time;
            // ADO.NET needs that connection to be open before ExecuteNonQuery.
            sqlCommand.Connection = SQLConnection;

            // The key counts up from 1, and RecommendationDateTime takes the server time when an
            // insert omits it. The varchar columns default to empty strings, but Completed has no
            // default, so every insert must supply it.
            sqlCommand.CommandText =
               @"


                CREATE TABLE [dbo].[IncidentRecommendationTable](
	                [IncidentRecommendationID] [int] IDENTITY(1,1) NOT NULL,
	                [IncidentMasterID] [int] NOT NULL,
	                [RecommendationDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [Completed] [Bit] NOT NULL,
	                [CompletedDateTime] DateTime,
                    [EmployeeID] [int] NOT NULL,
	                [JobTitleID] [int] NOT NULL,
	                [FirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [LastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [WorkPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [CellPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [Email] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [JobTitleCode] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [IncidentRecommendation] VarChar(Max),   
                 CONSTRAINT [PK_IncidentRecommendationID] PRIMARY KEY CLUSTERED 
                (
	                [IncidentRecommendationID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";

        
            // Running this against a database that already has the table raises a SqlException.
            sqlCommand.ExecuteNonQuery();

        }

        private void IncidentRecommendationTable_CreateConstraints(object sender, System.EventArgs e)
        {
            sqlCommand.Connection = SQLConnection;

            // WITH NOCHECK skips validating rows already present, and each following CHECK
            // CONSTRAINT enables the key for later inserts and updates.
            sqlCommand.CommandText =
                   @"


                SET ANSI_PADDING OFF


                ALTER TABLE [dbo].[IncidentRecommendationTable]  WITH NOCHECK ADD  CONSTRAINT [FK_IncidentRecommendationTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[IncidentRecommendationTable] CHECK CONSTRAINT [FK_IncidentRecommendationTable_EmployeeMasterTable]


                ALTER TABLE [dbo].[IncidentRecommendationTable]  WITH NOCHECK ADD  CONSTRAINT [FK_IncidentRecommendationTable_IncidentMasterTable] FOREIGN KEY([IncidentMasterID])
                REFERENCES [dbo].[IncidentMasterTable] ([IncidentMasterID])

                ALTER TABLE [dbo].[IncidentRecommendationTable] CHECK CONSTRAINT [FK_IncidentRecommendationTable_IncidentMasterTable]

                ALTER TABLE [dbo].[IncidentRecommendationTable]  WITH NOCHECK ADD  CONSTRAINT [FK_IncidentRecommendationTable_JobTitleCodeTable] FOREIGN KEY([JobTitleID])
                REFERENCES [dbo].[JobTitleCodeTable] ([JobTitleID])

                ALTER TABLE [dbo].[IncidentRecommendationTable] CHECK CONSTRAINT [FK_IncidentRecommendationTable_JobTitleCodeTable]

                ";


            // The whole script goes to the server as one batch.
            sqlCommand.ExecuteNonQuery();

        }
    }
}
