namespace ElviTec.ElleLix.MasterTables
{
    /// <summary>
    /// Injury classes with their OSHA 300 class, seeded with one placeholder row.
    /// </summary>
    public class InjuryClassCodeTable : Standard.CreateStandard
    {
        public InjuryClassCodeTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(InjuryClassCodeTable_CreateTable);
            this.InsertRow += new System.EventHandler(InjuryClassCodeTable_InsertRow);
        }

        /// <summary>
        /// OSHA300Class defaults to the class InjuryClassInsertFromLookup gives new rows.
        /// </summary>
        private void InjuryClassCodeTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[InjuryClassCodeTable](
	                [InjuryClassID] [int] IDENTITY(1,1) NOT NULL,
	                [InjuryClassCode] [varchar](30) NOT NULL,
	                [OSHA300Class] [varchar](30) NOT NULL DEFAULT 'OTHER RECORDABLE CASES',
                 CONSTRAINT [PK_InjuryClassID] PRIMARY KEY CLUSTERED 
                (
	                [InjuryClassID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Seeds the row coded UNKNOWN, which takes every other default; as the first row it gets
        /// ID 1, the row InjuryClassUnknownRecord returns.
        /// </summary>
        private void InjuryClassCodeTable_InsertRow(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                INSERT INTO [dbo].[InjuryClassCodeTable]
                ([InjuryClassCode])
                VALUES
                (@InjuryClassCode);

                ";
            this.sqlCommand.Parameters.AddWithValue("@InjuryClassCode", "UNKNOWN");
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
