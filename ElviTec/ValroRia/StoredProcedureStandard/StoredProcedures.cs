using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.StoredProcedureStandard
{
    //                            StoredProcedures Class
    /// <summary>
    /// Contains the framework for creating stored procedures, either by inheriting from this class and
    /// using the pre-defined delegates/events to create a new class to create stored procedures, or
    /// by adding a non-automated function inside the class.
    /// </summary>
    public abstract class StoredProcedures
    {
        /// <summary>
        /// Holds only the shared column list and FROM clause, with no leading SELECT and no WHERE.
        /// Each procedure adds "SELECT " in front and its own WHERE after, so text placed here must
        /// stay a valid middle part of a query.
        /// </summary>
        protected string baseSelectCommand;

        /// <summary>
        /// Must be set to an open connection before RunUpdate, since every step runs
        /// ExecuteNonQuery on it. A null connection throws when the first command runs.
        /// </summary>
        public SqlConnection SQLConnection
        {
            get { return sqlConnection; }
            set { sqlConnection = value; }
        }

        //Classes MUST be inherited from StoredProcedures class, that have events that are limited to what is
        //in the StoredProcedure, otherwise, SQLConnection Null Reference Errors will occur

        protected event EventHandler CreateBaseSelectCommand;
        /// <summary>
        /// Each event stands for one creation step. A subclass subscribes only the steps it needs;
        /// steps with no subscriber are skipped.
        /// </summary>
        protected event EventHandler CreateSelectCommand;
        protected event EventHandler CreateUpdateCommand;
        protected event EventHandler CreateInsertCommand;
        protected event EventHandler CreateDeleteCommand;
        protected event EventHandler CreateConstraints;
        protected event EventHandler CreateFirstCommand;
        protected event EventHandler CreatePreviousCommand;
        protected event EventHandler CreateNextCommand;
        protected event EventHandler CreateLastCommand;
        protected event EventHandler CreateTypingCommand;
        protected event EventHandler CreateValidateCommand;
        protected event EventHandler CreateGetIDCommand;
        protected event EventHandler CreateInsertFromLookup;
        protected event EventHandler CreateIDCommand;
        protected event EventHandler CreateUnknownCommand;
        protected event EventHandler CreateReportCommands;
        protected event EventHandler CreateSpecialCommands;

        /// <summary>
        /// Runs Update through the Event Handlers, and should create the Stored Procedures that are inherited from the
        /// StoredProcedure class, whose events were inherited.
        /// </summary>
        public void RunUpdate()
        {
            if (CreateBaseSelectCommand != null)
                CreateBaseSelectCommand(this, new EventArgs());

            if (CreateSelectCommand != null)
                CreateSelectCommand(this, new EventArgs());

            if (CreateUpdateCommand != null)
                CreateUpdateCommand(this, new EventArgs());

            if (CreateInsertCommand != null)
                CreateInsertCommand(this, new EventArgs());

            if (CreateDeleteCommand != null)
                CreateDeleteCommand(this, new EventArgs());

            if (CreateConstraints != null)
                CreateConstraints(this, new EventArgs());

            if (CreateFirstCommand != null)
                CreateFirstCommand(this, new EventArgs());

            if (CreatePreviousCommand != null)
                CreatePreviousCommand(this, new EventArgs());

            if (CreateNextCommand != null)
                CreateNextCommand(this, new EventArgs());

            if (CreateLastCommand != null)
                CreateLastCommand(this, new EventArgs());

            if (CreateTypingCommand != null)
                CreateTypingCommand(this, new EventArgs());

            if (CreateValidateCommand != null)
                CreateValidateCommand(this, new EventArgs());

            if (CreateGetIDCommand != null)
                CreateGetIDCommand(this, new EventArgs());

            if (CreateIDCommand != null)
                CreateIDCommand(this, new EventArgs());

            if (CreateUnknownCommand != null)
                CreateUnknownCommand(this, new EventArgs());

            // Runs after the ID and unknown steps, not in the order the events are declared.
            if (CreateInsertFromLookup != null)
                CreateInsertFromLookup(this, new EventArgs());

            if (CreateReportCommands != null)
                CreateReportCommands(this, new EventArgs());

            if (CreateSpecialCommands != null)
                CreateSpecialCommands(this, new EventArgs());
        }

        /// <summary>
        /// Handlers replace this field with a new command for each procedure, so it holds only the
        /// last command that was run.
        /// </summary>
        protected SqlCommand sqlCommand = new SqlCommand();
        private SqlConnection sqlConnection;
    }
}
