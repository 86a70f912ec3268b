/*
 * Creates a two-column user table through the CreateTable handler only, so the table gets no
 * constraints and no seed rows.
 */
namespace ElviTec.ElleLix.Utilities
{
    public class UserTable : Standard.CreateStandard
    {
        public UserTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(UserTable_CreateTable);
        }

        private void UserTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // This table has no primary key. Workstation defaults to host_name(), the client host
            // name of the session doing the insert, and as nchar(30) it is padded to 30
            // characters.
            this.sqlCommand.CommandText =
            @"


                CREATE TABLE [dbo].[UserTable](
	                [SecurityID] [int] IDENTITY(1,1) NOT NULL,
	                [Workstation] [nchar](30) NOT NULL DEFAULT (host_name())
                ) ON [PRIMARY]
        
                ";
            this.sqlCommand.ExecuteNonQuery();

        }

    }
}
