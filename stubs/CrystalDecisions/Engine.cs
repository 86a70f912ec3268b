// Stand-in for Crystal Reports (namespace CrystalDecisions.CrystalReports.Engine). No Crystal Reports
// runtime can be had here and the .rpt layouts are not in the repository, so no layout is rendered:
// a ReportDocument keeps the DataTable given to SetDataSource and the texts set on its named text
// objects, and Export and PrintToPrinter put those texts and rows out as plain text. Any section index
// or object name a report asks for is made on first use, since there is no layout to look it up in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly DataDefinition dataDefinition = new DataDefinition();
        private readonly Database database = new Database();
        private readonly Subreports subreports = new Subreports();
        private readonly PrintOptions printOptions = new PrintOptions();
        private DataTable dataTable;

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition; }
        }

        public Database Database
        {
            get { return database; }
        }

        public Subreports Subreports
        {
            get { return subreports; }
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        /// <summary>
        /// The rows the report shows.
        /// </summary>
        internal DataTable DataTable
        {
            get { return dataTable; }
        }

        public void SetDataSource(DataTable dataTable)
        {
            this.dataTable = dataTable;
        }

        /// <summary>
        /// Accepted and ignored: the rows come from SetDataSource, so the stand-in never logs on itself.
        /// </summary>
        public void SetDatabaseLogon(string user, string password, string server, string database)
        {
        }

        /// <summary>
        /// Lets go of the rows and texts. Safe to call more than once.
        /// </summary>
        public void Close()
        {
            dataTable = null;
            reportDefinition.Sections.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The texts set on the text objects of sections not suppressed, by section then in the order
        /// the objects were first asked for.
        /// </summary>
        internal List<string> Texts()
        {
            return reportDefinition.Sections.All()
                .Where(section => !section.SectionFormat.EnableSuppress)
                .SelectMany(section => section.ReportObjects.All())
                .OfType<TextObject>()
                .Where(text => text.Text != null)
                .Select(text => text.Text)
                .ToList();
        }

        /// <summary>
        /// The column names and then the rows, each as its cells' text.
        /// </summary>
        internal List<string[]> Rows()
        {
            List<string[]> rows = new List<string[]>();
            if (dataTable != null)
            {
                rows.Add(dataTable.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray());
                foreach (DataRow row in dataTable.Rows)
                {
                    rows.Add(row.ItemArray.Select(value => Convert.ToString(value)).ToArray());
                }
            }
            return rows;
        }

        /// <summary>
        /// Writes the texts, a blank line, then the column names and rows as comma separated values to
        /// the DiskFileDestinationOptions file, whatever format is asked for.
        /// </summary>
        public void Export(ExportOptions options)
        {
            List<string> lines = Texts().Select(Quote).ToList();
            lines.Add("");
            lines.AddRange(Rows().Select(cells => string.Join(",", cells.Select(Quote))));
            File.WriteAllLines(((DiskFileDestinationOptions)options.ExportDestinationOptions).DiskFileName, lines);
        }

        private static string Quote(string cell)
        {
            if (cell.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return cell;
            }
            return "\"" + cell.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Prints the texts and rows in columns to PrintOptions.PrinterName. Page numbers start at 1;
        /// a start or end page of 0 means from the first or to the last page.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            List<string[]> rows = Rows();
            int[] widths = new int[rows.Count > 0 ? rows[0].Length : 0];
            foreach (string[] cells in rows)
            {
                for (int i = 0; i < cells.Length; i++)
                {
                    widths[i] = Math.Max(widths[i], Math.Min(cells[i].Length, 40));
                }
            }
            List<string> lines = Texts();
            lines.Add("");
            lines.AddRange(rows.Select(cells => string.Join("  ", cells.Select((cell, i) => cell.PadRight(widths[i])))));

            using (PrintDocument document = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericMonospace, 8f))
            {
                document.PrinterSettings.PrinterName = printOptions.PrinterName;
                document.PrinterSettings.Copies = (short)nCopies;
                document.PrinterSettings.Collate = collated;
                int line = 0;
                int page = 1;
                document.BeginPrint += (sender, e) =>
                {
                    line = 0;
                    page = 1;
                };
                document.PrintPage += (sender, e) =>
                {
                    float height = font.GetHeight(e.Graphics);
                    int perPage = Math.Max(1, (int)(e.MarginBounds.Height / height));
                    for (; page < startPageN; page++)
                    {
                        line += perPage;
                    }
                    for (int i = 0; i < perPage && line < lines.Count; i++, line++)
                    {
                        e.Graphics.DrawString(lines[line], font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + i * height);
                    }
                    page++;
                    e.HasMorePages = line < lines.Count && (endPageN <= 0 || page <= endPageN);
                };
                document.Print();
            }
        }
    }

    /// <summary>
    /// Base of the program's typed report classes, which override these three with their layout names.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class Sections
    {
        private readonly SortedDictionary<int, Section> sections = new SortedDictionary<int, Section>();

        public Section this[int index]
        {
            get
            {
                Section section;
                if (!sections.TryGetValue(index, out section))
                {
                    section = new Section();
                    sections.Add(index, section);
                }
                return section;
            }
        }

        internal IEnumerable<Section> All()
        {
            return sections.Values;
        }

        internal void Clear()
        {
            sections.Clear();
        }
    }

    public class Section
    {
        private readonly ReportObjects reportObjects = new ReportObjects();
        private readonly SectionFormat sectionFormat = new SectionFormat();

        public ReportObjects ReportObjects
        {
            get { return reportObjects; }
        }

        public SectionFormat SectionFormat
        {
            get { return sectionFormat; }
        }
    }

    public class SectionFormat
    {
        public bool EnableSuppress { get; set; }
    }

    /// <summary>
    /// The objects of a section by name. Every object is a text object, as the program casts them.
    /// </summary>
    public class ReportObjects
    {
        private readonly Dictionary<string, ReportObject> objects = new Dictionary<string, ReportObject>();
        private readonly List<ReportObject> order = new List<ReportObject>();

        public ReportObject this[string name]
        {
            get
            {
                ReportObject reportObject;
                if (!objects.TryGetValue(name, out reportObject))
                {
                    reportObject = new TextObject();
                    objects.Add(name, reportObject);
                    order.Add(reportObject);
                }
                return reportObject;
            }
        }

        internal IEnumerable<ReportObject> All()
        {
            return order;
        }
    }

    public class ReportObject
    {
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
    }

    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

        public ParameterFieldDefinitions ParameterFields
        {
            get { return parameterFields; }
        }
    }

    public class ParameterFieldDefinitions
    {
        private readonly Dictionary<int, ParameterFieldDefinition> fields = new Dictionary<int, ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                ParameterFieldDefinition field;
                if (!fields.TryGetValue(index, out field))
                {
                    field = new ParameterFieldDefinition();
                    fields.Add(index, field);
                }
                return field;
            }
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
    }

    /// <summary>
    /// The report's one table: its rows come from SetDataSource.
    /// </summary>
    public class Database
    {
        private readonly Tables tables = new Tables();

        public Tables Tables
        {
            get { return tables; }
        }
    }

    public class Tables
    {
        private readonly List<Table> tables = new List<Table> { new Table() };

        public int Count
        {
            get { return tables.Count; }
        }

        public Table this[int index]
        {
            get { return tables[index]; }
        }
    }

    public class Table
    {
        /// <summary>
        /// Accepted and ignored: the rows come from SetDataSource, so the stand-in never logs on itself.
        /// </summary>
        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
        }
    }

    /// <summary>
    /// Without a layout a report has no subreports.
    /// </summary>
    public class Subreports
    {
        private readonly List<ReportDocument> subreports = new List<ReportDocument>();

        public int Count
        {
            get { return subreports.Count; }
        }

        public ReportDocument this[int index]
        {
            get { return subreports[index]; }
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }
}
