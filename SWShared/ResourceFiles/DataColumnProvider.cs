/*
 * Builds preconfigured DataGridView columns, one public method per bound data field, each
 * returning a new column ready to add to a grid's Columns collection. Every public method first
 * calls one private Create helper. The helper constructs a fresh column, stores it in the shared
 * boolColumn or textColumn field and applies a style family: header alignment, cell format,
 * default width, freezing and read-only. The public method then finishes that same field with
 * header text from the matching DataColumns property, the bound data property and the column name,
 * sometimes with a different width or editability. Because the helper must fill the field first,
 * the call order inside each method matters, and every call replaces one of the two fields.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace ElviTec.Core.ResourceFiles
{
    /// <summary>
    /// The only state is the last column built of each kind, so one instance can build any number
    /// of columns: each call creates a new object, and the caller keeps its own reference to what
    /// was returned.
    /// </summary>
    public class DataColumnProvider
    {
        #region Private Instance Variables
        
        #region Column Objects

        /// <summary>
        /// Holds the checkbox column most recently created by CreateCheckBoxColumn; the Boolean
        /// public methods finish whatever this points to right after the helper returns.
        /// </summary>
        private DataGridViewCheckBoxColumn boolColumn;
        /// <summary>
        /// Shared by every text-box helper, so it holds whichever date, number, text or memo column
        /// was built last; each public text method depends on it pointing at the column its own
        /// helper call just made.
        /// </summary>
        private DataGridViewTextBoxColumn textColumn;

        #endregion

        #endregion

        #region Column Style Methods

        /// <summary>
        /// Checkbox style with a bottom-centred, wrapping header, an 80-pixel width, no sorting and
        /// read-only cells; frozen is passed straight through. The column is both returned and kept
        /// in boolColumn, and the public methods here ignore the return value and use the field.
        /// </summary>
        private DataGridViewCheckBoxColumn CreateCheckBoxColumn(bool _frozen)
        {
            this.boolColumn = new DataGridViewCheckBoxColumn();
            // A new style object is made per column, so later changes to one column's header style
            // do not reach columns built by other calls.
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            // Bottom alignment plus header wrapping keeps long captions that break onto two lines
            // sitting on the same bottom edge as one-line captions in the header row.
            style.Alignment = DataGridViewContentAlignment.BottomCenter;
            style.WrapMode = DataGridViewTriState.True;

            // NotSortable means clicking the header does not reorder rows and no space is reserved
            // for a sort glyph.
            this.boolColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.boolColumn.HeaderCell.Style = style;
            this.boolColumn.Width = 80;
            // In a DataGridView, freezing a column keeps it in place during horizontal scrolling
            // together with every column displayed before it.
            this.boolColumn.Frozen = _frozen;
            // Read-only by default; the public methods whose boxes must be tickable (Allowed,
            // ReadOnly, Tagged) set this back to false after the helper returns.
            this.boolColumn.ReadOnly = true;
            return this.boolColumn;
        }

        /// <summary>
        /// Currency style: decimalPlaces becomes the precision of the standard "c" format, so 2
        /// gives "c2" and a value of 1234.5 shows as 1,234.50 with the current culture's currency
        /// symbol and separators.
        /// </summary>
        private DataGridViewTextBoxColumn CreateCurrencyColumn(bool _frozen, int decimalPlaces)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            // Declares Decimal as the cell value type; this is the only helper here that sets
            // ValueType.
            this.textColumn.ValueType = typeof (Decimal);
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            // The header is right-aligned to sit over the right-aligned amounts below it.
            style.Alignment = DataGridViewContentAlignment.BottomRight;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.textColumn.DefaultCellStyle.Format = "c" + decimalPlaces.ToString();
            // Right alignment lines up digits and decimal separators down the column.
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.textColumn.Width = 110;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            // Marks the column as resizable explicitly rather than leaving the value NotSet and
            // inheriting it from the grid.
            this.textColumn.Resizable = DataGridViewTriState.True;
            return this.textColumn;
        }

        /// <summary>
        /// Date style: the standard "d" format shows a DateTime as the current culture's short
        /// date, dropping the time of day. It is 90 pixels wide, with a centred header and
        /// left-aligned cells.
        /// </summary>
        private DataGridViewTextBoxColumn CreateDateColumn(bool _frozen)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            style.Alignment = DataGridViewContentAlignment.BottomCenter;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // A format string only affects values that are formattable, such as DateTime; a value
            // bound as a string is shown as stored.
            this.textColumn.DefaultCellStyle.Format = "d";
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.textColumn.Width = 90;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            return this.textColumn;
        }

        /// <summary>
        /// General number style: "n" plus decimalPlaces adds group separators and a fixed count of
        /// decimals, so decimalPlaces 3 gives "n3" and 1234.5 shows as 1,234.500 in a culture using
        /// comma groups.
        /// </summary>
        private DataGridViewTextBoxColumn CreateGeneralNumberColumn(bool _frozen, int decimalPlaces)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            style.Alignment = DataGridViewContentAlignment.BottomRight;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.textColumn.DefaultCellStyle.Format = "n" + decimalPlaces.ToString();
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.textColumn.Width = 110;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            this.textColumn.Resizable = DataGridViewTriState.True;
            return this.textColumn;
        }

        /// <summary>
        /// Integer style: "n0" keeps group separators but no decimals, and the format rounds, so
        /// 1234.6 shows as 1,235. The default width is 80, and several public callers widen it to
        /// 90 or 110 afterwards.
        /// </summary>
        private DataGridViewTextBoxColumn CreateIntegerColumn(bool _frozen)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            style.Alignment = DataGridViewContentAlignment.BottomRight;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.textColumn.DefaultCellStyle.Format = "n0";
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.textColumn.Width = 80;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            this.textColumn.Resizable = DataGridViewTriState.True;
            return this.textColumn;
        }

        /// <summary>
        /// Percent style: "p2" multiplies by 100 and shows two decimals, so a bound 0.1234 shows as
        /// 12.34 % but a bound 12.34 would show as 1,234.00 %. The data must therefore hold
        /// fractions.
        /// </summary>
        private DataGridViewTextBoxColumn CreatePercentColumn(bool _frozen)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            style.Alignment = DataGridViewContentAlignment.BottomRight;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.textColumn.DefaultCellStyle.Format = "p2";
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.textColumn.Width = 80;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            this.textColumn.Resizable = DataGridViewTriState.True;
            return this.textColumn;
        }

        /// <summary>
        /// Phone style: left-aligned text, 110 pixels wide, with no format string, so the value
        /// shows exactly as supplied.
        /// </summary>
        private DataGridViewTextBoxColumn CreatePhoneColumn(bool _frozen)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            style.Alignment = DataGridViewContentAlignment.BottomLeft;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.textColumn.Width = 110;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            return this.textColumn;
        }

        /// <summary>
        /// Plain text style with left-aligned, single-line cells and a 280-pixel default; callers
        /// with short values narrow it afterwards (FirstName to 90, PostalCode to 90).
        /// </summary>
        private DataGridViewTextBoxColumn CreateTextColumn(bool _frozen)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            style.Alignment = DataGridViewContentAlignment.BottomLeft;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.textColumn.Width = 280;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            this.textColumn.Resizable = DataGridViewTriState.True;
            return this.textColumn;
        }

        /// <summary>
        /// Memo style differs from plain text in that the cell style itself wraps, so long text
        /// breaks over several lines inside a cell. Extra lines are only visible if the grid's rows
        /// are tall enough or auto-size. Callers widen the 140-pixel default to between 350 and
        /// 600.
        /// </summary>
        private DataGridViewTextBoxColumn CreateMemoColumn(bool _frozen)
        {
            this.textColumn = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle style = new DataGridViewCellStyle();

            style.Alignment = DataGridViewContentAlignment.BottomLeft;
            style.WrapMode = DataGridViewTriState.True;

            this.textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.textColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.textColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.textColumn.Width = 140;
            this.textColumn.HeaderCell.Style = style;
            this.textColumn.Frozen = _frozen;
            this.textColumn.ReadOnly = true;
            this.textColumn.Resizable = DataGridViewTriState.True;
            return this.textColumn;
        }

        #endregion

        #region Data Column Methods

        /// <summary>
        /// Read-only checkbox bound to Active; Name equals the data property, so code can look the
        /// column up with Columns["Active"].
        /// </summary>
        public DataGridViewCheckBoxColumn Active(bool frozen)
        {
            // The helper's return value is dropped on purpose: the lines below act on boolColumn,
            // which the helper has just replaced. Placed before this call, they would change the
            // previously built column, or hit a null field on the first call.
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.Active;
            this.boolColumn.DataPropertyName = "Active";
            this.boolColumn.Name = "Active";
            return boolColumn;
        }

        /// <summary>
        /// Integer style widened from the helper's 80 to 110 pixels. The width must be set after
        /// the helper call, because the helper resets it.
        /// </summary>
        public DataGridViewTextBoxColumn ActiveInspectionID(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.ActiveInspectionID;
            this.textColumn.DataPropertyName = "ActiveInspectionID";
            this.textColumn.Name = "ActiveInspectionID";
            this.textColumn.Width = 110;
            return textColumn;
        }

        /// <summary>
        /// Memo column widened from 140 to 600; it shares the Recommendation header text with
        /// PostedInspectionRecommendation and differs only in the bound property.
        /// </summary>
        public DataGridViewTextBoxColumn ActiveInspectionRecommendation(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Recommendation;
            this.textColumn.DataPropertyName = "ActiveInspectionRecommendation";
            this.textColumn.Name = "ActiveInspectionRecommendation";
            this.textColumn.Width = 600;
            return textColumn;
        }

        /// <summary>
        /// Editable checkbox: ReadOnly false and a width of 100 override the helper's read-only,
        /// 80-pixel defaults. A grid whose own ReadOnly is true still blocks edits.
        /// </summary>
        public DataGridViewCheckBoxColumn Allowed(bool frozen)
        {
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.Allowed;
            this.boolColumn.DataPropertyName = "Allowed";
            this.boolColumn.Name = "Allowed";
            this.boolColumn.ReadOnly = false;
            this.boolColumn.Width = 100;
            return boolColumn;
        }

        /// <summary>
        /// Same header text as Active but bound and named ActiveEmployee, so both can sit in one
        /// grid under different names.
        /// </summary>
        public DataGridViewCheckBoxColumn ActiveEmployee(bool frozen)
        {
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.Active;
            this.boolColumn.DataPropertyName = "ActiveEmployee";
            this.boolColumn.Name = "ActiveEmployee";
            return boolColumn;
        }

        /// <summary>
        /// Short-date column bound to BeginDate with the helper's 90-pixel width.
        /// </summary>
        public DataGridViewTextBoxColumn BeginDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.BeginDate;
            this.textColumn.DataPropertyName = "BeginDate";
            this.textColumn.Name = "BeginDate";
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to BeginningDate.
        /// </summary>
        public DataGridViewTextBoxColumn BeginningDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.BeginningDate;
            this.textColumn.DataPropertyName = "BeginningDate";
            this.textColumn.Name = "BeginningDate";
            return textColumn;
        }

        /// <summary>
        /// Plain text column at the full 280-pixel default.
        /// </summary>
        public DataGridViewTextBoxColumn TrainingClassCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.TrainingClassCode;
            this.textColumn.DataPropertyName = "TrainingClassCode";
            this.textColumn.Name = "TrainingClassCode";
            return textColumn;
        }

        /// <summary>
        /// Uses the plain text style rather than CreatePhoneColumn, then narrows it from 280 to 140
        /// pixels.
        /// </summary>
        public DataGridViewTextBoxColumn CellPhone(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.CellPhone;
            this.textColumn.DataPropertyName = "CellPhone";
            this.textColumn.Name = "CellPhone";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 140 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn ClassStatus(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.ClassStatus;
            this.textColumn.DataPropertyName = "ClassStatus";
            this.textColumn.Name = "ClassStatus";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// A 300-pixel text column whose cells do not wrap, unlike the memo-style statement
        /// columns.
        /// </summary>
        public DataGridViewTextBoxColumn Comments(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Comments;
            this.textColumn.DataPropertyName = "Comments";
            this.textColumn.Name = "Comments";
            this.textColumn.Width = 300;
            return textColumn;
        }

        /// <summary>
        /// Plain text column at the 280-pixel default.
        /// </summary>
        public DataGridViewTextBoxColumn CompanyName(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.CompanyName;
            this.textColumn.DataPropertyName = "CompanyName";
            this.textColumn.Name = "CompanyName";
            return textColumn;
        }

        /// <summary>
        /// Shares the DateCompleted header with the DateCompleted method below; the two differ only
        /// in bound property and name.
        /// </summary>
        public DataGridViewTextBoxColumn CompletedDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.DateCompleted;
            this.textColumn.DataPropertyName = "CompletedDate";
            this.textColumn.Name = "CompletedDate";
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to Contact.
        /// </summary>
        public DataGridViewTextBoxColumn Contact(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Contact;
            this.textColumn.DataPropertyName = "Contact";
            this.textColumn.Name = "Contact";
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to DateCompleted.
        /// </summary>
        public DataGridViewTextBoxColumn DateCompleted(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.DateCompleted;
            this.textColumn.DataPropertyName = "DateCompleted";
            this.textColumn.Name = "DateCompleted";
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to DateCreated.
        /// </summary>
        public DataGridViewTextBoxColumn DateCreated(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.DateCreated;
            this.textColumn.DataPropertyName = "DateCreated";
            this.textColumn.Name = "DateCreated";
            return textColumn;
        }

        /// <summary>
        /// Bound to DateScheduled, whereas ScheduledDate binds a property named ScheduledDate; each
        /// must match its data source's field name exactly.
        /// </summary>
        public DataGridViewTextBoxColumn DateScheduled(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.DateScheduled;
            this.textColumn.DataPropertyName = "DateScheduled";
            this.textColumn.Name = "DateScheduled";
            return textColumn;
        }

        /// <summary>
        /// The parameter defaults to false, so callers can omit it to get an unfrozen column.
        /// </summary>
        public DataGridViewTextBoxColumn DepartmentCode(bool frozen = false)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.DepartmentCode;
            this.textColumn.DataPropertyName = "DepartmentCode";
            this.textColumn.Name = "DepartmentCode";
            return textColumn;
        }

        /// <summary>
        /// Single-line text widened to 500 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn Description(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Description;
            this.textColumn.DataPropertyName = "Description";
            this.textColumn.Name = "Description";
            this.textColumn.Width = 500;
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to EndingDate.
        /// </summary>
        public DataGridViewTextBoxColumn EndingDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.EndingDate;
            this.textColumn.DataPropertyName = "EndingDate";
            this.textColumn.Name = "EndingDate";
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to Email.
        /// </summary>
        public DataGridViewTextBoxColumn Email(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Email;
            this.textColumn.DataPropertyName = "Email";
            this.textColumn.Name = "Email";
            return textColumn;
        }

        /// <summary>
        /// Read-only checkbox bound to EmergencyRoom.
        /// </summary>
        public DataGridViewCheckBoxColumn EmergencyRoom(bool frozen)
        {
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.EmergencyRoom;
            this.boolColumn.DataPropertyName = "EmergencyRoom";
            this.boolColumn.Name = "EmergencyRoom";
            return boolColumn;
        }

        /// <summary>
        /// Plain text column bound to EmployeeCode.
        /// </summary>
        public DataGridViewTextBoxColumn EmployeeCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.EmployeeCode;
            this.textColumn.DataPropertyName = "EmployeeCode";
            this.textColumn.Name = "EmployeeCode";
            return textColumn;
        }

        /// <summary>
        /// Wrapping memo column widened to 600 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn EmployeeStatement(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.EmployeeStatement;
            this.textColumn.DataPropertyName = "EmployeeStatement";
            this.textColumn.Name = "EmployeeStatement";
            this.textColumn.Width = 600;
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to EnteredDate.
        /// </summary>
        public DataGridViewTextBoxColumn EnteredDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.EnteredDate;
            this.textColumn.DataPropertyName = "EnteredDate";
            this.textColumn.Name = "EnteredDate";
            return this.textColumn;
        }

        /// <summary>
        /// Bound and named ExpirationDate, so a grid lookup must use "ExpirationDate" rather than
        /// this method's name.
        /// </summary>
        public DataGridViewTextBoxColumn ExpitationDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.ExpirationDate;
            this.textColumn.DataPropertyName = "ExpirationDate";
            this.textColumn.Name = "ExpirationDate";
            return textColumn;
        }

        /// <summary>
        /// Shares the FaxNumber header with FaxNumber but binds a property named Fax; it is 140
        /// pixels wide.
        /// </summary>
        public DataGridViewTextBoxColumn Fax(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.FaxNumber;
            this.textColumn.DataPropertyName = "Fax";
            this.textColumn.Name = "Fax";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 140 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn FaxNumber(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.FaxNumber;
            this.textColumn.DataPropertyName = "FaxNumber";
            this.textColumn.Name = "FaxNumber";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// Optional unfrozen default; narrowed to 90 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn FirstName(bool frozen = false)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.FirstName;
            this.textColumn.DataPropertyName = "FirstName";
            this.textColumn.Name = "FirstName";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to FileDate.
        /// </summary>
        public DataGridViewTextBoxColumn FileDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.FileDate;
            this.textColumn.DataPropertyName = "FileDate";
            this.textColumn.Name = "FileDate";
            return textColumn;
        }

        /// <summary>
        /// Shows the FormName header but binds to and is named PermissionName, so grid lookups use
        /// "PermissionName"; it is 250 pixels wide.
        /// </summary>
        public DataGridViewTextBoxColumn FormName(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.FormName;
            this.textColumn.DataPropertyName = "PermissionName";
            this.textColumn.Name = "PermissionName";
            this.textColumn.Width = 250;
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to GroupCode.
        /// </summary>
        public DataGridViewTextBoxColumn GroupCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.GroupCode;
            this.textColumn.DataPropertyName = "GroupCode";
            this.textColumn.Name = "GroupCode";
            return textColumn;
        }

        /// <summary>
        /// Reuses the generic Description header text while binding GroupDescription at the
        /// 280-pixel default.
        /// </summary>
        public DataGridViewTextBoxColumn GroupDescription(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Description;
            this.textColumn.DataPropertyName = "GroupDescription";
            this.textColumn.Name = "GroupDescription";
            return textColumn;
        }

        /// <summary>
        /// Read-only checkbox bound to HospitalStay.
        /// </summary>
        public DataGridViewCheckBoxColumn HospitalStay(bool frozen)
        {
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.HospitalStay;
            this.boolColumn.DataPropertyName = "HospitalStay";
            this.boolColumn.Name = "HospitalStay";
            return boolColumn;
        }

        /// <summary>
        /// Date style with the "d" format, so only the date part of IncidentDateTime is shown;
        /// compare StopDateTime, which clears the format.
        /// </summary>
        public DataGridViewTextBoxColumn IncidentDateTime(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Date;
            this.textColumn.DataPropertyName = "IncidentDateTime";
            this.textColumn.Name = "IncidentDateTime";
            return textColumn;
        }

        /// <summary>
        /// Integer style widened to 90 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn IncidentMasterID(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.IncidentMasterID;
            this.textColumn.DataPropertyName = "IncidentMasterID";
            this.textColumn.Name = "IncidentMasterID";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Wrapping memo column widened to 600 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn IncidentRecommendation(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.IncidentRecommendation;
            this.textColumn.DataPropertyName = "IncidentRecommendation";
            this.textColumn.Name = "IncidentRecommendation";
            this.textColumn.Width = 600;
            return textColumn;
        }

        /// <summary>
        /// Header text is the generic Status.
        /// </summary>
        public DataGridViewTextBoxColumn IncidentStatus(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Status;
            this.textColumn.DataPropertyName = "IncidentStatus";
            this.textColumn.Name = "IncidentStatus";
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to InjuryClassCode.
        /// </summary>
        public DataGridViewTextBoxColumn InjuryClassCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.InjuryClassCode;
            this.textColumn.DataPropertyName = "InjuryClassCode";
            this.textColumn.Name = "InjuryClassCode";
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to IllnessTypeCode.
        /// </summary>
        public DataGridViewTextBoxColumn IllnessTypeCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.IllnessTypeCode;
            this.textColumn.DataPropertyName = "IllnessTypeCode";
            this.textColumn.Name = "IllnessTypeCode";
            return textColumn;
        }

        /// <summary>
        /// Integer style; setting 80 repeats the helper's width.
        /// </summary>
        public DataGridViewTextBoxColumn InjuredEmployeeID(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.InjuredEmployeeID;
            this.textColumn.DataPropertyName = "InjuredEmployeeID";
            this.textColumn.Name = "InjuredEmployeeID";
            this.textColumn.Width = 80;
            return textColumn;
        }

        /// <summary>
        /// Binds and names the Notes property, like the Notes method, but as a single-line,
        /// 300-pixel column with the Instructions header instead of a 600-pixel memo.
        /// </summary>
        public DataGridViewTextBoxColumn Instructions(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Instructions;
            this.textColumn.DataPropertyName = "Notes";
            this.textColumn.Name = "Notes";
            this.textColumn.Width = 300;
            return textColumn;
        }

        /// <summary>
        /// Integer style widened to 110 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn InspectionScheduleID(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.InspectionScheduleID;
            this.textColumn.DataPropertyName = "InspectionScheduleID";
            this.textColumn.Name = "InspectionScheduleID";
            this.textColumn.Width = 110;
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to InspectionStatus.
        /// </summary>
        public DataGridViewTextBoxColumn InspectionStatus(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.InspectionStatus;
            this.textColumn.DataPropertyName = "InspectionStatus";
            this.textColumn.Name = "InspectionStatus";
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to InsuranceCode.
        /// </summary>
        public DataGridViewTextBoxColumn InsuranceCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.InsuranceCode;
            this.textColumn.DataPropertyName = "InsuranceCode";
            this.textColumn.Name = "InsuranceCode";
            return textColumn;
        }

        /// <summary>
        /// Integer style widened to 90 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn ItemNumber(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.ItemNumber;
            this.textColumn.DataPropertyName = "ItemNumber";
            this.textColumn.Name = "ItemNumber";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to ItemDescription.
        /// </summary>
        public DataGridViewTextBoxColumn ItemDescription(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.ItemDescription;
            this.textColumn.DataPropertyName = "ItemDescription";
            this.textColumn.Name = "ItemDescription";
            return textColumn;
        }

        /// <summary>
        /// Wrapping memo column widened to 600 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn InvestigatorStatement(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.InvestigatorStatement;
            this.textColumn.DataPropertyName = "InvestigatorStatement";
            this.textColumn.Name = "InvestigatorStatement";
            this.textColumn.Width = 600;
            return textColumn;
        }

        /// <summary>
        /// Optional unfrozen default; the header comes from DataColumns.JobTitle while the binding
        /// is JobTitleCode.
        /// </summary>
        public DataGridViewTextBoxColumn JobTitleCode(bool frozen = false)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.JobTitle;
            this.textColumn.DataPropertyName = "JobTitleCode";
            this.textColumn.Name = "JobTitleCode";
            return textColumn;
        }

        /// <summary>
        /// Optional unfrozen default; narrowed to 110 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn LastName(bool frozen = false)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.LastName;
            this.textColumn.DataPropertyName = "LastName";
            this.textColumn.Name = "LastName";
            this.textColumn.Width = 110;
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to LastDate.
        /// </summary>
        public DataGridViewTextBoxColumn LastDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.LastDate;
            this.textColumn.DataPropertyName = "LastDate";
            this.textColumn.Name = "LastDate";
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 90 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn LeaderFirstName(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.LeaderFirstName;
            this.textColumn.DataPropertyName = "LeaderFirstName";
            this.textColumn.Name = "LeaderFirstName";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 110 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn LeaderLastName(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.LeaderLastName;
            this.textColumn.DataPropertyName = "LeaderLastName";
            this.textColumn.Name = "LeaderLastName";
            this.textColumn.Width = 110;
            return textColumn;
        }

        /// <summary>
        /// Optional unfrozen default; plain text at 280 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn LocationCode(bool frozen = false)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.LocationCode;
            this.textColumn.DataPropertyName = "LocationCode";
            this.textColumn.Name = "LocationCode";
            return textColumn;
        }

        /// <summary>
        /// Wrapping memo column widened to 600 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn LocationDescription(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.LocationDescription;
            this.textColumn.DataPropertyName = "LocationDescription";
            this.textColumn.Name = "LocationDescription";
            this.textColumn.Width = 600;
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 140 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn NightPhone(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.NightPhone;
            this.textColumn.DataPropertyName = "NightPhone";
            this.textColumn.Name = "NightPhone";
            this.textColumn.Width = 140;
            return textColumn;
        }
        /// <summary>
        /// Short-date column bound to NextDate.
        /// </summary>
        public DataGridViewTextBoxColumn NextDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.NextDate;
            this.textColumn.DataPropertyName = "NextDate";
            this.textColumn.Name = "NextDate";
            return textColumn;
        }

        /// <summary>
        /// Wrapping memo column widened to 600 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn Notes(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Notes;
            this.textColumn.DataPropertyName = "Notes";
            this.textColumn.Name = "Notes";
            this.textColumn.Width = 600;
            return textColumn;
        }

        /// <summary>
        /// Integer style widened to 90 pixels; whole day counts show with group separators.
        /// </summary>
        public DataGridViewTextBoxColumn NumberOfDaysFromWork(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.NumberOfDaysFromWork;
            this.textColumn.DataPropertyName = "NumberOfDaysFromWork";
            this.textColumn.Name = "NumberOfDaysFromWork";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Integer style widened to 90 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn NumberOfDaysRestricted(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.NumberOfDaysRestricted;
            this.textColumn.DataPropertyName = "NumberOfDaysRestricted";
            this.textColumn.Name = "NumberOfDaysRestricted";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to OSHA300Class.
        /// </summary>
        public DataGridViewTextBoxColumn OSHA300Class(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.OSHA300Class;
            this.textColumn.DataPropertyName = "OSHA300Class";
            this.textColumn.Name = "OSHA300Class";
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to OSHA300Type.
        /// </summary>
        public DataGridViewTextBoxColumn OSHA300Type(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.OSHA300Type;
            this.textColumn.DataPropertyName = "OSHA300Type";
            this.textColumn.Name = "OSHA300Type";
            return textColumn;
        }

        /// <summary>
        /// Read-only checkbox bound to Passed.
        /// </summary>
        public DataGridViewCheckBoxColumn Passed(bool frozen)
        {
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.Passed;
            this.boolColumn.DataPropertyName = "Passed";
            this.boolColumn.Name = "Passed";
            return boolColumn;
        }

        /// <summary>
        /// Short date taken from PDFDateTime, under the generic Date header.
        /// </summary>
        public DataGridViewTextBoxColumn PDFDateTime(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Date;
            this.textColumn.DataPropertyName = "PDFDateTime";
            this.textColumn.Name = "PDFDateTime";
            return textColumn;
        }

        /// <summary>
        /// Memo style at 500 pixels, so long file names wrap inside the cell.
        /// </summary>
        public DataGridViewTextBoxColumn PDFFileName(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.FileName;
            this.textColumn.DataPropertyName = "PDFFileName";
            this.textColumn.Name = "PDFFileName";
            this.textColumn.Width = 500;
            return textColumn;
        }

        /// <summary>
        /// Memo style at 350 pixels under the generic Description header.
        /// </summary>
        public DataGridViewTextBoxColumn PDFDescription(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Description;
            this.textColumn.DataPropertyName = "PDFDescription";
            this.textColumn.Name = "PDFDescription";
            this.textColumn.Width = 350;
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to PDFType.
        /// </summary>
        public DataGridViewTextBoxColumn PDFType(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.PDFType;
            this.textColumn.DataPropertyName = "PDFType";
            this.textColumn.Name = "PDFType";
            return textColumn;
        }

        /// <summary>
        /// Short date taken from PictureDateTime, under the generic Date header.
        /// </summary>
        public DataGridViewTextBoxColumn PictureDateTime(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Date;
            this.textColumn.DataPropertyName = "PictureDateTime";
            this.textColumn.Name = "PictureDateTime";
            return textColumn;
        }

        /// <summary>
        /// Memo style at 500 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn PictureFileName(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.FileName;
            this.textColumn.DataPropertyName = "PictureFileName";
            this.textColumn.Name = "PictureFileName";
            this.textColumn.Width = 500;
            return textColumn;
        }

        /// <summary>
        /// Memo style at 350 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn PictureDescription(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Description;
            this.textColumn.DataPropertyName = "PictureDescription";
            this.textColumn.Name = "PictureDescription";
            this.textColumn.Width = 350;
            return textColumn;
        }

        /// <summary>
        /// Shares the PhoneNumber header with PhoneNumber but binds Phone; it is 140 pixels wide.
        /// </summary>
        public DataGridViewTextBoxColumn Phone(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.PhoneNumber;
            this.textColumn.DataPropertyName = "Phone";
            this.textColumn.Name = "Phone";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 140 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn PhoneNumber(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.PhoneNumber;
            this.textColumn.DataPropertyName = "PhoneNumber";
            this.textColumn.Name = "PhoneNumber";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 90 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn PostalCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.PostalCode;
            this.textColumn.DataPropertyName = "PostalCode";
            this.textColumn.Name = "PostalCode";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Wrapping memo column widened to 600 pixels, under the same Recommendation header as
        /// ActiveInspectionRecommendation.
        /// </summary>
        public DataGridViewTextBoxColumn PostedInspectionRecommendation(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.Recommendation;
            this.textColumn.DataPropertyName = "PostedInspectionRecommendation";
            this.textColumn.Name = "PostedInspectionRecommendation";
            this.textColumn.Width = 600;
            return textColumn;
        }

        /// <summary>
        /// Integer style widened to 110 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn PostedInspectionID(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.PostedInspectionID;
            this.textColumn.DataPropertyName = "PostedInspectionID";
            this.textColumn.Name = "PostedInspectionID";
            this.textColumn.Width = 110;
            return textColumn;
        }

        /// <summary>
        /// Builds a checkbox for a data field named ReadOnly. The column's own ReadOnly property is
        /// set to false so that field can be ticked, and the width is 100.
        /// </summary>
        public DataGridViewCheckBoxColumn ReadOnly(bool frozen)
        {
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.ReadOnly;
            this.boolColumn.DataPropertyName = "ReadOnly";
            this.boolColumn.Name = "ReadOnly";
            this.boolColumn.ReadOnly = false;
            this.boolColumn.Width = 100;
            return boolColumn;
        }

        /// <summary>
        /// Short-date column bound to ScheduledDate.
        /// </summary>
        public DataGridViewTextBoxColumn ScheduledDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.ScheduledDate;
            this.textColumn.DataPropertyName = "ScheduledDate";
            this.textColumn.Name = "ScheduledDate";
            return textColumn;
        }

        /// <summary>
        /// Keeps the "d" format, so only the date part of StartDateTime is visible.
        /// </summary>
        public DataGridViewTextBoxColumn StartDateTime(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.StartDateTime;
            this.textColumn.DataPropertyName = "StartDateTime";
            this.textColumn.Name = "StartDateTime";
            return textColumn;
        }

        /// <summary>
        /// Short-date column bound to StopDate.
        /// </summary>
        public DataGridViewTextBoxColumn StopDate(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.StopDate;
            this.textColumn.DataPropertyName = "StopDate";
            this.textColumn.Name = "StopDate";
            return textColumn;
        }

        /// <summary>
        /// Starts from the date style, then clears its format and widens it to 140 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn StopDateTime(bool frozen)
        {
            CreateDateColumn(frozen);
            this.textColumn.HeaderText = DataColumns.StopDate;
            this.textColumn.DataPropertyName = "StopDateTime";
            this.textColumn.Name = "StopDateTime";
            // An empty format replaces "d", so the value shows with the grid's default conversion
            // instead of as a short date only.
            this.textColumn.DefaultCellStyle.Format = "";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// Checkbox made editable but kept at the helper's 80-pixel width.
        /// </summary>
        public DataGridViewCheckBoxColumn Tagged(bool frozen)
        {
            CreateCheckBoxColumn(frozen);
            this.boolColumn.HeaderText = DataColumns.Tagged;
            this.boolColumn.DataPropertyName = "Tagged";
            this.boolColumn.Name = "Tagged";
            this.boolColumn.ReadOnly = false;
            return boolColumn;
        }

        /// <summary>
        /// Integer style widened to 90 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn TrainingScheduleID(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.TrainingScheduleID;
            this.textColumn.DataPropertyName = "TrainingScheduleID";
            this.textColumn.Name = "TrainingScheduleID";
            this.textColumn.Width = 90;
            return textColumn;
        }

        /// <summary>
        /// Integer style; setting 80 repeats the helper's width.
        /// </summary>
        public DataGridViewTextBoxColumn TrainingEmployeeID(bool frozen)
        {
            CreateIntegerColumn(frozen);
            this.textColumn.HeaderText = DataColumns.TrainingEmployeeID;
            this.textColumn.DataPropertyName = "TrainingEmployeeID";
            this.textColumn.Name = "TrainingEmployeeID";
            this.textColumn.Width = 80;
            return textColumn;
        }

        /// <summary>
        /// Built from the plain text style, so no date format is applied and the value shows
        /// through the grid's default conversion; it is 120 pixels wide.
        /// </summary>
        public DataGridViewTextBoxColumn UpateDate(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.UpdateDate;
            this.textColumn.DataPropertyName = "UpdateDate";
            this.textColumn.Name = "UpdateDate";
            this.textColumn.Width = 120;
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to UserCode.
        /// </summary>
        public DataGridViewTextBoxColumn UserCode(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.UserCode;
            this.textColumn.DataPropertyName = "UserCode";
            this.textColumn.Name = "UserCode";
            return textColumn;
        }

        /// <summary>
        /// Plain text column bound to UserName.
        /// </summary>
        public DataGridViewTextBoxColumn UserName(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.UserName;
            this.textColumn.DataPropertyName = "UserName";
            this.textColumn.Name = "UserName";
            return textColumn;
        }

        /// <summary>
        /// Plain text narrowed to 140 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn WorkPhone(bool frozen)
        {
            CreateTextColumn(frozen);
            this.textColumn.HeaderText = DataColumns.WorkPhone;
            this.textColumn.DataPropertyName = "WorkPhone";
            this.textColumn.Name = "WorkPhone";
            this.textColumn.Width = 140;
            return textColumn;
        }

        /// <summary>
        /// Wrapping memo column widened to 600 pixels.
        /// </summary>
        public DataGridViewTextBoxColumn WitnessStatement(bool frozen)
        {
            CreateMemoColumn(frozen);
            this.textColumn.HeaderText = DataColumns.WitnessStatement;
            this.textColumn.DataPropertyName = "WitnessStatement";
            this.textColumn.Name = "WitnessStatement";
            this.textColumn.Width = 600;
            return textColumn;
        }

        #endregion
    }
}
