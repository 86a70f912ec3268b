/*
 * Drops the training PDF stored procedures from the database on SQLConnection when the inherited
 * RunUpdate runs. Only five of the base drop events get handlers here. RunUpdate therefore runs
 * the select, update, insert, delete and report drops in that order and skips the other twelve
 * events. Each handler creates a fresh SqlCommand on the shared connection and runs one IF
 * EXISTS-guarded DROP PROCEDURE with an 800-second timeout. It then leaves that command in the
 * inherited sqlCommand field.
 */
namespace ElviTec.NorsaLia.TrainingTables
{
    public class TrainingPDFTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Subscribing here makes each instance ready for RunUpdate once its connection is set.
        /// These lines happen to match RunUpdate's raising order, but RunUpdate alone decides that
        /// order.
        /// </summary>
        public TrainingPDFTable()
        {
            DropSelectCommand += new System.EventHandler(TrainingPDFTable_DropSelectCommand);
            DropUpdateCommand += new System.EventHandler(TrainingPDFTable_DropUpdateCommand);
            DropInsertCommand += new System.EventHandler(TrainingPDFTable_DropInsertCommand);
            DropDeleteCommand += new System.EventHandler(TrainingPDFTable_DropDeleteCommand);
            DropReportCommands += new System.EventHandler(TrainingPDFTable_DropReportCommands);
        }

        /// <summary>
        /// If the guarded drop finds no procedure by this name, nothing happens and RunUpdate moves
        /// on to the update drop.
        /// </summary>
        private void TrainingPDFTable_DropSelectCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingPDFTable_SelectByTrainingScheduleID]'))
                DROP PROCEDURE [dbo].[TrainingPDFTable_SelectByTrainingScheduleID];";
            // The timeout is 800 seconds, about 13 minutes. A drop blocked longer than that throws
            // a timeout exception that ends RunUpdate before the remaining drops.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingPDFTable_DropUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingPDFTable_Update]'))
                DROP PROCEDURE [dbo].[TrainingPDFTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingPDFTable_DropInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingPDFTable_Insert]'))
                DROP PROCEDURE [dbo].[TrainingPDFTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingPDFTable_DropDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingPDFTable_Delete]'))
                DROP PROCEDURE [dbo].[TrainingPDFTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Raised last among this class's handlers. If it throws, the four earlier drops have
        /// already run, and nothing in this class undoes them.
        /// </summary>
        private void TrainingPDFTable_DropReportCommands(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingPDFTable_ListByTrainingID]'))
                DROP PROCEDURE [dbo].[TrainingPDFTable_ListByTrainingID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
