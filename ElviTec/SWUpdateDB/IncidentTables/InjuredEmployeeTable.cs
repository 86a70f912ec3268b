/*
 * Brings InjuredEmployeeTable up to the expected column set by checking each column in turn and
 * adding only those that are absent, so running it again on an upgraded database changes nothing.
 * The constructor subscribes the handler to the base UpdateDB event, and the base RunUpdate raises
 * it. One command object serves every check and every ALTER, so each step replaces its text before
 * executing. The checks run in a fixed order on the connection given through SQLConnection.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using ElviTec.SWUpdateDB.UpdateStandard;

namespace ElviTec.SWUpdateDB.IncidentTables
{
    public class InjuredEmployeeTable : UpdateStandard.UpdateStandard
    {
        public InjuredEmployeeTable()
        {
            UpdateDB +=new EventHandler(InjuredEmployeeTable_UpdateDB);
        }

        /// <summary>
        /// The table itself must already exist: with no table, OBJECT_ID is NULL, the check reports
        /// the column missing, and the ALTER TABLE throws, stopping this handler before the later
        /// columns.
        /// </summary>
        private void InjuredEmployeeTable_UpdateDB(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = this.SQLConnection;
            // PRECISION serves only as a presence test: any existing column returns a number,
            // while a missing column or table returns NULL.
            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'ReceivedCIP', 'PRECISION')";
            
            object obj = sqlCommand.ExecuteScalar();
            int iVal;
            // NULL reaches here as DBNull, whose ToString gives an empty string, so TryParse fails
            // and only then is the column added.
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                // A NOT NULL column can be added to a table that already has rows only because the
                // DEFAULT supplies a value; SQL Server writes 1 into every existing row here.
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [ReceivedCIP] [bit] NOT NULL " +
                    "DEFAULT (1)";
                sqlCommand.ExecuteNonQuery();
            }

            // Reassigning the text on the shared command is enough; the connection set above stays
            // in place.
            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'CIPDate', 'PRECISION')";
            
            // Each ExecuteScalar result replaces the previous value in obj before it is tested.
            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                // The column is nullable and has no default, so existing rows get NULL for
                // CIPDate.
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [CIPDate] [datetime] NULL";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'EmployeeNoticed', 'PRECISION')";
            
            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [EmployeeNoticed] Bit NOT NULL Default 0";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'NoticeEmployee', 'PRECISION')";
            
            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                // space(0) evaluates to an empty string, giving existing and future rows a blank
                // value rather than NULL.
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [NoticeEmployee] [nvarchar](30) NOT NULL " +
                    "DEFAULT (space(0))";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'NoticeDate', 'PRECISION')";
            
            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                // GetDate() fills existing rows with the date and time at which the column is
                // added.
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [NoticeDate] DateTime NOT NULL " +
                    "DEFAULT GetDate()";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'WritenNotice', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [WritenNotice] Bit NOT NULL Default 0";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'NormalWorkLocation', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                // Existing rows receive 1, as do new rows that omit the column.
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [NormalWorkLocation] Bit NOT NULL Default 1";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'WhyEmployeeAtLocation', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                // Declared as VarChar, unlike the nvarchar text columns around it, so this column
                // stores non-Unicode text up to 180 characters.
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [WhyEmployeeAtLocation] VarChar(180)  NOT NULL " +
                    "DEFAULT (space(0))";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'EmployeeSupervisor', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [EmployeeSupervisor] [nvarchar](30) NOT NULL " +
                    "DEFAULT (space(0))";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'SupervisorWitnessed', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [SupervisorWitnessed] [nvarchar](10) NOT NULL " +
                    "DEFAULT (space(0))";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'ResultOfLicenseVehicle', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [ResultOfLicenseVehicle] Bit NOT NULL Default 0";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'VehicleOwner', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [VehicleOwner] [nvarchar](10) NOT NULL " +
                    "DEFAULT (space(0))";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'TagNumber', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [TagNumber] [nvarchar](10) NOT NULL " +
                    "DEFAULT (space(0))";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('InjuredEmployeeTable'), 'VehicleInsuranceID', 'PRECISION')";

            obj = sqlCommand.ExecuteScalar();
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                // Existing rows get 1 for VehicleInsuranceID; no foreign key is declared here, so
                // nothing in this statement ties that value to a row in InsuranceCompanyTable.
                sqlCommand.CommandText = "ALTER TABLE [InjuredEmployeeTable] " +
                    "Add  [VehicleInsuranceID] [Int] NOT NULL Default 1";
                sqlCommand.ExecuteNonQuery();
            }
        }
    }
}
