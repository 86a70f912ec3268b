/*
 * Creates the IncidentPictureTable schema, one row per picture file linked to an incident, through
 * handlers subscribed to the base class's CreateTable and CreateConstraints events. The key
 * handler ties IncidentMasterID to IncidentMasterTable, so it must run after that table exists.
 */
namespace ElviTec.ElleLix.IncidentTables
{
    /// <summary>
    /// Stores picture file names attached to an incident.
    /// </summary>
    public class IncidentPictureTable : Standard.CreateStandard
    {
        public IncidentPictureTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(IncidentPictureTable_CreateTable);
            this.CreateConstraints += new System.EventHandler(IncidentPictureTable_CreateConstraints);
        }

        private void IncidentPictureTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // IncidentMasterID has no default, so every insert must give it. PictureDateTime
            // defaults to the insert time and PictureFileName to an empty string. A name longer
            // than 120 characters is rejected or cut, depending on the session's ANSI_WARNINGS
            // setting.
            this.sqlCommand.CommandText =
            @"

                CREATE TABLE [dbo].[IncidentPictureTable](
	                [IncidentPictureID] [int] IDENTITY(1,1) NOT NULL,
	                [IncidentMasterID] [int] NOT NULL,
	                [PictureDateTime] DateTime NOT NULL DEFAULT GetDate(),
	                [PictureDescription] VarChar(Max),
	                [PictureFileName] [varchar](120) NOT NULL DEFAULT (space(0)),
                 CONSTRAINT [PK_IncidentPictureID] PRIMARY KEY CLUSTERED 
                (
	                [IncidentPictureID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }

        private void IncidentPictureTable_CreateConstraints(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Because of WITH NOCHECK, rows written before this key existed are not checked
            // against IncidentMasterTable.
            this.sqlCommand.CommandText =
            @"

                SET ANSI_PADDING OFF

                ALTER TABLE [dbo].[IncidentPictureTable]  WITH NOCHECK ADD  CONSTRAINT [FK_IncidentPictureTable_IncidentMasterTable] FOREIGN KEY([IncidentMasterID])
                REFERENCES [dbo].[IncidentMasterTable] ([IncidentMasterID])

                ALTER TABLE [dbo].[IncidentPictureTable] CHECK CONSTRAINT [FK_IncidentPictureTable_IncidentMasterTable]

                ";
            this.sqlCommand.ExecuteNonQuery();
        }
    }
}
