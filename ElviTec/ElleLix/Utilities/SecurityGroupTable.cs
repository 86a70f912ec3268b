/*
 * Creates the security group table; only CreateTable is handled, so this class adds no foreign
 * keys and no seed rows.
 */
namespace ElviTec.ElleLix.Utilities
{
    /// <summary>
    /// Security groups; SecurityPermissionTable and SecurityUserTable point at GroupID.
    /// </summary>
    public class SecurityGroupTable : Standard.CreateStandard
    {
        public SecurityGroupTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(SecurityGroupTable_CreateTable);
        }

        private void SecurityGroupTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // These columns are nvarchar, unlike the varchar code tables, and so hold Unicode
            // text. GroupCode must be supplied, while GroupDescription defaults to an empty
            // string.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[SecurityGroupTable](
	                [GroupID] [int] IDENTITY(1,1) NOT NULL,
	                [GroupCode] [nvarchar](30) NOT NULL,
	                [GroupDescription] [nvarchar](40) NOT NULL DEFAULT (space(0)),
                 CONSTRAINT [PK_GroupID] PRIMARY KEY CLUSTERED 
                (
	                [GroupID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
