/*
 * Base for per-table classes that remove stored procedures. A derived class subscribes handlers to
 * the protected drop events, the caller sets SQLConnection, and then RunUpdate is invoked.
 * RunUpdate raises every event that has a subscriber, one at a time in a fixed sequence, and skips
 * any that are null. An exception from a handler ends the run, and later events are not raised.
 * Handlers share the protected sqlConnection and sqlCommand fields.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.NorsaLia.StoredProcedureStandard
{
    public abstract class StoredProcedures
    {
        protected string baseSelectCommand;
        protected SqlConnection sqlConnection;

        protected event EventHandler DropSelectCommand;
        protected event EventHandler DropUpdateCommand;
        protected event EventHandler DropInsertCommand;
        protected event EventHandler DropDeleteCommand;
        protected event EventHandler DropConstraints;
        protected event EventHandler DropFirstCommand;
        protected event EventHandler DropPreviousCommand;
        protected event EventHandler DropNextCommand;
        protected event EventHandler DropLastCommand;
        protected event EventHandler DropTypingCommand;
        protected event EventHandler DropValidateCommand;
        protected event EventHandler DropGetIDCommand;
        protected event EventHandler DropInsertFromLookup;
        protected event EventHandler DropIDCommand;
        protected event EventHandler DropUnknownCommand;
        protected event EventHandler DropReportCommands;
        protected event EventHandler DropSpecialCommands;

        /// <summary>
        /// A plain pass-through to sqlConnection. Nothing here opens, checks or disposes the
        /// connection, so the caller owns its lifetime and must open it before RunUpdate.
        /// </summary>
        public SqlConnection SQLConnection
        {
            get { return sqlConnection; }
            set { sqlConnection = value; }
        }

        /// <summary>
        /// The null checks matter because invoking an event with no subscribers throws
        /// NullReferenceException. A subclass handling only five of the seventeen events leaves the
        /// other twelve null, and they are skipped.
        /// </summary>
        public void RunUpdate()
        {
            if (DropSelectCommand != null)
                DropSelectCommand(this, new EventArgs());
            if (DropUpdateCommand != null)
                DropUpdateCommand(this, new EventArgs());
            if (DropInsertCommand != null)
                DropInsertCommand(this, new EventArgs());
            if (DropDeleteCommand != null)
                DropDeleteCommand(this, new EventArgs());
            if (DropConstraints != null)
                DropConstraints(this, new EventArgs());
            if (DropFirstCommand != null)
                DropFirstCommand(this, new EventArgs());
            if (DropPreviousCommand != null)
                DropPreviousCommand(this, new EventArgs());
            if (DropNextCommand != null)
                DropNextCommand(this, new EventArgs());
            if (DropLastCommand != null)
                DropLastCommand(this, new EventArgs());
            if (DropTypingCommand != null)
                DropTypingCommand(this, new EventArgs());
            if (DropValidateCommand != null)
                DropValidateCommand(this, new EventArgs());
            if (DropGetIDCommand != null)
                DropGetIDCommand(this, new EventArgs());
            if (DropIDCommand != null)
                DropIDCommand(this, new EventArgs());
            if (DropUnknownCommand != null)
                DropUnknownCommand(this, new EventArgs());
            if (DropInsertFromLookup != null)
                DropInsertFromLookup(this, new EventArgs());
            if (DropReportCommands != null)
                DropReportCommands(this, new EventArgs());
            if (DropSpecialCommands != null)
                DropSpecialCommands(this, new EventArgs());
        }

        /// <summary>
        /// Starts as a command with no connection. Handlers replace it with their own, so between
        /// calls it holds whatever the last handler left.
        /// </summary>
        protected SqlCommand sqlCommand = new SqlCommand();
    }
}
