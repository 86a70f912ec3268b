/*
 * Base class for every table builder. A subclass subscribes handlers for the events it needs. The
 * caller sets SQLConnection and calls RunUpdate, which raises the events in a fixed order, and
 * every handler shares one SqlCommand.
 */
using System.Data.SqlClient;

namespace ElviTec.ElleLix.Standard
{
    public abstract class CreateStandard
    {
        protected string baseSelectCommand;
        protected event System.EventHandler CreateTable;
        protected event System.EventHandler CreateConstraints;
        protected event System.EventHandler InsertRow;
        private SqlConnection sqlConnection;

        public SqlConnection SQLConnection
        {
            get { return sqlConnection; }
            set { sqlConnection = value; }
        }
        /// <summary>
        /// Raises CreateTable, then CreateConstraints, then InsertRow, skipping any event with no
        /// subscribers. An exception from one handler stops the later events, so constraints and
        /// seed rows are skipped whenever the CREATE fails.
        /// </summary>
        public void RunUpdate()
        {
            if (CreateTable != null)
            {
                CreateTable(this, new System.EventArgs());
            }
            if (CreateConstraints != null)
            {
                CreateConstraints(this, new System.EventArgs());
            }
            if (InsertRow != null)
            {
                InsertRow(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// One command per builder instance. Every handler overwrites its Connection and
        /// CommandText before calling ExecuteNonQuery, so handlers must not depend on the values a
        /// previous handler left behind.
        /// </summary>
        protected SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand();
    }
}
