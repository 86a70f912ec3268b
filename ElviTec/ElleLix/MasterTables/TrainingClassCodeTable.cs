/*
 * Creates the training class code table and seeds it with one UNKNOWN row, with the creation and
 * the insert each hooked to a base-class event. The insert must run against the newly created
 * table for the identity to start at 1.
 */
namespace ElviTec.ElleLix.MasterTables
{
    /// <summary>
    /// Training class codes, seeded with one placeholder row.
    /// </summary>
    public class TrainingClassCodeTable : Standard.CreateStandard
    {
        public TrainingClassCodeTable()
            : base()
        {
            // No CreateConstraints handler is wired, since this table has no foreign keys.
            this.CreateTable += new System.EventHandler(TrainingClassCodeTable_CreateTable);
            this.InsertRow += new System.EventHandler(TrainingClassCodeTable_InsertRow);
        }

        private void TrainingClassCodeTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // TrainingClassCode has no default, so each insert must give it. Notes is nullable,
            // and the UNKNOWN row leaves it NULL.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[TrainingClassCodeTable](
	                [TrainingClassID] [int] IDENTITY(1,1) NOT NULL,
	                [TrainingClassCode] [varchar](30) NOT NULL,
	                [Notes] VarChar(Max),
                 CONSTRAINT [PK_TrainingClassID] PRIMARY KEY CLUSTERED 
                (
	                [TrainingClassID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Seeds the row coded UNKNOWN, which takes every other default; as the first row it gets
        /// ID 1, the row TrainingClassUnknownRecord returns.
        /// </summary>
        private void TrainingClassCodeTable_InsertRow(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // The code value travels as the @TrainingClassCode parameter rather than being spliced
            // into the SQL text.
            this.sqlCommand.CommandText =
            @"

                INSERT INTO [dbo].[TrainingClassCodeTable]
                ([TrainingClassCode])
                VALUES
                (@TrainingClassCode);

                ";
            this.sqlCommand.Parameters.AddWithValue("@TrainingClassCode", "UNKNOWN");
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
