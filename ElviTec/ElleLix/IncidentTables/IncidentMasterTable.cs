/*
 * Creates the IncidentMasterTable schema in two steps tied to base-class events: one handler
 * issues the CREATE TABLE and the other adds the foreign key to LocationCodeTable. Both handlers
 * share the inherited sqlCommand and point it at SQLConnection before each run. The key step can
 * only succeed once this table and LocationCodeTable both exist.
 */
namespace ElviTec.ElleLix.IncidentTables
{
    /// <summary>
    /// Incident header: date, status, and a copy of the location's details at the time.
    /// </summary>
    public class IncidentMasterTable : Standard.CreateStandard
    {
        public IncidentMasterTable()
            : base()
        {
            // Subscribing runs nothing yet; each handler runs only when the base class raises its
            // event, so the order in which tables and keys are created is decided there.
            this.CreateTable += new System.EventHandler(IncidentMasterTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(IncidentMasterTable_CreateConstraints);
        }

        /// <summary>
        /// IncidentStatus is already here, so the update step that adds it finds it and does nothing.
        /// </summary>
        private void IncidentMasterTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Every column except IncidentMasterID, LocationID, the two VarChar(Max) descriptions
            // and CompletedDate has a default. So an insert that gives only LocationID gets
            // IncidentDateTime set to the server's current time, IncidentStatus 'OPEN', empty
            // strings in the text columns, and NULL in the descriptions and CompletedDate.
            // IDENTITY(1,1) numbers the rows 1, 2, 3 and so on.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[IncidentMasterTable](
	                [IncidentMasterID] [int] IDENTITY(1,1) NOT NULL,
	                [IncidentDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [IncidentStatus] VarChar(10) NOT NULL DEFAULT 'OPEN',
	                [LocationID] [int] NOT NULL,
	                [LocationCode] VarChar(30) NOT NULL DEFAULT '',
	                [LocationCompanyName] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [LocationAddress] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [LocationCity] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [LocationState] [varchar](4) NOT NULL DEFAULT (space(0)),
	                [LocationPostalCode] [varchar](10) NOT NULL DEFAULT (space(0)),
	                [LocationCountry] [varchar](20) NOT NULL DEFAULT (space(0)),
	                [LocationPhoneNumber] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [LocationFaxNumber] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [LocationEmail] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [LocationContact] [varchar](40) NOT NULL DEFAULT (space(0)),
	                [LocationDescription] VarChar(Max),
	                [IncidentDescription] VarChar(Max),
	                [CompletedBy] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [CompletedByTitle] [varchar](30) NOT NULL DEFAULT (space(0)),
	                [CompletedByPhone] [varchar](14) NOT NULL DEFAULT (space(0)),
	                [CompletedDate] DateTime NULL,
                 CONSTRAINT [PK_IncidentMasterID] PRIMARY KEY CLUSTERED 
                (
	                [IncidentMasterID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            // CREATE TABLE has no existence check, so running this against a database that already
            // has the table throws a SqlException.
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs LocationCodeTable, which MasterTables builds first.
        /// </summary>
        private void IncidentMasterTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // WITH NOCHECK adds the key without testing rows already in the table, and the CHECK
            // CONSTRAINT line after it enables the key for later inserts and updates of
            // LocationID.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[IncidentMasterTable]  WITH NOCHECK ADD  CONSTRAINT [FK_IncidentMasterTable_LocationCodeTable] FOREIGN KEY([LocationID])
                REFERENCES [dbo].[LocationCodeTable] ([LocationID])

                ALTER TABLE [dbo].[IncidentMasterTable] CHECK CONSTRAINT [FK_IncidentMasterTable_LocationCodeTable]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
