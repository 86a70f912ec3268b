/*
 * Builds the ActiveInspectionPDFTable schema through the base class's events. One handler runs a
 * CREATE TABLE batch, and the other ties each row to its inspection with a foreign key. Both
 * handlers use the inherited command and connection. The key batch can only succeed once this
 * table and ActiveInspectionTable both exist.
 */
namespace ElviTec.ElleLix.InspectionTables
{
    /// <summary>
    /// Stores PDF file names and types attached to an active inspection.
    /// </summary>
    public class ActiveInspectionPDFTable : Standard.CreateStandard
    {
        public ActiveInspectionPDFTable()
            : base()
        {
            // The handlers are only wired here; when each event is raised is up to the base class.
            this.CreateTable += new System.EventHandler(ActiveInspectionPDFTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(ActiveInspectionPDFTable_CreateConstraints);
        }

        private void ActiveInspectionPDFTable_CreateTable(object sender, System.EventArgs e)
        {
            // The inherited command is pointed at the inherited connection before each use, so the
            // handler does not depend on how the command was last set up.
            this.sqlCommand.Connection = SQLConnection;
            // IDs start at 1 and step by 1. An omitted PDFDateTime takes the server's current
            // time, and the omitted text columns store an empty string rather than NULL.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[ActiveInspectionPDFTable](
	                [ActiveInspectionPDFID] [int] IDENTITY(1,1) NOT NULL,
	                [ActiveInspectionID] [int] NOT NULL,
	                [PDFDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [PDFType] VarChar(30) NOT NULL DEFAULT '',
	                [PDFDescription] VarChar(120) NOT NULL DEFAULT '',
	                [PDFFileName] VarChar(120) NOT NULL DEFAULT '',
                 CONSTRAINT [PK_ActiveInspectionPDFID] PRIMARY KEY CLUSTERED 
                (
	                [ActiveInspectionPDFID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPDFTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // WITH NOCHECK adds the key without testing rows already present. CHECK CONSTRAINT
            // then enables it, so later inserts and updates must give an ActiveInspectionID that
            // exists.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[ActiveInspectionPDFTable]  WITH NOCHECK ADD  CONSTRAINT [FK_ActiveInspectionPDFTable_ActiveInspectionTable] FOREIGN KEY([ActiveInspectionID])
                REFERENCES [dbo].[ActiveInspectionTable] ([ActiveInspectionID])

                ALTER TABLE [dbo].[ActiveInspectionPDFTable] CHECK CONSTRAINT [FK_ActiveInspectionPDFTable_ActiveInspectionTable]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
