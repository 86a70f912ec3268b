/*
 * Creates EmployeeMasterTable, adds its foreign and check constraints, and seeds one placeholder
 * row, through handlers attached to the inherited CreateTable, CreateConstraints and InsertRow
 * events. Almost every column defaults to space(0), 1 or NULL, so a row can be inserted with
 * EmployeeCode alone, as the seed does. The constraint handler also adds a key from
 * LocationCodeTable back to this table. Together with the LocationID key this forms a cycle that
 * can only be built once both tables exist.
 */
using System;

namespace ElviTec.ElleLix.MasterTables
{
    public class EmployeeMasterTable : Standard.CreateStandard
    {public EmployeeMasterTable()
			{CreateTable += new EventHandler(this.EmployeeMasterTable_CreateTable);
			CreateConstraints += new EventHandler(this.EmployeeMasterTable_CreateConstraints);
			InsertRow += new EventHandler(this.EmployeeMasterTable_InsertRow);
			}

			private void EmployeeMasterTable_CreateTable(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;
	


#region Table
// Apart from the identity key, every NOT NULL column has a default except EmployeeCode. The four
// datetime columns are nullable and stay NULL when omitted.
sqlCommand.CommandText = @"

                CREATE TABLE [dbo].[EmployeeMasterTable](
	                [EmployeeID] [int] IDENTITY(1,1) NOT NULL,
	                [EmployeeCode] [varchar](30) NOT NULL,
	                [ActiveEmployee] [bit] NOT NULL DEFAULT (1),
	                [MaleEmployee] [bit] NOT NULL DEFAULT (1),
	                [EmployeeNumber] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [FirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [MiddleInitial] [varchar](1) NOT NULL DEFAULT (space(0)),
	                [LastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [JobTitleID] Int NOT NULL DEFAULT (1),
	                [Address] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [City] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [State] [varchar](4) NOT NULL DEFAULT (space(0)),
	                [PostalCode] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [Country] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [WorkPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [PhoneExtension] [varchar](5) NOT NULL DEFAULT (space(0)),
	                [FaxPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [CellPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [HomePhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [NightPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [EMail] [nvarchar](40) NOT NULL DEFAULT (space(0)),
	                [EmergencyContact] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [EmergencyPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [EmergencyCell] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [DriversLicenseNumber] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [DriversLicenseState] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [DriversLicenseExpirationDate] [datetime] NULL,
	                [SocialSecurityNumber] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [BirthDate] [datetime] NULL,
	                [DateHired] [datetime] NULL,
	                [DateTerminated] [datetime] NULL,
	                [DepartmentID] [int] NOT NULL DEFAULT (1),
	                [LocationID] [int] NOT NULL DEFAULT (1),
	                [Notes] [text] NOT NULL DEFAULT (space(0)),
                 CONSTRAINT [PK_EmployeeID] PRIMARY KEY CLUSTERED 
                (
	                [EmployeeID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]


                ";


sqlCommand.ExecuteNonQuery();
#endregion Table

			}


			private void EmployeeMasterTable_CreateConstraints(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;




#region Constraint
// Three keys go to the department, location and job-title code tables, and CK_EmployeeCode refuses
// an EmployeeCode equal to space(0), so a code must be given.
sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF


                ALTER TABLE [dbo].[EmployeeMasterTable]  WITH NOCHECK ADD  CONSTRAINT [FK_EmployeeMasterTable_DepartmentCodeTable] FOREIGN KEY([DepartmentID])
                REFERENCES [dbo].[DepartmentCodeTable] ([DepartmentID])

                ALTER TABLE [dbo].[EmployeeMasterTable] CHECK CONSTRAINT [FK_EmployeeMasterTable_DepartmentCodeTable]

                ALTER TABLE [dbo].[EmployeeMasterTable]  WITH NOCHECK ADD  CONSTRAINT [FK_EmployeeMasterTable_LocationCodeTable] FOREIGN KEY([LocationID])
                REFERENCES [dbo].[LocationCodeTable] ([LocationID])

                ALTER TABLE [dbo].[EmployeeMasterTable] CHECK CONSTRAINT [FK_EmployeeMasterTable_LocationCodeTable]


                ALTER TABLE [dbo].[EmployeeMasterTable]  WITH NOCHECK ADD  CONSTRAINT [FK_EmployeeMasterTable_JobTitleCodeTable] FOREIGN KEY([JobTitleID])
                REFERENCES [dbo].[JobTitleCodeTable] ([JobTitleID])

                ALTER TABLE [dbo].[EmployeeMasterTable] CHECK CONSTRAINT [FK_EmployeeMasterTable_JobTitleCodeTable]

                ALTER TABLE [dbo].[EmployeeMasterTable]  WITH NOCHECK ADD  CONSTRAINT [CK_EmployeeCode] CHECK  (([EmployeeCode] <> space(0)))

                ALTER TABLE [dbo].[EmployeeMasterTable] CHECK CONSTRAINT [CK_EmployeeCode]

                ";
		// If this batch throws, the LocationCodeTable key below is never added.
		sqlCommand.ExecuteNonQuery();


        // This batch alters LocationCodeTable, not this table: its ContactID must name an existing
        // EmployeeID. It can only succeed once both tables exist.
        sqlCommand.CommandText = @"


                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[LocationCodeTable]  WITH NOCHECK ADD  CONSTRAINT [FK_LocationCodeTable_EmployeeMasterTable] FOREIGN KEY([ContactID])
                REFERENCES [dbo].[EmployeeMasterTable] ([EmployeeID])

                ALTER TABLE [dbo].[LocationCodeTable] CHECK CONSTRAINT [FK_LocationCodeTable_EmployeeMasterTable]

                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}

			/// <summary>
			/// Seeds the placeholder employee. On a fresh table IDENTITY(1,1) gives it EmployeeID
			/// 1. ActiveEmployee and MaleEmployee become 1, text fields become space(0) and the
			/// dates stay NULL.
			/// </summary>
			private void EmployeeMasterTable_InsertRow(System.Object sender, System.EventArgs e)
			{sqlCommand.Connection = SQLConnection;




#region Constraint
// 'UNKNOWN' passes CK_EmployeeCode. Running this twice adds a second placeholder with the next ID,
// since no constraint here makes EmployeeCode unique.
sqlCommand.CommandText = @"


                INSERT INTO [dbo].[EmployeeMasterTable]
                ([EmployeeCode])
                VALUES
                ('UNKNOWN');

                ";
		sqlCommand.ExecuteNonQuery();
#endregion Constraint
			}
		}

}
