/*
 * Fixed-width text box for entering a time of day that keeps the accepted time as a short time
 * string, or null when empty. KeyDown filters keystrokes, Enter saves the current value in
 * originalValue, and Validating passes the text to ValidTime. ValidTime tries DateTime.TryParse
 * directly, then retries with separators turned into colons and today's date prefixed, and finally
 * hands the untouched text to ParseDate for compact entries such as "930P". Only an entry
 * ParseDate cannot read cancels validation; it restores originalValue and shows an error icon.
 * Input is uppercased so the A, M and P markers ParseDate searches for match in either case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resources = ElviTec.Core.ResourceFiles.ErrorMessages;

namespace ElviTec.Core.Controls
{
    /// <summary>
    /// Summary description for TimeStandard.
    /// </summary>
    public class TimeStandard : TextBox
    {
        /// <summary>
        /// Enforced by the constructor and again on every resize.
        /// </summary>
        private const Int32 _Width = 60;
        /// <summary>
        /// Sentinel for "no time". Enter stores it when there is no readable value, and a parsed
        /// result equal to it is treated as empty.
        /// </summary>
        private DateTime nullTimeValue = Convert.ToDateTime("0001-01-01 00:00:00");
        /// <summary>
        /// Both bounds use the date at the moment the control was created and are not refreshed.
        /// Parsed values carry the current date, so the range check compares date as well as time.
        /// </summary>
        private DateTime _minTime = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " 00:00:00");
        private DateTime _maxTime = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " 23:59:59");
        /// <summary>
        /// The time held when focus entered the box; rejected input falls back to it.
        /// </summary>
        private DateTime originalValue;
        /// <summary>
        /// Holds null or a string in the culture's short time format, never a DateTime.
        /// </summary>
        private object timeValue = null;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components = null;
        private StandardContextMenu standardContextMenu1;

        #region Methods
        public TimeStandard()
        {
            InitializeComponent();

            // Overrides the 80-pixel width set in InitializeComponent.
            this.Width = _Width;
            KeyDown += new System.Windows.Forms.KeyEventHandler(TimeStandard_KeyDown);
            Resize += new EventHandler(TimeStandard_Resize);
            Enter += new EventHandler(TimeStandard_Enter);
            Validating += new System.ComponentModel.CancelEventHandler(TimeStandard_Validating);
            EnabledChanged += new EventHandler(TimeStandard_EnabledChanged);
            // The menu acts on this box through ParentControl, which InitializeComponent left
            // null.
            ContextMenuStrip = standardContextMenu1;

            standardContextMenu1.ParentControl = this;

            CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        }
        #endregion
        #region Properitues
        /// <summary>
        /// The getter returns the stored string. The setter runs the same ValidTime as validation
        /// but ignores its result. Unreadable input therefore falls back to originalValue and shows
        /// the error icon without raising an exception.
        /// </summary>
        public Object TimeValue
        {
            get
            {
                return timeValue;
            }
            set
            {
                ValidTime(value);
            }
        }
        #endregion
        #region Event and Action Methods
        /// <summary>
        /// Reads compact entries and returns false only when the rebuilt string still cannot be
        /// parsed. "A" sets the AM marker and takes precedence over "P". Separators, spaces and the
        /// letters A, M and P are stripped, and colons are inserted by digit count. Example: "930P"
        /// gets the PM marker, is stripped to "930", rebuilt as "9:30", then parsed as today at
        /// 9:30 PM, which is 21:30.
        /// </summary>
        private Boolean ParseDate(String value)
        {
            Int32 retVal = 0;
            DateTime testDateTime;
            String testValue = value;
            if (testValue.Contains("A"))
                retVal = 1;
            else
                if (testValue.Contains("P"))
                    retVal = 2;

            testValue = testValue.Replace("/", "");
            testValue = testValue.Replace("-", "");
            testValue = testValue.Replace(";", "");
            testValue = testValue.Replace("A", "");
            testValue = testValue.Replace("M", "");
            testValue = testValue.Replace("P", "");
            testValue = testValue.Replace(" ", "");
            // Nothing left after stripping counts as clearing the field and is accepted.
            if (testValue.Length > 0)
            {
                // One or two digits are hours ("7" becomes "7:00"). Three or four are hours and
                // minutes ("1430" becomes "14:30"), and six add seconds. Lengths of 5 or more than
                // 6 are passed on unchanged.
                switch (testValue.Length)
                {
                    case 1:
                        testValue += ":00";
                        break;
                    case 2:
                        testValue = testValue.Substring(0, 2) + ":00";
                        break;
                    case 3:
                        testValue = testValue.Substring(0, 1) + ":" + testValue.Substring(1, 2);
                        break;
                    case 4:
                        testValue = testValue.Substring(0, 2) + ":" + testValue.Substring(2, 2);
                        break;
                    case 6:
                        testValue = testValue.Substring(0, 2) + ":" + testValue.Substring(2, 2) + ":" + testValue.Substring(4, 2);
                        break;
                }

                // Without a marker the digits are read as a 24-hour time, so "1430" becomes today
                // at 14:30.
                if (retVal == 0)
                    testValue = DateTime.Now.ToShortDateString() + " " + testValue;
                else
                    if (retVal == 1)
                        testValue = DateTime.Now.ToShortDateString() + " " + testValue + " AM";
                    else
                        testValue = DateTime.Now.ToShortDateString() + " " + testValue + " PM";

                if (DateTime.TryParse(testValue, out testDateTime))
                {
                    if (testDateTime == nullTimeValue)
                    {
                        timeValue = null;
                        Text = "";
                        errorProvider1.Clear();
                        return true;
                    }
                    else
                        if (testDateTime >= _minTime && testDateTime <= _maxTime)
                        {
                            timeValue = testDateTime.ToShortTimeString();
                            Text = testDateTime.ToShortTimeString();
                            errorProvider1.Clear();
                            return true;
                        }
                        else
                        {
                            // Out of range: the text is reset to originalValue's time and the
                            // error is shown. It still returns true, so validation is not
                            // cancelled.
                            timeValue = originalValue.ToShortTimeString();
                            Text = originalValue.ToShortTimeString();
                            errorProvider1.SetError(this, Resources.TimeError);
                            System.Console.Beep();
                            return true;
                        }
                }
                else
                {
                    // Unparseable: restores the original time, or empties the box if there was
                    // none. Returning false makes TimeStandard_Validating cancel.
                    timeValue = originalValue == nullTimeValue ? null : originalValue.ToShortTimeString();
                    Text = originalValue == nullTimeValue ? "" : originalValue.ToShortTimeString();
                    errorProvider1.SetError(this, Resources.TimeError);
                    System.Console.Beep();
                    return false;
                }

            }
            else
            {
                timeValue = null;
                Text = "";
                errorProvider1.Clear();
                return true;
            }
        }

        /// <summary>
        /// Accepts or rejects a value without touching the error provider itself; ParseDate is the
        /// only path here that sets or clears the error. It returns false only when ParseDate does.
        /// </summary>
        private Boolean ValidTime(Object value)
        {
            String testValue;
            String testTimeValue;
            DateTime testDateTime;

            // Null and empty text both clear the value and are accepted.
            if (value == null)
            {
                timeValue = null;
                Text = "";
                return true;
            }
            else
            {
                testValue = value.ToString();
                testTimeValue = value.ToString();

                if (testValue.ToString() == "")
                {
                    timeValue = null;
                    Text = "";
                    return true;
                }
                else
                {
                    // A directly readable date-time is accepted without the range check, and only
                    // its time part is kept.
                    if (DateTime.TryParse(testValue, out testDateTime))
                    {
                        timeValue = testDateTime.ToShortTimeString();
                        Text = testDateTime.ToShortTimeString();
                        return true;
                    }
                    else
                    {
                        // Normalises separators, so "9.30" becomes "9:30" before the date is
                        // prefixed.
                        testValue = testValue.Replace(".", ":");
                        testValue = testValue.Replace("/", ":");
                        testValue = testValue.Replace("-", ":");
                        testValue = testValue.Replace(";", ":");

                        if (!testValue.Contains(DateTime.Now.ToShortDateString()))
                            testValue = DateTime.Now.ToShortDateString() + " " + testValue;

                        // On failure ParseDate receives the text exactly as entered, not this
                        // colon-normalised copy.
                        if (DateTime.TryParse(testValue, out testDateTime))
                        {
                            if (testDateTime == nullTimeValue)
                            {
                                timeValue = null;
                                Text = "";
                                return true;
                            }
                            else
                                if (testDateTime >= _minTime && testDateTime <= _maxTime)
                                {
                                    timeValue = testDateTime.ToShortTimeString();
                                    Text = testDateTime.ToShortTimeString();
                                    return true;
                                }
                        }
                        else
                            return ParseDate(testTimeValue);
                        // A value that parsed but fell outside the range arrives here. It is
                        // accepted, and TimeValue and Text are left as they were.
                        return true;
                    }
                }
            }
        }
        private void TimeStandard_EnabledChanged(object sender, EventArgs e)
        {
            BackColor = Color.White;
        }

        /// <summary>
        /// Re-parses the stored short time string, giving today's date with that time, so
        /// originalValue can be shown again later.
        /// </summary>
        private void TimeStandard_Enter(object sender, EventArgs e)
        {
            DateTime testDateTime;
            if (timeValue != null)
            {
                String testValue = timeValue.ToString();
                if (DateTime.TryParse(testValue, out testDateTime))
                    originalValue = testDateTime;
                else
                    originalValue = nullTimeValue;
            }
            else
                originalValue = nullTimeValue;

        }

        /// <summary>
        /// Keys pressed with Control alone skip all filtering, so Ctrl+C, Ctrl+V and the other menu
        /// shortcuts still work. Listed keys clear the error icon. Rejected keys are suppressed,
        /// show the error and beep.
        /// </summary>
        private void TimeStandard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers != (Keys.Control))
            {
                switch (e.KeyCode)
                {
                    case Keys.Back:
                    case Keys.Return:
                    case Keys.ShiftKey:
                    case Keys.Space:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Delete:
                    case Keys.A:
                    case Keys.M:
                    case Keys.P:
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
                    case Keys.Decimal:
                        errorProvider1.Clear();
                        break;
                    // Shift+semicolon, a colon on common layouts, is allowed; a plain semicolon is
                    // rejected. The break inside else skips the rejection steps below.
                    case Keys.OemSemicolon:
                        if (e.Modifiers != Keys.Shift)
                            errorProvider1.SetError(this, Resources.InvalidKey);
                        else
                        {
                            errorProvider1.Clear();
                            break;
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        System.Console.Beep();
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
                    case Keys.OemPeriod:
                        // Shifted digits and period produce symbols, so they are rejected.
                        if (e.Modifiers == Keys.Shift)
                        {
                            errorProvider1.SetError(this, Resources.InvalidKey);
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            System.Console.Beep();
                        }
                        else
                            errorProvider1.Clear();
                        break;
                    // Every key not listed above is blocked.
                    default:
                        errorProvider1.SetError(this, Resources.InvalidKey);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        System.Console.Beep();
                        break;
                }
            }
        }

        /// <summary>
        /// Any resize, whether from the designer, docking or anchoring, is undone by restoring 60
        /// pixels.
        /// </summary>
        private void TimeStandard_Resize(object sender, EventArgs e)
        {
            Width = _Width;
        }

        /// <summary>
        /// Cancelling keeps focus in the box until the entry is readable or cleared.
        /// </summary>
        private void TimeStandard_Validating(object sender, CancelEventArgs e)
        {
            if (ValidTime((Object)Text))
                e.Cancel = false;
            else
                e.Cancel = true;
        }
        #endregion

        #region Component Designer Methods
        /// <summary>
        /// components owns errorProvider1 because the provider was created with this container.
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
        /// The 80-pixel size set here is narrowed to 60 by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.standardContextMenu1 = new StandardContextMenu();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            this.standardContextMenu1.Name = "standardContextMenu1";
            this.standardContextMenu1.ParentControl = null;
            this.standardContextMenu1.Size = new System.Drawing.Size(165, 120);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Size = new System.Drawing.Size(80, 21);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
