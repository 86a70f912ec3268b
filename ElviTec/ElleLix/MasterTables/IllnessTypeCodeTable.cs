namespace ElviTec.ElleLix.MasterTables
{
    /// <summary>
    /// Illness types with their OSHA 300 type, seeded with one placeholder row.
    /// </summary>
    public class IllnessTypeCodeTable : Standard.CreateStandard
    {
        public IllnessTypeCodeTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(IllnessTypeCodeTable_CreateTable);
            this.InsertRow += new System.EventHandler(IllnessTypeCodeTable_InsertRow);
        }

        /// <summary>
        /// OSHA300Type defaults to INJURY, the type a new row gets on the form.
        /// </summary>
        private void IllnessTypeCodeTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[IllnessTypeCodeTable](
	                [IllnessTypeID] [int] IDENTITY(1,1) NOT NULL,
	                [IllnessTypeCode] [varchar](30) NOT NULL,
	                [OSHA300Type] [varchar](30) NOT NULL DEFAULT 'INJURY',
                 CONSTRAINT [PK_IllnessTypeID] PRIMARY KEY CLUSTERED 
                (
	                [IllnessTypeID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Seeds the row coded UNKNOWN, which takes every other default; as the first row it gets
        /// ID 1, the row IllnessTypeUnknownRecord returns.
        /// </summary>
        private void IllnessTypeCodeTable_InsertRow(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                INSERT INTO [dbo].[IllnessTypeCodeTable]
                ([IllnessTypeCode])
                VALUES
                (@IllnessTypeCode);

                ";
            this.sqlCommand.Parameters.AddWithValue("@IllnessTypeCode", "UNKNOWN");
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
