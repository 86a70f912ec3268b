namespace ElviTec.ElleLix.MasterTables
{
    /// <summary>
    /// Locations, each with a contact employee, seeded with one placeholder row.
    /// </summary>
    public class LocationCodeTable : Standard.CreateStandard
    {
        public LocationCodeTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(LocationCodeTable_CreateTable);
            this.InsertRow += new System.EventHandler(LocationCodeTable_InsertRow);
        }

        /// <summary>
        /// ContactID defaults to 1, the UNKNOWN employee; its key to EmployeeMasterTable is added by
        /// EmployeeMasterTable, which is built after this table.
        /// </summary>
        private void LocationCodeTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[LocationCodeTable](
	                [LocationID] [int] IDENTITY(1,1) NOT NULL,
	                [LocationCode] [varchar](30) NOT NULL,
	                [CompanyName] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [Address] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [City] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [State] [varchar](4) NOT NULL DEFAULT (space(0)),
	                [PostalCode] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [Country] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [PhoneNumber] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [FaxNumber] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [Email] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [ContactID] [int] NOT NULL DEFAULT (1),
	                [IndustryDescription] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [SicCode] [int] NOT NULL DEFAULT (0),
	                [NaicsCode] [int] NOT NULL DEFAULT (0),
	                [NumberOfEmployees] [int] NOT NULL DEFAULT (0),
	                [TotalEmployeeHours] [int] NOT NULL DEFAULT (0),
                 CONSTRAINT [PK_LocationID] PRIMARY KEY CLUSTERED 
                (
	                [LocationID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Seeds the row coded UNKNOWN, which takes every other default; as the first row it gets
        /// ID 1, which EmployeeMasterTable.LocationID defaults to.
        /// </summary>
        private void LocationCodeTable_InsertRow(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            this.sqlCommand.CommandText =
            @"

                INSERT INTO [dbo].[LocationCodeTable]
                ([LocationCode])
                VALUES
                (@LocationCode);

                ";
            this.sqlCommand.Parameters.AddWithValue("@LocationCode", "UNKNOWN");
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
