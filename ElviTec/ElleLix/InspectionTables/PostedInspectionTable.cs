/*
 * Creates four inspection tables: PostedInspectionTable, its item table
 * PostedInspectionCheckListTable, and the picture and checklist tables that reference
 * ActiveInspectionTable. Each class wires a table handler to the inherited CreateTable event and a
 * key handler to CreateConstraints. Every handler points the shared sqlCommand at SQLConnection,
 * loads one batch and executes it. The create handlers define no foreign keys, so these tables can
 * be made in any order. The constraint handlers need every referenced table to exist, and
 * PostedInspectionCheckListTable's key needs PostedInspectionTable in place.
 */
using System;

namespace ElviTec.ElleLix.InspectionTables
{
    public class PostedInspectionTable : Standard.CreateStandard
    {
        public PostedInspectionTable()
        {
            CreateTable += new EventHandler(this.PostedInspectionTable_CreateTable);
            CreateConstraints += new EventHandler(this.PostedInspectionTable_CreateConstraints);
        }

private void PostedInspectionTable_CreateTable(System.Object sender, System.EventArgs e)
	{
		sqlCommand.Connection = SQLConnection;

        #region Table
        // ScheduledDate, CompletedDate, LocationID and EmployeeID are NOT NULL with no default, so
        // an insert must give all four. LocationDescription falls back to an empty string and
        // Notes to NULL.
        sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[PostedInspectionTable](
	                [PostedInspectionID] [int] IDENTITY(1,1) NOT NULL,
	                [InspectionScheduleID] [int] NOT NULL,
	                [ScheduledDate] DateTime NOT NULL,
	                [CompletedDate] DateTime NOT NULL,
	                [LocationID] [int] NOT NULL,
	                [LocationDescription] VarChar(80) NOT NULL DEFAULT '',  
	                [EmployeeID] [int] NOT NULL,
	                [Notes] VarChar(Max),  
                 CONSTRAINT [PK_PostedInspectionID] PRIMARY KEY CLUSTERED 
                (
	                [PostedInspectionID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";


        // CREATE TABLE raises an error if the table already exists, and ExecuteNonQuery then
        // throws, so this handler succeeds only once per database.
        sqlCommand.ExecuteNonQuery();
        #endregion Table

    }

    private void PostedInspectionTable_CreateConstraints(System.Object sender, System.EventArgs e)
    {
        sqlCommand.Connection = SQLConnection;
        #region Constraint
        // Adds two keys: LocationID to LocationCodeTable and EmployeeID to EmployeeMasterTable.
        // WITH NOCHECK leaves any rows present at that moment unvalidated, while inserts and
        // updates made afterwards are checked.
        sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[PostedInspectionTable]  WITH NOCHECK ADD  CONSTRAINT [FK_PostedInspectionTable_LocationCodeTable] FOREIGN KEY([LocationID])
                REFERENCES [dbo].[LocationCodeTable] ([LocationID])

                ALTER TABLE [dbo].[PostedInspectionTable] CHECK CONSTRAINT [FK_PostedInspectionTable_LocationCodeTable]


                ALTER TABLE [dbo].[PostedInspectionTable]  WITH NOCHECK ADD  CONSTRAINT [FK_PostedInspectionTable_EmployeeMasterTable] FOREIGN KEY([EmployeeID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[PostedInspectionTable] CHECK CONSTRAINT [FK_PostedInspectionTable_EmployeeMasterTable]


                ";
		sqlCommand.ExecuteNonQuery();
        #endregion Constraint
    }

}

/// <summary>
/// Stores per-item pass or fail results for a posted inspection. It mirrors
/// InspectionCheckListTable's ItemNumber and ItemDescription and adds a Passed flag.
/// </summary>
public class PostedInspectionCheckListTable : Standard.CreateStandard
{public PostedInspectionCheckListTable()
			{CreateTable += new EventHandler(this.PostedInspectionCheckListTable_CreateTable);
			CreateConstraints += new EventHandler(this.PostedInspectionCheckListTable_CreateConstraints);
			}
            

			private void PostedInspectionCheckListTable_CreateTable(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;

	


#region Table
// Passed is a NOT NULL bit with no default, so every insert must state the result; Notes may be
// NULL.
sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[PostedInspectionCheckListTable](
	                [PostedInspectionCheckListID] [int] IDENTITY(1,1) NOT NULL,
	                [PostedInspectionID] [int] NOT NULL,
	                [ItemNumber] [int] NOT NULL,
	                [ItemDescription] VarChar(80) NOT NULL DEFAULT '',  
	                [Passed] [Bit] NOT NULL,
	                [Notes] VarChar(Max),  
                 CONSTRAINT [PK_PostedInspectionCheckListID] PRIMARY KEY CLUSTERED 
                (
	                [PostedInspectionCheckListID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";


sqlCommand.ExecuteNonQuery();
#endregion Table

			}


			private void PostedInspectionCheckListTable_CreateConstraints(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;




#region Constraint
// This key fails unless PostedInspectionTable was created first, so the handler must run after
// that table's create handler.
sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF


                ALTER TABLE [dbo].[PostedInspectionCheckListTable]  WITH NOCHECK ADD  CONSTRAINT [FK_PostedInspectionCheckListTable_PostedInspectionTable] FOREIGN KEY([PostedInspectionID])
                REFERENCES [dbo].[PostedInspectionTable] ([PostedInspectionID])

                ALTER TABLE [dbo].[PostedInspectionCheckListTable] CHECK CONSTRAINT [FK_PostedInspectionCheckListTable_PostedInspectionTable]


                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}
		}

/// <summary>
/// Lists picture files attached to an active inspection. Each row records a file name and a
/// description, not the image itself.
/// </summary>
public class ActiveInspectionPictureTable : Standard.CreateStandard
{public ActiveInspectionPictureTable()
			{CreateTable += new EventHandler(this.ActiveInspectionPictureTable_CreateTable);
			CreateConstraints += new EventHandler(this.ActiveInspectionPictureTable_CreateConstraints);
			}
   
			private void ActiveInspectionPictureTable_CreateTable(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;





#region Table
// PictureFileName is nvarchar, unlike the varchar name columns elsewhere, so file names may hold
// Unicode characters. It defaults to space(0), and PictureDateTime defaults to the time of the
// insert.
sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[ActiveInspectionPictureTable](
	                [ActiveInspectionPictureID] [int] IDENTITY(1,1) NOT NULL,
	                [ActiveInspectionID] [int] NOT NULL,
	                [PictureDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [PictureDescription] VarChar(Max),   
	                [PictureFileName] [nvarchar](120) NOT NULL DEFAULT (space(0)),
                 CONSTRAINT [PK_ActiveInspectionPictureID] PRIMARY KEY CLUSTERED 
                (
	                [ActiveInspectionPictureID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";


sqlCommand.ExecuteNonQuery();
#endregion Table

			}


			private void ActiveInspectionPictureTable_CreateConstraints(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;








#region Constraint
// After this runs, inserts must use an ActiveInspectionID that matches a row in
// ActiveInspectionTable. Rows already present are not checked because of WITH NOCHECK.
sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[ActiveInspectionPictureTable]  WITH NOCHECK ADD  CONSTRAINT [FK_ActiveInspectionPictureTable_ActiveInspectionTable] FOREIGN KEY([ActiveInspectionID])
                REFERENCES [dbo].[ActiveInspectionTable] ([ActiveInspectionID])

                ALTER TABLE [dbo].[ActiveInspectionPictureTable] CHECK CONSTRAINT [FK_ActiveInspectionPictureTable_ActiveInspectionTable]

                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}
		}

/// <summary>
/// Holds per-item results for an active inspection, with the same columns as
/// PostedInspectionCheckListTable but keyed to ActiveInspectionID.
/// </summary>
public class ActiveInspectionCheckListTable : Standard.CreateStandard
{public ActiveInspectionCheckListTable()
			{CreateTable += new EventHandler(this.ActiveInspectionCheckListTable_CreateTable);
			CreateConstraints += new EventHandler(this.ActiveInspectionCheckListTable_CreateConstraints);
			}
            
			private void ActiveInspectionCheckListTable_CreateTable(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;

	


#region Table
// IGNORE_DUP_KEY = OFF makes an insert with a duplicate primary key value fail with an error
// rather than be dropped with a warning.
sqlCommand.CommandText = @"


                CREATE TABLE [dbo].[ActiveInspectionCheckListTable](
	                [ActiveInspectionCheckListID] [int] IDENTITY(1,1) NOT NULL,
	                [ActiveInspectionID] [int] NOT NULL,
	                [ItemNumber] [int] NOT NULL,
	                [ItemDescription] VarChar(80) NOT NULL DEFAULT '',  
	                [Passed] [Bit] NOT NULL,
	                [Notes] VarChar(Max),  
                 CONSTRAINT [PK_ActiveInspectionCheckListID] PRIMARY KEY CLUSTERED 
                (
	                [ActiveInspectionCheckListID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";


sqlCommand.ExecuteNonQuery();
#endregion Table

			}


			private void ActiveInspectionCheckListTable_CreateConstraints(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;




#region Constraint
// ActiveInspectionTable is also the parent of the picture and recommendation tables, so all three
// constraint handlers depend on it existing.
sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF


                ALTER TABLE [dbo].[ActiveInspectionCheckListTable]  WITH NOCHECK ADD  CONSTRAINT [FK_ActiveInspectionCheckListTable_ActiveInspectionTable] FOREIGN KEY([ActiveInspectionID])
                REFERENCES [dbo].[ActiveInspectionTable] ([ActiveInspectionID])

                ALTER TABLE [dbo].[ActiveInspectionCheckListTable] CHECK CONSTRAINT [FK_ActiveInspectionCheckListTable_ActiveInspectionTable]


                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}
		}
    }
