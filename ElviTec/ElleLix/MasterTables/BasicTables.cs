namespace ElviTec.ElleLix.MasterTables
{
    /// <summary>
    /// Builds a plain code table named from RootName: "Department" gives DepartmentCodeTable with
    /// DepartmentID and DepartmentCode. One instance is reused, RootName changed between runs.
    /// </summary>
    public class BasicTables : Standard.CreateStandard
    {
        private string rootName;
        public string RootName
        {
            get { return rootName; }
            set { rootName = value; }
        }

        public BasicTables()
            : base()
        {
            this.CreateTable += new System.EventHandler(BasicTables_CreateTable);
            this.InsertRow += new System.EventHandler(BasicTables_InsertRow);
        }

        private void BasicTables_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[" + rootName + @"CodeTable](
	                [" + rootName + @"ID] [int] IDENTITY(1,1) NOT NULL,
	                [" + rootName + @"Code] [varchar](30) NOT NULL,
                 CONSTRAINT [PK_" + rootName + @"ID] PRIMARY KEY CLUSTERED 
                (
	                [" + rootName + @"ID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Seeds the row coded UNKNOWN; as the first row it gets ID 1, which the DepartmentID and
        /// JobTitleID columns of EmployeeMasterTable default to. The parameter is cleared first
        /// because the command is reused for the second RootName.
        /// </summary>
        private void BasicTables_InsertRow(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                INSERT INTO [dbo].[" + rootName + @"CodeTable]
                ([" + rootName + @"Code])
                VALUES
                (@Code);

                ";
            this.sqlCommand.Parameters.Clear();
            this.sqlCommand.Parameters.AddWithValue("@Code", "UNKNOWN");
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
