/*
 * Creates the table of PDF records for posted inspections and adds its foreign key to
 * PostedInspectionTable, each step a handler on the base class's events. Its columns and defaults
 * match the active-inspection PDF table, but rows are keyed by PostedInspectionID instead.
 */
namespace ElviTec.ElleLix.InspectionTables
{
    /// <summary>
    /// Stores PDF file names and types of a posted inspection.
    /// </summary>
    public class PostedInspectionPDFTable : Standard.CreateStandard
    {
        public PostedInspectionPDFTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(PostedInspectionPDFTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(PostedInspectionPDFTable_CreateConstraints);
        }

        private void PostedInspectionPDFTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // PostedInspectionID has no default and must be given. PDFDateTime falls back to the
            // server's current time, and PDFType, PDFDescription and PDFFileName fall back to an
            // empty string.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[PostedInspectionPDFTable](
	                [PostedInspectionPDFID] [int] IDENTITY(1,1) NOT NULL,
	                [PostedInspectionID] [int] NOT NULL,
	                [PDFDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [PDFType] VarChar(30) NOT NULL DEFAULT '',
	                [PDFDescription] VarChar(120) NOT NULL DEFAULT '',
	                [PDFFileName] VarChar(120) NOT NULL DEFAULT '',
                 CONSTRAINT [PK_PostedInspectionPDFID] PRIMARY KEY CLUSTERED 
                (
	                [PostedInspectionPDFID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            // CREATE TABLE has no existence check, so running it where the table already exists
            // makes this call fail.
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// References PostedInspectionTable, which must be created before this runs.
        /// </summary>
        private void PostedInspectionPDFTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // WITH NOCHECK skips testing existing rows when the key is added. CHECK CONSTRAINT
            // then enforces the key on later inserts and updates.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[PostedInspectionPDFTable]  WITH NOCHECK ADD  CONSTRAINT [FK_PostedInspectionPDFTable_PostedInspectionTable] FOREIGN KEY([PostedInspectionID])
                REFERENCES [dbo].[PostedInspectionTable] ([PostedInspectionID])

                ALTER TABLE [dbo].[PostedInspectionPDFTable] CHECK CONSTRAINT [FK_PostedInspectionPDFTable_PostedInspectionTable]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
