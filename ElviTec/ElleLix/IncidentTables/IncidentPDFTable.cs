/*
 * Creates the IncidentPDFTable schema in SQL Server through the inherited events: the constructor
 * hooks one handler to CreateTable and one to CreateConstraints. The table handler creates the
 * table with no foreign key. The constraint handler then links IncidentMasterID to
 * IncidentMasterTable, which must already exist when it runs.
 */
using System;

namespace ElviTec.ElleLix.IncidentTables
{
    public class IncidentPDFTable : Standard.CreateStandard
    {public IncidentPDFTable()
			{CreateTable += new EventHandler(this.IncidentPDFTable_CreateTable);
			CreateConstraints += new EventHandler(this.IncidentPDFTable_CreateConstraints);
			}

			private void IncidentPDFTable_CreateTable(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;
	


#region Table
sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[IncidentPDFTable](
	                [IncidentPDFID] [int] IDENTITY(1,1) NOT NULL,
	                [IncidentMasterID] [int] NOT NULL,
	                [PDFDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [PDFType] VarChar(30) NOT NULL DEFAULT '',   
	                [PDFDescription] VarChar(120) NOT NULL DEFAULT '',   
	                [PDFFileName] VarChar(120) NOT NULL DEFAULT '',   
                 CONSTRAINT [PK_IncidentPDFID] PRIMARY KEY CLUSTERED 
                (
	                [IncidentPDFID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";


sqlCommand.ExecuteNonQuery();
#endregion Table

			}

			private void IncidentPDFTable_CreateConstraints(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;




#region Constraint
sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[IncidentPDFTable]  WITH NOCHECK ADD  CONSTRAINT [FK_IncidentPDFTable_IncidentMasterTable] FOREIGN KEY([IncidentMasterID])
                REFERENCES [dbo].[IncidentMasterTable] ([IncidentMasterID])

                ALTER TABLE [dbo].[IncidentPDFTable] CHECK CONSTRAINT [FK_IncidentPDFTable_IncidentMasterTable]

                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}
		}

}
