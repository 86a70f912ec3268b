/*
 * Creates and seeds the settings table through two handlers that the constructor attaches to the
 * base class's CreateTable and InsertRow events. Both handlers reuse the inherited sqlCommand and
 * SQLConnection. Every column except DBDate has a default in the CREATE TABLE, so the seeding
 * insert only has to supply DBDate. The insert can only succeed once the table exists.
 */
namespace ElviTec.ElleLix.Utilities
{
    /// <summary>
    /// The single settings row: company details, backup and compact reminders, the trial date
    /// and the software key.
    /// </summary>
    public class SystemControlTable : Standard.CreateStandard
    {
        public SystemControlTable()
            : base()
        {
            // The handlers do nothing until the base class raises these events.
            this.CreateTable += new System.EventHandler(SystemControlTable_CreateTable);
            this.InsertRow += new System.EventHandler(SystemControlTable_InsertRow);
        }

        private void SystemControlTable_CreateTable(object sender, System.EventArgs e)
        {
            // The connection is assigned on each use because sqlCommand is shared with the other
            // handler.
            this.sqlCommand.Connection = SQLConnection;
            // Text columns default to an empty string through space(0). The reminder intervals
            // default to 7 and 30 days, and both last-run dates default to the server time at
            // insert. DBDate is NOT NULL with no default, so every insert must supply it.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[SystemControlTable](
	                [CompanyName] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [Address1] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [Address2] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [Address3] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [PhoneNumber] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [FaxNumber] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [DBVersion] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [BackupDays] [int] NOT NULL DEFAULT (7),
	                [LastBackupDate] DateTime NOT NULL DEFAULT GetDate(),
	                [CompactDays] [int] NOT NULL DEFAULT (30),
	                [LastCompactDate] DateTime NOT NULL DEFAULT GetDate(),
	                [ShowReminders] [bit] NOT NULL DEFAULT (1),
	                [DBDate] DateTime NOT NULL,
	                [SoftwareKey] [varchar](50) NOT NULL DEFAULT (space(0))
                ) ON [PRIMARY]

                ";
            // If the table already exists, SQL Server rejects the statement and the SqlCommand
            // call throws.
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Seeds the one row GetSystemControlTable reads. DBDate gets the value ValidateDemo stamps
        /// with the current time on the first start, which begins the trial.
        /// </summary>
        private void SystemControlTable_InsertRow(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                INSERT INTO [dbo].[SystemControlTable]
                ([DBDate])
                VALUES
                (@DBDate);

                ";
            // The fixed seed date goes in as a typed parameter rather than as text in the SQL.
            this.sqlCommand.Parameters.AddWithValue("@DBDate", new System.DateTime(1979, 12, 30, 3, 0, 0));
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
