/*
 * Creates SecurityPermissionTable, which holds per-group permission rows, through handlers
 * attached to the inherited CreateTable and CreateConstraints events. The constraint step then
 * links GroupID to SecurityGroupTable. Each handler points the shared sqlCommand at SQLConnection
 * before executing.
 */
using ElviTec.ElleLix.Standard;
using System;

namespace ElviTec.ElleLix.Utilities
{
    public class SecurityPermissionsTable : CreateStandard
    {
        public SecurityPermissionsTable()
        {
            CreateTable += SecurityPermissionsTable_CreateTable;
            CreateConstraints += SecurityPermissionsTable_CreateConstraints;
        }

        private void SecurityPermissionsTable_CreateTable(object sender, EventArgs e)
        {
            sqlCommand.Connection = SQLConnection;

            // No column besides the identity key has a default, so every insert must supply
            // GroupID, category, number, name and both flags.
            sqlCommand.CommandText = @"

                CREATE TABLE [dbo].[SecurityPermissionTable](
                [PermissionID] [int] IDENTITY(1,1) NOT NULL,
                [GroupID] [int] NOT NULL,
                [PermissionCategory] [varchar](30) NOT NULL,
                [PermissionNumber] [int] NOT NULL,
                [PermissionName] [varchar](50) NOT NULL,
                [Allowed] [bit] NOT NULL,
                [ReadOnly] [bit] NOT NULL,
                CONSTRAINT [PK_PermissionID] PRIMARY KEY CLUSTERED 
                (
                [PermissionID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY];

       
                ";
            sqlCommand.ExecuteNonQuery();
        }

        private void SecurityPermissionsTable_CreateConstraints(object sender, EventArgs e)
        {
            sqlCommand.Connection = SQLConnection;

            // This key is added WITH CHECK, unlike the others shown. Existing rows are validated,
            // so the ALTER fails if any GroupID has no match in SecurityGroupTable; when it
            // succeeds the key is marked trusted.
            sqlCommand.CommandText = @"



                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[SecurityPermissionTable]  WITH CHECK ADD  CONSTRAINT [FK_SecurityPermissionTable_SecurityGroupTable] FOREIGN KEY([GroupID])
                REFERENCES [dbo].[SecurityGroupTable] ([GroupID])

                ALTER TABLE [dbo].[SecurityPermissionTable] CHECK CONSTRAINT [FK_SecurityPermissionTable_SecurityGroupTable]


                ";
            sqlCommand.ExecuteNonQuery();
        }

    }
}
