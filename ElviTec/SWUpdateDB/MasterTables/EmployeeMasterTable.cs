/*
 * Adds a SocialSecurityNumber column to EmployeeMasterTable if it is absent, through a handler
 * registered on the base UpdateDB event and run by RunUpdate.
 */
using System;
using System.Data.SqlClient;

using ElviTec.SWUpdateDB.UpdateStandard;    

namespace ElviTec.SWUpdateDB.MasterTables
{
    public class EmployeeMasterTable : UpdateStandard.UpdateStandard
    {
        public EmployeeMasterTable()
        {
            UpdateDB += new EventHandler(EmployeeMasterTable_UpdateDB);
        }

        private void EmployeeMasterTable_UpdateDB(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = this.SQLConnection;
            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('EmployeeMasterTable'), 'SocialSecurityNumber', 'PRECISION')";

            object obj = sqlCommand.ExecuteScalar();
            int iVal;
            // An absent column returns NULL, which becomes an empty string that fails to parse, so
            // the ALTER runs; the default space(0) gives existing rows an empty string.
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [EmployeeMasterTable] " +
                    "Add [SocialSecurityNumber] [varchar](15) NOT NULL " +
                    "DEFAULT (space(0))";
                sqlCommand.ExecuteNonQuery();
            }
        }
    }
}
