/*
 * Creates InspectionCheckListTable, which holds numbered items for an inspection schedule, through
 * handlers the constructor attaches to the inherited CreateTable and CreateConstraints events. The
 * table is made without foreign keys. The constraint handler later ties InspectionScheduleID to
 * InspectionScheduleTable, which must already exist when it runs.
 */
using System;

namespace ElviTec.ElleLix.InspectionTables
{
    public class InspectionCheckListTable : Standard.CreateStandard
    {public InspectionCheckListTable()
			{CreateTable += new EventHandler(this.InspectionCheckListTable_CreateTable);
			CreateConstraints += new EventHandler(this.InspectionCheckListTable_CreateConstraints);
			}
            

			private void InspectionCheckListTable_CreateTable(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;
	


#region Table
// ItemNumber has no default and no uniqueness rule, so callers must supply it and two rows of one
// schedule may share a number. Only the identity column is keyed.
sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[InspectionCheckListTable](
	                [InspectionCheckListID] [int] IDENTITY(1,1) NOT NULL,
	                [InspectionScheduleID] [int] NOT NULL,
	                [ItemNumber] [int] NOT NULL,
	                [ItemDescription] VarChar(80) NOT NULL DEFAULT '',  
	                [Notes] VarChar(Max),  
                 CONSTRAINT [PK_InspectionCheckListID] PRIMARY KEY CLUSTERED 
                (
	                [InspectionCheckListID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";


sqlCommand.ExecuteNonQuery();
#endregion Table

			}


			private void InspectionCheckListTable_CreateConstraints(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;




#region Constraint
// Because the key is added WITH NOCHECK, rows already present are not validated against
// InspectionScheduleTable at that moment; only later inserts and updates are checked.
sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF


                ALTER TABLE [dbo].[InspectionCheckListTable]  WITH NOCHECK ADD  CONSTRAINT [FK_InspectionCheckListTable_InspectionScheduleTable] FOREIGN KEY([InspectionScheduleID])
                REFERENCES [dbo].[InspectionScheduleTable] ([InspectionScheduleID])

                ALTER TABLE [dbo].[InspectionCheckListTable] CHECK CONSTRAINT [FK_InspectionCheckListTable_InspectionScheduleTable]


                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}
		}

}
