/*
 * Produces the employee master list report by hooking three BaseReportClass events in the
 * constructor. The GetReportDocument handler picks one of two Crystal layouts from SortOrder,
 * creates the employee report data provider and sets the title. The GetCriteria handler then names
 * the stored procedure for the same sort order and fills its code range and active filter. The
 * FormatReport handler hides detail sections for a summary run and writes captions into the
 * layout's text objects. The criteria handler uses rptDataProvider, which this class assigns only
 * in the document handler, so that handler has to have run first.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace ElviTec.MasterReports.EmployeeMasterReports
{
    /// <summary>
    /// Sort order drives three choices that have to stay in step: the layout class, the stored
    /// procedure name, and which section indices and captions are touched when formatting.
    /// </summary>
    public class EmployeeMasterRptClass : Core.Standard.StandardReports.BaseReportClass
    {
        /// <summary>
        /// Subscribing here ties each handler to this instance for its whole lifetime; when each
        /// event fires is decided by the base class, not by this class.
        /// </summary>
        public EmployeeMasterRptClass()
        {
            this.GetReportDocument += new EventHandler(EmployeeMasterReportClass_GetReportDocument);
            this.GetCriteria += new EventHandler(EmployeeMasterReportClass_GetCriteria);
            this.FormatReport += new EventHandler(EmployeeMasterReportClass_FormatReport);
        }

        #region " Event Handlers "

        private void EmployeeMasterReportClass_FormatReport(object sender, EventArgs e)
        {
            Format_EmployeeMasterList();
        }


        private void EmployeeMasterReportClass_GetCriteria(object sender, EventArgs e)
        {
            if (this.SortOrder == Core.ResourceFiles.SortOrders.DepartmentCode)
            {
                rptDataProvider.ReportCommand.CommandText = "EmployeeCodeReportByDepartmentCode";
            }
            else if (this.SortOrder == Core.ResourceFiles.SortOrders.LocationCode)
            {
                rptDataProvider.ReportCommand.CommandText = "EmployeeCodeReportByLocationCode";
            }
            else if (this.SortOrder == Core.ResourceFiles.SortOrders.JobTitle)
            {
                rptDataProvider.ReportCommand.CommandText = "EmployeeCodeReportByJobTitleCode";
            }
            else
            {
                rptDataProvider.ReportCommand.CommandText = "EmployeeCodeReportByEmployeeCode";
            }
            // The code range comes from the first criteria pair and is passed as it is, with no
            // check that the first code sorts before the last.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
            // The active filter is sent as either true or null, never false: when ActiveOnly is
            // false the parameter gets null.
            if (ActiveOnly)
            {
                rptDataProvider.ReportCommand.Parameters["@ActiveOnly"].Value = true;
            }
            else
            {
                rptDataProvider.ReportCommand.Parameters["@ActiveOnly"].Value = null;
            }
        }


        /// <summary>
        /// Picks the layout with a single equality test on EmployeeCode, so Rpt01 pairs with the
        /// employee code procedure and Rpt02 serves the department, location and job title sorts. A
        /// fresh data provider is built on every call and bound to the connection and the employees
        /// custom report form number. The title appends the sort order text; a department sort
        /// gives EmployeeCodeList, two spaces, a dash, two spaces, then the DepartmentCode resource
        /// string.
        /// </summary>
        private void EmployeeMasterReportClass_GetReportDocument(object sender, EventArgs e)
        {
            if (this.SortOrder == Core.ResourceFiles.SortOrders.EmployeeCode)
            {
                this.crystalReportDocument = new EmployeeCodeRpt01();
            }
            else
            {
                this.crystalReportDocument = new EmployeeCodeRpt02();
            }
            rptDataProvider = new DataProviders.MasterTables.EmployeeMasterTable.EmployeeReportDataProvider();
            rptDataProvider.InitializeReportCommands(PririRixConnection, Core.Shared.Constants.FormNumbers.EmployeesCustomReport);
            ReportTitle = Core.ResourceFiles.ReportNames.EmployeeCodeList + "  -  " + this.SortOrder;
        }


        #endregion

        /// <summary>
        /// Fills whichever layout GetReportDocument picked. The two layouts differ in section
        /// order, so summary mode suppresses indices 3, 4 and 5 for Rpt01 but 4, 5 and 6 for Rpt02.
        /// These numbers must change together with any edit to the section order in the matching
        /// .rpt, or the wrong bands disappear. Any ReportLevel other than Summary suppresses
        /// nothing here.
        /// </summary>
        private void Format_EmployeeMasterList()
        {
            if (this.SortOrder == Core.ResourceFiles.SortOrders.EmployeeCode)
            {
                if (this.ReportLevel == Core.ResourceFiles.FormLabels.Summary)
                {
                    this.reportDefinition.Sections[3].SectionFormat.EnableSuppress = true;
                    this.reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
                    this.reportDefinition.Sections[5].SectionFormat.EnableSuppress = true;
                }
            }
            else
            {
                // GroupCode is looked up only for Rpt02, so Rpt01 does not need that object. Its
                // caption follows the sort order, and any sort other than DepartmentCode or
                // JobTitle gets the location code caption.
                this.textObject = (TextObject)this.reportSection.ReportObjects["GroupCode"];
                if (this.SortOrder == Core.ResourceFiles.SortOrders.DepartmentCode)
                {
                    this.textObject.Text = Core.ResourceFiles.FormLabels.DepartmentCode.ToUpper();
                }
                else if (this.SortOrder == Core.ResourceFiles.SortOrders.JobTitle)
                {
                    this.textObject.Text = Core.ResourceFiles.FormLabels.JobTitle.ToUpper();
                }
                else
                {
                    this.textObject.Text = Core.ResourceFiles.FormLabels.LocationCode.ToUpper();
                }
                if (this.ReportLevel == Core.ResourceFiles.FormLabels.Summary)
                {
                    this.reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
                    this.reportDefinition.Sections[5].SectionFormat.EnableSuppress = true;
                    this.reportDefinition.Sections[6].SectionFormat.EnableSuppress = true;
                }
                // count2 is set only for the grouped layout; count1 is set for both layouts at the
                // end of the method.
                this.SetCountLabel("count2");
            }
            // From here on the same object names are looked up whatever the sort order. Both
            // layouts must therefore contain each of them in reportSection, and each must be a
            // TextObject or the cast throws.
            this.SetFirstFromToCriteria("criteria1");
            this.SetActiveCriteria("Criteria2");
            // DataColumns captions are written in their stored case. FormLabels captions, and the
            // PagerPhone and HomePhone columns, are upper-cased first.
            textObject = (TextObject)this.reportSection.ReportObjects["EmployeeCode"];
            textObject.Text = Core.ResourceFiles.DataColumns.EmployeeCode;
            textObject = (TextObject)this.reportSection.ReportObjects["Active"];
            textObject.Text = Core.ResourceFiles.DataColumns.Active;
            textObject = (TextObject)this.reportSection.ReportObjects["FirstName"];
            textObject.Text = Core.ResourceFiles.DataColumns.FirstName;
            textObject = (TextObject)this.reportSection.ReportObjects["LastName"];
            textObject.Text = Core.ResourceFiles.DataColumns.LastName;
            textObject = (TextObject)this.reportSection.ReportObjects["WorkPhone"];
            textObject.Text = Core.ResourceFiles.DataColumns.WorkPhone;
            textObject = (TextObject)this.reportSection.ReportObjects["Extension"];
            textObject.Text = Core.ResourceFiles.DataColumns.Extension;
            textObject = (TextObject)this.reportSection.ReportObjects["CellPhone"];
            textObject.Text = Core.ResourceFiles.DataColumns.CellPhone;
            textObject = (TextObject)this.reportSection.ReportObjects["FaxPhone"];
            textObject.Text = Core.ResourceFiles.DataColumns.PagerPhone.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["HomePhone"];
            textObject.Text = Core.ResourceFiles.DataColumns.HomePhone.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["TitleLabel"];
            textObject.Text = Core.ResourceFiles.FormLabels.Title.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["AddressLabel"];
            textObject.Text = Core.ResourceFiles.FormLabels.Address.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["CountryLabel"];
            textObject.Text = Core.ResourceFiles.FormLabels.Country.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["DepartmentCodeLabel"];
            textObject.Text = Core.ResourceFiles.FormLabels.DepartmentCode.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["LocationCodeLabel"];
            textObject.Text = Core.ResourceFiles.FormLabels.LocationCode.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["EmailLabel"];
            textObject.Text = Core.ResourceFiles.FormLabels.Email.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["EmployeeNumberLabel"];
            textObject.Text = Core.ResourceFiles.FormLabels.EmployeeNumber.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["EmergencyContact"];
            textObject.Text = Core.ResourceFiles.FormLabels.EmergencyContact.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["EmergencyPhone"];
            textObject.Text = Core.ResourceFiles.FormLabels.EmergencyPhone.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["EmergencyCellPhone"];
            textObject.Text = Core.ResourceFiles.FormLabels.CellPhone.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["DriversLicenseNumber"];
            textObject.Text = Core.ResourceFiles.FormLabels.DriversLicenseNumber.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["DriversLicenseState"];
            textObject.Text = Core.ResourceFiles.FormLabels.DriversLicenseState.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["DriversLicenseExpiration"];
            textObject.Text = Core.ResourceFiles.FormLabels.ExpirationDate.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["BirthDate"];
            textObject.Text = Core.ResourceFiles.FormLabels.BirthDate.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["DateHired"];
            textObject.Text = Core.ResourceFiles.FormLabels.DateHired.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["DateTerminated"];
            textObject.Text = Core.ResourceFiles.FormLabels.DateTerminated.ToUpper();
            textObject = (TextObject)this.reportSection.ReportObjects["Gender"];
            textObject.Text = Core.ResourceFiles.FormLabels.Gender.ToUpper();
            this.SetCountLabel("count1");
        }
    }
}
