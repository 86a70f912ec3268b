/*
 * Creates the picture table for posted inspections and links each picture to its inspection by
 * foreign key, through handlers the base class triggers. Unlike the PDF tables it has no type
 * column, and its description is unbounded and may be NULL.
 */
namespace ElviTec.ElleLix.InspectionTables
{
    /// <summary>
    /// Stores picture file names of a posted inspection.
    /// </summary>
    public class PostedInspectionPictureTable : Standard.CreateStandard
    {
        public PostedInspectionPictureTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(PostedInspectionPictureTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(PostedInspectionPictureTable_CreateConstraints);
        }

        private void PostedInspectionPictureTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // PictureFileName defaults to space(0), an empty string, so an omitted name is stored
            // as an empty string rather than NULL. PictureDateTime takes the server time when
            // omitted, and PostedInspectionID must always be supplied.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[PostedInspectionPictureTable](
	                [PostedInspectionPictureID] [int] IDENTITY(1,1) NOT NULL,
	                [PostedInspectionID] [int] NOT NULL,
	                [PictureDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [PictureDescription] VarChar(Max),
	                [PictureFileName] [varchar](120) NOT NULL DEFAULT (space(0)),
                 CONSTRAINT [PK_PostedInspectionPictureID] PRIMARY KEY CLUSTERED 
                (
	                [PostedInspectionPictureID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            // There is no existence check, so this call fails if the table is already present.
            this.sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// References PostedInspectionTable, which must be created before this runs.
        /// </summary>
        private void PostedInspectionPictureTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // The key is added WITH NOCHECK and then enabled by CHECK CONSTRAINT, so each new or
            // changed picture row needs a PostedInspectionID that exists.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[PostedInspectionPictureTable]  WITH NOCHECK ADD  CONSTRAINT [FK_PostedInspectionPictureTable_PostedInspectionTable] FOREIGN KEY([PostedInspectionID])
                REFERENCES [dbo].[PostedInspectionTable] ([PostedInspectionID])

                ALTER TABLE [dbo].[PostedInspectionPictureTable] CHECK CONSTRAINT [FK_PostedInspectionPictureTable_PostedInspectionTable]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
