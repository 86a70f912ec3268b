/*
 * Creates TrainingPDFTable, a list of PDF files per training schedule, through handlers hooked to
 * the inherited CreateTable and CreateConstraints events. The create handler leaves out keys. The
 * constraint handler then links TrainingScheduleID to TrainingScheduleTable, which must exist by
 * then.
 */
using System;

namespace ElviTec.ElleLix.TrainingTables
{
    public class TrainingPDFTable : Standard.CreateStandard
    {public TrainingPDFTable()
			{CreateTable += new EventHandler(this.TrainingPDFTable_CreateTable);
			CreateConstraints += new EventHandler(this.TrainingPDFTable_CreateConstraints);
			}

			private void TrainingPDFTable_CreateTable(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;
	


#region Table
// Only TrainingScheduleID lacks a default. PDFDateTime takes the time of the insert, and the three
// text columns take an empty string, each limited to its declared length.
sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[TrainingPDFTable](
	                [TrainingPDFID] [int] IDENTITY(1,1) NOT NULL,
	                [TrainingScheduleID] [int] NOT NULL,
	                [PDFDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [PDFType] VarChar(30) NOT NULL DEFAULT '',   
	                [PDFDescription] VarChar(120) NOT NULL DEFAULT '',   
	                [PDFFileName] VarChar(120) NOT NULL DEFAULT '',   
                 CONSTRAINT [PK_TrainingPDFID] PRIMARY KEY CLUSTERED 
                (
	                [TrainingPDFID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";


sqlCommand.ExecuteNonQuery();
#endregion Table

			}


			private void TrainingPDFTable_CreateConstraints(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;




#region Constraint
// The key is added WITH NOCHECK, so existing rows are not validated. The CHECK CONSTRAINT line
// keeps it enforced for later inserts and updates.
sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[TrainingPDFTable]  WITH NOCHECK ADD  CONSTRAINT [FK_TrainingPDFTable_TrainingScheduleTable] FOREIGN KEY([TrainingScheduleID])
                REFERENCES [dbo].[TrainingScheduleTable] ([TrainingScheduleID])

                ALTER TABLE [dbo].[TrainingPDFTable] CHECK CONSTRAINT [FK_TrainingPDFTable_TrainingScheduleTable]

                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}
		}

}
