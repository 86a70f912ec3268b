/*
 * Turns a fixed-size text box into a date entry field: a key filter limits which keys reach it,
 * and validation turns the text into a stored date or an empty value. On Enter the current value
 * is saved as originalValue. On Validating, ValidDate tries a normal culture parse first. If that
 * fails it hands the text to ParseDate, which puts separators back into bare digit runs according
 * to dateFormat. The DateValue setter runs the same ValidDate path, so programmatic and typed
 * input follow one set of rules. InitializeDateControl must run in the constructor before any
 * validation, since it fills dateFormat and the range message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;

namespace ElviTec.Core.Controls
{
    /// <summary>
    /// dateValue holds either null or a boxed DateTime; Text is rewritten to the short date form
    /// whenever a value is accepted.
    /// </summary>
    public class DateStandard : TextBox
    {
        /// <summary>
        /// Shows the invalid-key and date-range messages beside the control; accepted keys and
        /// accepted dates clear it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Owns errorProvider1, so disposing the container also releases the error provider.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StandardContextMenu standardContextMenu1;

        /// <summary>
        /// Disposes the container, and with it the error provider, only on an explicit dispose; the
        /// base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container, error provider and context menu, and pins the box at 80x21;
        /// DateStandard_Resize enforces the same size again later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.standardContextMenu1 = new ElviTec.Core.Controls.StandardContextMenu();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // standardContextMenu1
            // 
            this.standardContextMenu1.Name = "standardContextMenu1";
            this.standardContextMenu1.ParentControl = null;
            this.standardContextMenu1.Size = new System.Drawing.Size(165, 120);
            // 
            // DateStandard
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MaximumSize = new System.Drawing.Size(80, 21);
            this.MinimumSize = new System.Drawing.Size(80, 21);
            this.Size = new System.Drawing.Size(80, 21);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Sentinel for "no date", parsed with the current culture when the object is built; any
        /// parse that yields this value is stored as null with empty text.
        /// </summary>
        private DateTime nullDateValue = Convert.ToDateTime("01/01/0001 12:00:00 AM");
        /// <summary>
        /// Only a starting value; InitializeDateControl replaces it from the culture's short date
        /// pattern during construction.
        /// </summary>
        private DateFormats dateFormat = DateFormats.MonthFirst;
        private string errorDateRange = "";
        /// <summary>
        /// Snapshot taken on Enter; ParseDate falls back to it when a digit entry cannot be used.
        /// </summary>
        private DateTime originalValue;

        /// <summary>
        /// InitializeComponent has to run first because the handlers, the menu hookup and
        /// InitializeDateControl all use the components it creates.
        /// </summary>
        public DateStandard()
        {
            InitializeComponent();
            this.Width = 80;
            this.KeyDown += new KeyEventHandler(DateStandard_KeyDown);
            this.Resize += new EventHandler(DateStandard_Resize);
            this.Enter += new EventHandler(DateStandard_Enter);
            this.Validating += new CancelEventHandler(DateStandard_Validating);
            this.EnabledChanged += new EventHandler(DateStandard_EnabledChanged);
            // The designer leaves ParentControl null, so the menu gets its back-reference only
            // here.
            this.ContextMenuStrip = standardContextMenu1;
            standardContextMenu1.ParentControl = this;
            InitializeDateControl();
        }

        /// <summary>
        /// Resets the background to white on every Enabled change, whether the control is being
        /// enabled or disabled.
        /// </summary>
        void DateStandard_EnabledChanged(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Round-trips the boxed value through ToString and TryParse to get a DateTime; a null
        /// value or a failed parse saves the sentinel instead.
        /// </summary>
        void DateStandard_Enter(object sender, EventArgs e)
        {
            DateTime result;

            if (dateValue != null)
            {
                string textValue = dateValue.ToString();

                if (DateTime.TryParse(textValue, out result))
                {
                    originalValue = result;
                }
                else
                {
                    originalValue = nullDateValue;
                }
            }
            else
            {
                originalValue = nullDateValue;
            }
        }

        private void DateStandard_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the plain Ctrl modifier skips the filter; Ctrl+Shift combinations still go
            // through the switch below.
            if (e.Modifiers == Keys.Control)
                return;

            switch (e.KeyCode)
            {
                // Editing, navigation and separator keys pass with any modifier and clear a
                // previous error.
                case Keys.Back:
                case Keys.Return:
                case Keys.ShiftKey:
                case Keys.Space:
                case Keys.Left:
                case Keys.Delete:
                case Keys.Right:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Subtract:
                case Keys.Decimal:
                case Keys.Divide:
                case Keys.OemMinus:
                case Keys.OemBackslash:
                    errorProvider1.Clear();
                    break;

                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    // Top-row digits are accepted only without Shift; SuppressKeyPress also stops
                    // the KeyPress, so a rejected character is never inserted.
                    if (e.Modifiers != Keys.Shift)
                    {
                        errorProvider1.Clear();
                    }
                    else
                    {
                        errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        Console.Beep();
                    }
                    break;

                case Keys.OemSemicolon:
                    // This key is the reverse of the others: it is accepted only together with
                    // Shift.
                    if (e.Modifiers == Keys.Shift)
                    {
                        errorProvider1.Clear();
                    }
                    else
                    {
                        errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        Console.Beep();
                    }
                    break;

                case Keys.OemPeriod:
                    if (e.Modifiers != Keys.Shift)
                    {
                        errorProvider1.Clear();
                    }
                    else
                    {
                        errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        Console.Beep();
                    }
                    break;

                default:
                    // Every key not listed is rejected, except key value 191 pressed without
                    // Shift.
                    if (e.KeyValue == 191 && e.Modifiers != Keys.Shift)
                    {
                        errorProvider1.Clear();
                    }
                    else
                    {
                        errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        Console.Beep();
                    }
                    break;
            }
        }

        /// <summary>
        /// Whatever size is requested, the box snaps back to 80x21.
        /// </summary>
        void DateStandard_Resize(object sender, EventArgs e)
        {
            this.MinimumSize = new System.Drawing.Size(80, 21);
            this.MaximumSize = new System.Drawing.Size(80, 21);
            this.Size = new System.Drawing.Size(80, 21);
        }

        /// <summary>
        /// ValidDate may rewrite Text and dateValue. A false result keeps focus in the box and
        /// leaves the error shown.
        /// </summary>
        void DateStandard_Validating(object sender, CancelEventArgs e)
        {
            if (ValidDate(Text))
            {
                errorProvider1.Clear();
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds the range message from the two bounds in short date form. It then finds the field
        /// order by checking which letter opens the upper-cased short date pattern. For example,
        /// "M/d/yyyy" becomes "M/D/YYYY", so m == 0 gives MonthFirst; "dd.MM.yyyy" gives DayFirst;
        /// and "yyyy-MM-dd" gives YearFirst. Any other leading character gives Other, which
        /// ParseDate passes on without regrouping.
        /// </summary>
        private void InitializeDateControl()
        {
            errorDateRange = String.Format(ErrorMessages.ValidDateRange, Convert.ToDateTime("1753-1-1").ToShortDateString(), Convert.ToDateTime("9999-1-1").ToShortDateString());

            CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.ToString());
            string formatString = cultureInfo.DateTimeFormat.ShortDatePattern;
            formatString = formatString.ToUpper();
            int m = formatString.IndexOf('M');
            int d = formatString.IndexOf('D');
            int y = formatString.IndexOf('Y');

            if (m == 0)
            {
                dateFormat = DateFormats.MonthFirst;
            }
            else if (d == 0)
            {
                dateFormat = DateFormats.DayFirst;
            }
            else if (y == 0)
            {
                dateFormat = DateFormats.YearFirst;
            }
            else
            {
                dateFormat = DateFormats.Other;
            }
        }

        /// <summary>
        /// A null or empty value clears the date and returns true. A value that parses in the
        /// current culture is checked against the inclusive range 1753-1-1 to 9999-1-1 at midnight.
        /// In range, it is stored and the text is normalised. Out of range, it shows the error and
        /// returns false, leaving Text as typed. Text that does not parse goes to ParseDate.
        /// </summary>
        private bool ValidDate(object value)
        {
            DateTime result;

            if (value == null)
            {
                dateValue = null;
                Text = "";
                return true;
            }
            if (value.ToString() == "")
            {
                dateValue = null;
                Text = "";
                return true;
            }
            if (DateTime.TryParse(value.ToString(), out result))
            {
                // A parse equal to the sentinel counts as "no date", not as a real date.
                if (result == nullDateValue)
                {
                    dateValue = null;
                    Text = "";
                    return true;
                }
                else
                {
                    if (result >= Convert.ToDateTime("1753-1-1") && result <= Convert.ToDateTime("9999-1-1"))
                    {
                        dateValue = result;
                        Text = result.ToShortDateString();
                        return true;
                    }
                    else
                    {
                        errorProvider1.SetError(this, errorDateRange);
                        return false;
                    }
                }
            }
            else
            {
                return ParseDate(value);
            }
        }

        /// <summary>
        /// Removes '.', '/', '-' and spaces, then regroups the digits by their count. For example,
        /// MonthFirst "1215" becomes "1-2-15", and "121524" becomes "12-15-24". YearFirst "2413"
        /// becomes "24-1-3", and 8 digits split as 4-2-2. MonthFirst and DayFirst split the same
        /// way; the culture's parse decides which group is the month. Any other length is parsed
        /// unchanged.
        /// </summary>
        private bool ParseDate(Object value)
        {
            DateTime result = nullDateValue;
            string val = "";
            val = value.ToString();

            val = val.Replace(".", "");
            val = val.Replace("/", "");
            val = val.Replace("-", "");
            val = val.Replace(" ", "");
            // An entry made only of separators is left empty after stripping and is treated as
            // clearing the date.
            if (val.Length > 0)
            {
                switch (dateFormat)
                {
                    case DateFormats.MonthFirst:
                        switch (val.Length)
                        {
                            case 4:
                                val = val.Substring(0, 1) + "-" + val.Substring(1, 1) + "-" + val.Substring(2, 2);
                                break;
                            case 6:
                                val = val.Substring(0, 2) + "-" + val.Substring(2, 2) + "-" + val.Substring(4, 2);
                                break;
                            case 8:
                                val = val.Substring(0, 2) + "-" + val.Substring(2, 2) + "-" + val.Substring(4, 4);
                                break;
                        }
                        break;
                    case DateFormats.DayFirst:
                        switch (val.Length)
                        {
                            case 4:
                                val = val.Substring(0, 1) + "-" + val.Substring(1, 1) + "-" + val.Substring(2, 2);
                                break;
                            case 6:
                                val = val.Substring(0, 2) + "-" + val.Substring(2, 2) + "-" + val.Substring(4, 2);
                                break;
                            case 8:
                                val = val.Substring(0, 2) + "-" + val.Substring(2, 2) + "-" + val.Substring(4, 4);
                                break;
                        }
                        break;
                    case DateFormats.YearFirst:
                        switch (val.Length)
                        {
                            case 4:
                                val = val.Substring(0, 2) + "-" + val.Substring(2, 1) + "-" + val.Substring(3, 1);
                                break;
                            case 6:
                                val = val.Substring(0, 2) + "-" + val.Substring(2, 2) + "-" + val.Substring(4, 2);
                                break;
                            case 8:
                                val = val.Substring(0, 4) + "-" + val.Substring(4, 2) + "-" + val.Substring(6, 2);
                                break;
                        }
                        break;
                }
                // An out-of-range result brings back originalValue, or empty when that is the
                // sentinel, and shows the range error. It returns true, so focus can still leave.
                if (DateTime.TryParse(val, out result))
                {
                    if (result == nullDateValue)
                    {
                        dateValue = null;
                        Text = "";
                        errorProvider1.Clear();
                        return true;
                    }
                    else
                    {
                        if (result >= Convert.ToDateTime("1753-1-1") && result <= Convert.ToDateTime("9999-1-1"))
                        {
                            dateValue = result;
                            Text = result.ToShortDateString();
                            errorProvider1.Clear();
                            return true;
                        }
                        else
                        {
                            dateValue = originalValue == nullDateValue ? null : (object)originalValue;
                            Text = originalValue == nullDateValue ? "" : originalValue.ToShortDateString();
                            errorProvider1.SetError(this, errorDateRange);
                            System.Console.Beep();
                            return true;
                        }
                    }
                }
                else
                {
                    // Here the sentinel is not mapped to empty. dateValue gets the boxed
                    // originalValue and Text its short date, and false keeps focus in the box.
                    dateValue = originalValue;
                    Text = originalValue.ToShortDateString();
                    errorProvider1.SetError(this, errorDateRange);
                    Console.Beep();
                    return false;
                }
            }
            else
            {
                dateValue = null;
                Text = "";
                errorProvider1.Clear();
                return true;
            }
        }

        /// <summary>
        /// Typed as object so that "no date" can be null; it holds only null or a boxed DateTime
        /// written by ValidDate or ParseDate.
        /// </summary>
        private object dateValue = null;
        public object DateValue
        {
            get { return dateValue; }
            // Any object is judged by its ToString, and the setter ignores ValidDate's result, so
            // a rejected value only shows the error.
            set { ValidDate(value); }
        }
    }
}
