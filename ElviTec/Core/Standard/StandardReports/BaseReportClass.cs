/*
 * Drives a report to one of three outputs, a preview window, a printer or a saved file, by raising
 * protected events that a derived report handles. Each path raises GetReportDocument, whose
 * handler must leave crystalReportDocument and rptDataProvider set. GenerateReport then raises
 * GetCriteria, fills the provider's table, binds it and the connection logon to the document and
 * its subreports, and calls FormatReportDocument. That fills the standard header and raises
 * FormatReport, where the derived class can call the criteria and label helpers that write into
 * the header section. UpdateProgress is raised between steps so a caller can advance a progress
 * display.
 */
using System;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.Core.Standard.StandardReports
{
    public class BaseReportClass : IDisposable
    {
        /// <summary>
        /// Raised first on every output path; the handler must assign crystalReportDocument and
        /// rptDataProvider, which all later steps dereference.
        /// </summary>
        protected event EventHandler GetReportDocument;
        /// <summary>
        /// Optional; raised at the start of GenerateReport so a handler can copy criteria before
        /// the table is filled.
        /// </summary>
        protected event EventHandler GetCriteria;
        /// <summary>
        /// Raised after the header is filled; reportSection is set by then, so handlers can call
        /// the Set helpers below.
        /// </summary>
        protected event EventHandler FormatReport;
        /// <summary>
        /// Raised several times per run with empty arguments; it carries no amount, only a signal
        /// that one more step finished.
        /// </summary>
        public event EventHandler UpdateProgress;

        public ConnectionObject PririRixConnection;
        public FormNumbers ReportNumber;
        public string Filter;
        public string ReportMonth;
        public int ReportYear;
        public string ReportLevel;
        public string ReportType;
        public string SortOrder;
        public string SecondSortOrder;
        /// <summary>
        /// Printed by SetActiveCriteria; the other flags below are not read in this class.
        /// </summary>
        public bool ActiveOnly = true;
        public bool IncludeDescription = false;
        public bool IncludeZeroItems = false;
        public bool ShowQtyOnHand = true;
        public bool ReqauiresHighwayTaxReport = true;
        public bool ProFormaReport = true;
        /// <summary>
        /// Used as the preview window caption and, upper-cased, as the header title.
        /// </summary>
        public string ReportTitle = "Contoso Ltd.";

        /// <summary>
        /// Default code range for the first criteria until the setters run; SetFirstFromToCriteria
        /// prints this range.
        /// </summary>
        private string firstCriteriaFirstCode = Convert.ToString("");
        private string firstCriteriaLastCode = Convert.ToString("ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ");
        /// <summary>
        /// Default date bounds used until the date setters replace them.
        /// </summary>
        private DateTime firstCriteriaFirstDate = Convert.ToDateTime("01-01-1800");
        private DateTime firstCriteriaLastDate = Convert.ToDateTime("01-01-2500");

        private string secondCriteriaFirstCode = Convert.ToString("");
        private string secondCriteriaLastCode = Convert.ToString("ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ");
        private DateTime secondCriteriaFirstDate = Convert.ToDateTime("01-01-1800");
        private DateTime secondCriteriaLastDate = Convert.ToDateTime("01-01-2500");

        /// <summary>
        /// Only firstIntegerCriteria and lastIntegerCriteria are read in this class, by
        /// SetIntegerFromToCriteria; the second and third values and the percent are just stored.
        /// </summary>
        private int firstIntegerCriteria = 0;
        private int secondIntegerCriteria = 0;
        private int thirdIntegerCriteria = 0;
        private int lastIntegerCriteria = 99999999;
        private double firstPercentCriteria = 1;
        /// <summary>
        /// When false, FormatHeader leaves the ReportTitle text object untouched.
        /// </summary>
        private bool hasReportTitle = true;

        protected CrystalDecisions.CrystalReports.Engine.ReportDocument crystalReportDocument;
        protected CrystalDecisions.CrystalReports.Engine.ReportDefinition reportDefinition;
        protected CrystalDecisions.CrystalReports.Engine.Section reportSection;
        protected CrystalDecisions.CrystalReports.Engine.TextObject textObject;
        protected ReportDataProvider rptDataProvider;

        private DateTime transactionDateTime = Convert.ToDateTime("01-01-1900");

        public BaseReportClass()
        {
        }

        /// <summary>
        /// Closes and then disposes the document if one was loaded; the data provider is not
        /// touched here.
        /// </summary>
        public void Dispose()
        {

            if (crystalReportDocument != null)
            {
                crystalReportDocument.Close();
                crystalReportDocument.Dispose();
            }

        }

        /// <summary>
        /// Asks for a file first, and on cancel nothing is built. On OK the report is generated and
        /// UpdateProgress fires 8 times in all: 4 here plus 4 inside GenerateReport.
        /// </summary>
        public void ExportReport()
        {


            System.Windows.Forms.SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();
            CrystalDecisions.Shared.ExportOptions exportOption = new CrystalDecisions.Shared.ExportOptions();
            CrystalDecisions.Shared.DiskFileDestinationOptions fileDestinationOption = new CrystalDecisions.Shared.DiskFileDestinationOptions();

            dlgSave.AddExtension = true;
            dlgSave.CheckPathExists = true;
            // With AddExtension on, csv is appended when the user types a name without an
            // extension.
            dlgSave.DefaultExt = Convert.ToString("csv");
            dlgSave.OverwritePrompt = true;
            dlgSave.RestoreDirectory = true;
            dlgSave.Title = Convert.ToString("Export Report - Save AS");
            dlgSave.Filter = Convert.ToString("PDF Files (*.pdf)|*.pdf|CSV Files (*.csv)|*.csv|Exel File (*.xls)|*.xls|Text File (*.txt)|*.txt|Crystal Report File (*.rpt)|*.rpt");

            if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                EventArgs eve = new EventArgs();

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }
                GetReportDocument(this, new EventArgs());
                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }
                GenerateReport();
                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }

                // FilterIndex is 1-based and follows the order of the Filter list, so choosing the
                // third entry gives Excel. Any other index falls back to PDF.
                switch (dlgSave.FilterIndex)
                {
                    case 1:
                        exportOption.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                        break;
                    case 2:
                        exportOption.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.CharacterSeparatedValues;
                        break;
                    case 3:
                        exportOption.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.Excel;
                        break;
                    case 4:
                        exportOption.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.Text;
                        break;
                    case 5:
                        exportOption.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.CrystalReport;
                        break;
                    default:
                        exportOption.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                        break;


                }

                // The options object from the factory replaces the one created above and receives
                // the chosen path.
                fileDestinationOption = CrystalDecisions.Shared.ExportOptions.CreateDiskFileDestinationOptions();
                fileDestinationOption.DiskFileName = dlgSave.FileName;
                exportOption.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                exportOption.ExportDestinationOptions = fileDestinationOption;

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }


                crystalReportDocument.Export(exportOption);

            }


        }

        /// <summary>
        /// Any exception while building or showing the preview is shown in a message box instead of
        /// being passed on. UpdateProgress fires 7 times: 3 here and 4 in GenerateReport.
        /// </summary>
        public void PreviewReport()
        {

            try
            {
                EventArgs eve = new EventArgs();

                GetReportDocument(this, new EventArgs());

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }
                GenerateReport();

                ReportViewer ReportViewer1 = new ReportViewer();

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }

                // The viewer window caption is the report title as set, not upper-cased.
                ReportViewer1.Text = ReportTitle;

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }

                ReportViewer1.PreviewReport(crystalReportDocument);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }



        }

        /// <summary>
        /// UpdateProgress fires once before the dialog, so a cancelled print still signals one
        /// step. On OK it fires 3 more times here and 4 in GenerateReport, 8 in all.
        /// </summary>
        public void PrintReport()
        {
            EventArgs eve = new EventArgs();
            System.Windows.Forms.PrintDialog dlgPrinter = new System.Windows.Forms.PrintDialog();
            System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();

            dlgPrinter.AllowCurrentPage = false;
            dlgPrinter.AllowPrintToFile = false;
            dlgPrinter.AllowSelection = false;
            dlgPrinter.AllowSomePages = true;

            if (UpdateProgress != null)
            {
                UpdateProgress(this, eve);
            }

            if (dlgPrinter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                printerSettings = dlgPrinter.PrinterSettings;
                GetReportDocument(this, new EventArgs());

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }

                GenerateReport();

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }

                crystalReportDocument.PrintOptions.PrinterName = printerSettings.PrinterName;

                if (UpdateProgress != null)
                {
                    UpdateProgress(this, eve);
                }

                // Uses the dialog's copy count and page range with collation off; AllowSomePages
                // is what lets the user narrow FromPage and ToPage.
                crystalReportDocument.PrintToPrinter(printerSettings.Copies, false, printerSettings.FromPage, printerSettings.ToPage);

            }
        }

        /// <summary>
        /// Header failures are swallowed so FormatReport still runs; a failure inside FormatReport
        /// only shows an error box and does not stop the output.
        /// </summary>
        private void FormatReportDocument()
        {

            try
            {
                FormatHeader();
            }
            catch
            {
            }

            try
            {
                FormatReport(this, new EventArgs());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Format Report Error", "PririRix", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
            }


        }

        /// <summary>
        /// Expects the document's second section (index 1) to hold text objects named
        /// SystemControlCompanyNameLabel, PrintDate, PrintTime and PageNumber, plus ReportTitle
        /// when hasReportTitle is set. A failure here is ignored by FormatReportDocument.
        /// </summary>
        private void FormatHeader()
        {

            reportDefinition = crystalReportDocument.ReportDefinition;
            // Kept in the field because the Set helpers later write into the same section.
            reportSection = crystalReportDocument.ReportDefinition.Sections[1];

            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects["SystemControlCompanyNameLabel"]);
            textObject.Text = PririRixConnection.CompanyName;

            if (hasReportTitle == true)
            {
                textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects["ReportTitle"]);
                textObject.Text = ReportTitle.ToUpper();
            }

            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects["PrintDate"]);
            textObject.Text = ReportLabels.PrintDate;
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects["PrintTime"]);
            textObject.Text = ReportLabels.PrintTime;
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects["PageNumber"]);
            textObject.Text = ReportLabels.PageNumber;

        }

        /// <summary>
        /// Order matters: criteria are gathered before the table is filled, the table is bound
        /// after log-on info is applied, and formatting runs last, after data and logons are in
        /// place.
        /// </summary>
        private void GenerateReport()
        {

            CrystalDecisions.Shared.ConnectionInfo crystalConnectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
            CrystalDecisions.Shared.TableLogOnInfo crystalTableLogOnInfo = new CrystalDecisions.Shared.TableLogOnInfo();

            string strUserName = "";
            string strPassword = "";
            string strDataSource = "";
            string strInitialCatalog = "";

            bool blnIntegratedSecurity;

            int i;
            int j;

            EventArgs eve = new EventArgs();

            if (GetCriteria != null)
            {
                GetCriteria(this, new EventArgs());
            }

            if (UpdateProgress != null)
            {
                UpdateProgress(this, eve);
            }

            // Runs the provider's fill, whose SqlDataTable is bound to the document below.
            rptDataProvider.ReportFillTable();

            if (UpdateProgress != null)
            {
                UpdateProgress(this, eve);
            }

            strUserName = PririRixConnection.UserName;
            strPassword = PririRixConnection.Password;
            strDataSource = PririRixConnection.DataSource;
            strInitialCatalog = PririRixConnection.InitialCatalog;
            blnIntegratedSecurity = PririRixConnection.IntegratedSecurity;

            crystalConnectionInfo.DatabaseName = strInitialCatalog;
            crystalConnectionInfo.IntegratedSecurity = blnIntegratedSecurity;
            crystalConnectionInfo.ServerName = strDataSource;
            crystalConnectionInfo.Password = strPassword;
            crystalConnectionInfo.UserID = strUserName;

            if (UpdateProgress != null)
            {
                UpdateProgress(this, eve);
            }

            crystalTableLogOnInfo.ConnectionInfo = crystalConnectionInfo;

            // Only the first table of the main report receives the table log-on info directly; the
            // document-wide SetDatabaseLogon call follows.
            crystalReportDocument.Database.Tables[0].ApplyLogOnInfo(crystalTableLogOnInfo);

            crystalReportDocument.SetDataSource(rptDataProvider.SqlDataTable);

            crystalReportDocument.SetDatabaseLogon(strUserName, strPassword, strDataSource, strInitialCatalog);

            // Every table of every subreport gets the same credentials. SetDatabaseLogon is
            // repeated once per table, and a subreport with no tables gets no logon because the
            // inner loop does not run.
            if (crystalReportDocument.Subreports.Count > 0)
            {
                for (i = 0; i <= crystalReportDocument.Subreports.Count - 1; i++)
                {
                    for (j = 0; j <= crystalReportDocument.Subreports[i].Database.Tables.Count - 1; j++)
                    {
                        crystalReportDocument.Subreports[i].SetDatabaseLogon(strUserName, strPassword, strDataSource, strInitialCatalog);
                        crystalReportDocument.Subreports[i].Database.Tables[j].ApplyLogOnInfo(crystalTableLogOnInfo);
                    }
                }
            }

            FormatReportDocument();

            if (UpdateProgress != null)
            {
                UpdateProgress(this, eve);
            }
        }

        /// <summary>
        /// These helpers look up a text object by name in reportSection, so they work only after
        /// FormatHeader has run, as from a FormatReport handler. With ActiveOnly true this prints
        /// "ACTIVE ONLY:  TRUE".
        /// </summary>
        protected void SetActiveCriteria(string criteriaName)
        {

            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects[criteriaName]);
            textObject.Text = "ACTIVE ONLY:  " + ActiveOnly.ToString().ToUpper();

        }

        protected void SetFirstFromToCriteria(string criteriaName)
        {
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects[criteriaName]);
            textObject.Text = "FROM:   " + firstCriteriaFirstCode + "  -  " + firstCriteriaLastCode;
        }

        protected void SetIntegerFromToCriteria(string criteriaName)
        {
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects[criteriaName]);
            // Reads the upper bound through the property; with the defaults it prints "FROM:   0
            // -  99999999".
            textObject.Text = "FROM:   " + firstIntegerCriteria.ToString() + "  -  " + LastIntegerCriteria.ToString();
        }

        protected void SetSecondFromToCriteria(string criteriaName)
        {
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects[criteriaName]);
            textObject.Text = "FROM:   " + secondCriteriaFirstCode + "  -  " + secondCriteriaLastCode;
        }

        protected void SetDateRangeCriteria(string criteriaName)
        {
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects[criteriaName]);
            // Short dates follow the current culture; the upper bound shows only the day even
            // though the setter stores 23:59:59.
            textObject.Text = "DATE FROM:   " + firstCriteriaFirstDate.ToShortDateString() + "  -  " + firstCriteriaLastDate.ToShortDateString();
        }

        protected void SetCountLabel(string countName)
        {
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects[countName]);
            textObject.Text = ReportLabels.Count;
        }

        protected void SetTotalsLabel(string totalsName)
        {
            textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)(reportSection.ReportObjects[totalsName]);
            textObject.Text = ReportLabels.Totals;
        }

        public string FirstCriteriaFirstCode
        {
            get { return firstCriteriaFirstCode; }
            // Trim and ToUpper normalise the code, so " ab " is stored as "AB".
            set { firstCriteriaFirstCode = value.Trim().ToUpper(); }
        }

        public string FirstCriteriaLastCode
        {
            get { return firstCriteriaLastCode; }
            set { firstCriteriaLastCode = value.Trim().ToUpper(); }
        }

        public DateTime FirstCriteriaFirstDate
        {
            get { return firstCriteriaFirstDate; }
            // Drops the time part, so the range starts at midnight of the given day.
            set { firstCriteriaFirstDate = Convert.ToDateTime(value.Date); }
        }

        public DateTime FirstCriteriaLastDate
        {
            get { return firstCriteriaLastDate; }
            // Stored as the last second of the given day: a value at 14:30 becomes 23:59:59 that
            // same day, so the whole day falls inside the range.
            set
            {
                DateTime columnDateCriteriaLastDate = Convert.ToDateTime(value.Date);
                columnDateCriteriaLastDate = columnDateCriteriaLastDate.AddDays(1);
                columnDateCriteriaLastDate = columnDateCriteriaLastDate.AddSeconds(-1);
                firstCriteriaLastDate = columnDateCriteriaLastDate;
            }
        }

        public string SecondCriteriaFirstCode
        {
            get { return secondCriteriaFirstCode; }
            set { secondCriteriaFirstCode = value.Trim().ToUpper(); }
        }

        public string SecondCriteriaLastCode
        {
            get { return secondCriteriaLastCode; }
            set { secondCriteriaLastCode = value.Trim().ToUpper(); }
        }

        public DateTime SecondCriteriaFirstDate
        {
            // The getter rebuilds midnight from year, month and day through a string parse, so any
            // stored time is dropped.
            get { return Convert.ToDateTime(secondCriteriaFirstDate.Year + "-" + secondCriteriaFirstDate.Month + "-" + secondCriteriaFirstDate.Day + " 00:00:00"); }
            set { secondCriteriaFirstDate = Convert.ToDateTime(value.Date); }
        }

        public DateTime SecondCriteriaLastDate
        {
            // The getter forces 23:59:59 of the stored day whatever time the field holds.
            get { return Convert.ToDateTime(secondCriteriaLastDate.Year + "-" + secondCriteriaLastDate.Month + "-" + secondCriteriaLastDate.Day + " 23:59:59"); }
            set
            {
                DateTime columnDateCriteriaLastDate = Convert.ToDateTime(value.Date);
                columnDateCriteriaLastDate = columnDateCriteriaLastDate.AddDays(1);
                columnDateCriteriaLastDate = columnDateCriteriaLastDate.AddSeconds(-1);
                secondCriteriaLastDate = columnDateCriteriaLastDate;
            }
        }

        public int FirstIntegerCriteria
        {
            get { return firstIntegerCriteria; }
            set { firstIntegerCriteria = value; }
        }

        public int SecondIntegerCriteria
        {
            get { return secondIntegerCriteria; }
            set { secondIntegerCriteria = value; }
        }

        public int ThirdIntegerCriteria
        {
            get { return thirdIntegerCriteria; }
            set { thirdIntegerCriteria = value; }
        }

        public int LastIntegerCriteria
        {
            get { return lastIntegerCriteria; }
            set { lastIntegerCriteria = value; }
        }

        public double FirstPercentCriteria
        {
            get { return firstPercentCriteria; }
            set { firstPercentCriteria = value; }
        }

        public bool HasReportTitle
        {
            get { return hasReportTitle; }
            set { hasReportTitle = value; }
        }

        public DateTime TransactionDateTime
        {
            get { return transactionDateTime; }
            // Stored for derived reports; not read in this class.
            set { transactionDateTime = value; }
        }


    }

}
