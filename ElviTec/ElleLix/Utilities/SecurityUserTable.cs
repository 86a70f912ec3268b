/*
 * Creates the user table and then binds each user to a security group by foreign key, each step a
 * handler on the inherited command and connection. The key batch needs both this table and
 * SecurityGroupTable to exist when it runs.
 */
namespace ElviTec.ElleLix.Utilities
{
    /// <summary>
    /// Users who log in when security is on, each in one security group. The table starts empty,
    /// so a new database asks for no login.
    /// </summary>
    public class SecurityUserTable : Standard.CreateStandard
    {
        public SecurityUserTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(SecurityUserTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(SecurityUserTable_CreateConstraints);
        }

        private void SecurityUserTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // UserCode and GroupID have no default and must be supplied. UserName and Password
            // default to empty strings and are nvarchar like the group columns. Password holds at
            // most 30 characters.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[SecurityUserTable](
	                [UserID] [int] IDENTITY(1,1) NOT NULL,
	                [UserCode] [nvarchar](30) NOT NULL,
	                [UserName] [nvarchar](40) NOT NULL DEFAULT (space(0)),
	                [Password] [nvarchar](30) NOT NULL DEFAULT (space(0)),
	                [GroupID] [int] NOT NULL,
                 CONSTRAINT [PK_UserID] PRIMARY KEY CLUSTERED 
                (
	                [UserID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Built after SecurityGroupTable in the utilities stage.
        /// </summary>
        private void SecurityUserTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // WITH NOCHECK skips testing existing rows. CHECK CONSTRAINT then makes each later
            // insert or update give a GroupID present in SecurityGroupTable.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[SecurityUserTable]  WITH NOCHECK ADD  CONSTRAINT [FK_SecurityUserTable_SecurityGroupTable] FOREIGN KEY([GroupID])
                REFERENCES [dbo].[SecurityGroupTable] ([GroupID])

                ALTER TABLE [dbo].[SecurityUserTable] CHECK CONSTRAINT [FK_SecurityUserTable_SecurityGroupTable]

                ";
            // If SecurityGroupTable is missing, this call reports the error.
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
