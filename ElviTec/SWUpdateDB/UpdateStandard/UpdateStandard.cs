/*
 * Base for table updaters: subclasses subscribe handlers to the protected events, callers set
 * SQLConnection, then call RunUpdate.
 */
using System;
using System.Data.SqlClient;


namespace ElviTec.SWUpdateDB.UpdateStandard
{
    public abstract class UpdateStandard
    {
        protected SqlCommand sqlCommand = new SqlCommand();
        protected string baseSelectCommand;

        protected event EventHandler UpdateDB;
        protected event EventHandler CreateTable;

        public SqlConnection SQLConnection { get { return sqlConnection; } set { sqlConnection = value; } }
        private SqlConnection sqlConnection;

        /// <summary>
        /// Raises UpdateDB before CreateTable, each only when it has subscribers.
        /// </summary>
        public void RunUpdate()
        {
            if (UpdateDB != null) UpdateDB(this, new EventArgs());
            if (CreateTable != null) CreateTable(this, new EventArgs());
        }
    }
}
