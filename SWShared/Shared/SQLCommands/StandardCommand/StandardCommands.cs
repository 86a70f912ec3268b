/*
 * Base for the SQL command classes: setting PririRixConnection raises CreateSQLCommands so each
 * subclass builds its commands, and the FillTable overloads run a select command on that
 * connection and transaction through one shared data adapter. Errors during a fill are shown in a
 * dialog and not rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ElviTec.Core.Shared.SQLCommands.StandardCommand
{
    /// <summary>
    /// Summary description for StandardCommands.
    /// </summary>
    public abstract class StandardCommands
    {

        private ConnectionObject pririRixConnection;
        public ConnectionObject PririRixConnection
        {
            get { return pririRixConnection; }
            // A subclass must subscribe to CreateSQLCommands before this setter runs; with no
            // handler the event is null and the call throws NullReferenceException.
            set { pririRixConnection = value; CreateSQLCommands(this, new EventArgs()); }
        }
        
        /// <summary>
        /// Shared by both overloads; each call replaces its SelectCommand.
        /// </summary>
        SqlDataAdapter sqlDA = new SqlDataAdapter();

        DataTable SqlDataTable;
        protected DataTable SQLDataTable { get { return SqlDataTable; } }

        protected event EventHandler CreateSQLCommands;

        protected void FillTable(SqlCommand sqlCommand)
        {
            try
            {
                sqlDA.SelectCommand = sqlCommand;
                sqlDA.SelectCommand.Connection = this.PririRixConnection.SqlConnection;
                sqlDA.SelectCommand.Transaction = this.PririRixConnection.SqlTransaction;
                // A new table per call leaves tables already handed out untouched; if an exception
                // occurs before this line, SQLDataTable keeps its previous value.
                SqlDataTable = new DataTable();
                sqlDA.Fill(SqlDataTable);
            }
            catch (SqlException sqlEX)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorMessage = new ElviTec.Core.Shared.ErrorMessageForm();
                errorMessage.SQLException(sqlEX);
                errorMessage.ShowDialog();
 			}
            catch (Exception ex)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorMessage = new ElviTec.Core.Shared.ErrorMessageForm();
                errorMessage.GenericError("Line #:  68", "ElviTec.StandardCommands - Fill Table", ex);
                errorMessage.ShowDialog();
 			}
       }

        protected void FillTable(SqlCommand sqlCommand, DataTable _dataTable)
        {
            try
            {
                sqlDA.SelectCommand = sqlCommand;
                sqlDA.SelectCommand.Connection = this.PririRixConnection.SqlConnection;
                sqlDA.SelectCommand.Transaction = this.PririRixConnection.SqlTransaction;
                // Rows go into the caller's table rather than a new one; existing rows stay unless
                // a primary key makes Fill update them.
                sqlDA.Fill(_dataTable);
            }
            catch (SqlException sqlEX)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorMessage = new ElviTec.Core.Shared.ErrorMessageForm();
                errorMessage.SQLException(sqlEX);
                errorMessage.ShowDialog();
 			}
            catch (Exception ex)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorMessage = new ElviTec.Core.Shared.ErrorMessageForm();
                errorMessage.GenericError("Line #:  68", "ElviTec.StandardCommands - Fill Table", ex);
                errorMessage.ShowDialog();
 			}
       }

    }
}
