/*
 * Ensures InsuranceCompanyTable exists by checking the catalog and handing creation to the
 * same-named class in ElviTec.ElleLix.MasterTables, which receives this object's connection. The
 * handler runs when the base RunUpdate raises UpdateDB.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using ElviTec.SWUpdateDB.UpdateStandard;
using ElviTec.ElleLix;

using ElviTec.ElleLix.MasterTables;

namespace ElviTec.SWUpdateDB.MasterTables
{
    public class InsuranceCompanyTable : UpdateStandard.UpdateStandard
    {
        public InsuranceCompanyTable()
        {
            UpdateDB += new EventHandler( InsuranceCompanyTable_UpdateDB);
        }

        /// <summary>
        /// Creates the insurance-company table only when it is absent, using the creation class
        /// from the ElleLix namespace.
        /// </summary>
        private void InsuranceCompanyTable_UpdateDB(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = this.SQLConnection;
            // Type U restricts the match to user tables, so a view or other object with this name
            // does not count.
            sqlCommand.CommandText = "SELECT Object_ID " +
                "FROM sys.objects " +
                "WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompanyTable]') AND type in (N'U')";

            object obj = sqlCommand.ExecuteScalar();
            // ExecuteScalar returns null when the query yields no row, which is how an absent
            // table shows up.
            if (obj == null)
            {
                ElviTec.ElleLix.MasterTables.InsuranceCompanyTable insuranceCompanyTable = new ElviTec.ElleLix.MasterTables.InsuranceCompanyTable();
                insuranceCompanyTable.SQLConnection = this.SQLConnection;
                insuranceCompanyTable.RunUpdate();
                insuranceCompanyTable = null;
            }
        }
    }
}
