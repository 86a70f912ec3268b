/*
 * Builds the employee browse query from the provider's current criteria, row limit, filter, sort
 * order and search type. The sort order picks which code the search matches on: department,
 * location, job title, or employee code by default. The search type then picks between a contains
 * procedure and a find-first procedure, giving eight possible procedures. The same three
 * parameters are sent on every path.
 */
using System.Data.SqlClient;
using ElviTec.DataProviders;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.MasterTables.EmployeeMasterTable
{
    public class EmployeeMasterSelectCommand : SelectCommandProvider {
        public override void CreateSelectCommand() {
            
            // Each call creates a new command, so parameters from an earlier search are never
            // carried over.
            selectCommand = new SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;

            selectCommand.Parameters.Add("@Code",System.Data.SqlDbType.VarChar);
            selectCommand.Parameters.Add("@MaxRecords",System.Data.SqlDbType.Int);
            selectCommand.Parameters.Add("@ActiveOnly",System.Data.SqlDbType.Bit);
            selectCommand.Parameters["@Code"].Value = this.CurrentCriteria;
            selectCommand.Parameters["@MaxRecords"].Value = this.CurrentMaxRecords;

            // Only the Active filter sends 1; every other filter sends SQL NULL for @ActiveOnly.
            if (CurrentFilter == Filters.Active) {
                selectCommand.Parameters["@ActiveOnly"].Value = 1;
            } else {
                selectCommand.Parameters["@ActiveOnly"].Value = System.DBNull.Value;
            }

            if (CurrentSortOrder == SortOrders.DepartmentCode) {
                // Within each sort order, only Contains picks the contains procedure; FindFirst or
                // any other search type picks the find-first one. For example, LocationCode with
                // FindFirst runs EmployeeSelectFindFirstByLocationCode.
                if (CurrentTypeSearch == TypeSearches.Contains) {
                    selectCommand.CommandText = "dbo.EmployeeSelectContainsByDepartmentCode";
                } else {
                    selectCommand.CommandText = "dbo.EmployeeSelectFindFirstByDepartmentCode";
                }

            } else if (CurrentSortOrder == SortOrders.LocationCode) {
                if (CurrentTypeSearch == TypeSearches.Contains) {
                    selectCommand.CommandText = "dbo.EmployeeSelectContainsByLocationCode";
                } else {
                    selectCommand.CommandText = "dbo.EmployeeSelectFindFirstByLocationCode";
                }

            } else if (CurrentSortOrder == SortOrders.JobTitle) {
                if (CurrentTypeSearch == TypeSearches.Contains) {
                    selectCommand.CommandText = "dbo.EmployeeSelectContainsByJobTitleCode";
                } else {
                    selectCommand.CommandText = "dbo.EmployeeSelectFindFirstByJobTitleCode";
                }
            } else {
                // Any sort order not matched above, including an unset one, falls back to
                // searching by employee code.
                if (CurrentTypeSearch == TypeSearches.Contains) {
                    selectCommand.CommandText = "dbo.EmployeeSelectContainsByEmployeeCode";
                } else {
                    selectCommand.CommandText = "dbo.EmployeeSelectFindFirstByEmployeeCode";
                }
            }
        }
    }



}
