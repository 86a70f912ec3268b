/*
 * Creates TrainingHistoryTable when the base class raises its CreateTable event. The constructor
 * hooks one handler, which points the inherited command at SQLConnection, sets the CREATE TABLE
 * script and runs it.
 */
namespace ElviTec.ElleLix.TrainingTables
{
    /// <summary>
    /// One row per employee of a closed training class, filled by TrainingScheduleTable_CreateHistory.
    /// </summary>
    public class TrainingHistoryTable : Standard.CreateStandard
    {
        public TrainingHistoryTable()
            : base()
        {
            // Only CreateTable is subscribed: unlike the code tables, no InsertRow handler seeds a
            // placeholder row, so the table starts empty, and no constraints are added.
            this.CreateTable += new System.EventHandler(TrainingHistoryTable_CreateTable);
        }

        /// <summary>
        /// Every value is a copy, so no key ties a row to the schedule it came from.
        /// </summary>
        private void TrainingHistoryTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // ClassNotes and EmployeeNotes are the only nullable columns. TrainingScheduleID, both
            // dates, LeaderIsEmployee, Passed and EmployeeID have no default, so every insert must
            // supply them. The other text columns default to empty strings.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[TrainingHistoryTable](
	                [TrainingHistoryID] [int] IDENTITY(1,1) NOT NULL,
	                [TrainingScheduleID] [int] NOT NULL,
	                [StartDateTime] DateTime NOT NULL,
	                [EndDateTime] DateTime NOT NULL,
	                [LocationCode] VarChar(30) NOT NULL DEFAULT '',
	                [LocationDescription] VarChar(80) NOT NULL DEFAULT '',
	                [TrainingClassCode] VarChar(30) NOT NULL DEFAULT '',
	                [LeaderIsEmployee] [Bit] NOT NULL,
	                [LeaderLastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [LeaderFirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [LeaderTitle] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [LeaderPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [LeaderCell] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [ClassNotes] VarChar(Max),
	                [Passed] [Bit] NOT NULL,
	                [EmployeeID] [int] NOT NULL,
	                [EmployeeNumber] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [FirstName] [varchar](15) NOT NULL DEFAULT (space(0)),
	                [MiddleInitial] [varchar](1) NOT NULL DEFAULT (space(0)),
	                [LastName] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [JobTitleCode] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [EmployeeNotes] VarChar(Max),
                 CONSTRAINT [PK_TrainingHistoryID] PRIMARY KEY CLUSTERED 
                (
	                [TrainingHistoryID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            // The script checks nothing first, so running it against a database that already holds
            // the table raises a SqlException.
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
