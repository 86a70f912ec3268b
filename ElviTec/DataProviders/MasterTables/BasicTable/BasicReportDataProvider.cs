/*
 * Produces a code-range report command for whichever master table the form number selects. The
 * stored procedure name is built from a root word that the special-initialization handler sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.DataProviders.MasterTables.BasicTable
{
    public class BasicReportDataProvider : ReportDataProvider
    {
        private string _id;
        private string _code;
        private string _tableName;
        private string _rootName;

        public BasicReportDataProvider()
        {
            // CreateReportCommand reads _code, so this handler has to run before the command is
            // built; if it has not, the command text becomes "dbo.Report".
            this.SpecialInitialization += new EventHandler(BasicReportClass_SpecialInitialization);
        }

        void BasicReportClass_SpecialInitialization(object sender, EventArgs e)
        {
            // Only the department and job-title report forms set a root. Any other form number
            // leaves _rootName unchanged, which is null at first, and a null joins into the
            // strings below as empty.
            switch (FormNumber)
            {
                case Constants.FormNumbers.DepartmentCodeReport:
                    _rootName = "Department";
                    break;
                case Constants.FormNumbers.JobTitleCodeReport:
                    _rootName = "JobTitle";
                    break;

            }
            _tableName = _rootName + "CodeTable";
            _code = _rootName + "Code";
            _id = _rootName + "ID";
        }

        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            // For the department form, _code is "DepartmentCode", so the command text is
            // "dbo.DepartmentCodeReport".
            ReportCommand.CommandText = "dbo." + _code + "Report";
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
