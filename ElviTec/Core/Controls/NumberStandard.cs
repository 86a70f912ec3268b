/*
 * Turns a text box into a numeric field. Integer, decimal, currency, percent and general modes
 * decide its range, rounding, width and display format. KeyDown and KeyPress block characters that
 * cannot be part of a number. Enter shows the raw numberValue for editing and saves it as
 * originalValue. Validating calls ValidNumber, which parses with the saved cultureInfo, checks the
 * range, rounds to precision and writes back a formatted Text. It then raises NumberChanged if the
 * value moved from the snapshot. The NumberType setter overwrites MaxLength, precision,
 * decimalPlaces, the range and the width. Set it before DecimalPlaces, Precision, MinValue or
 * MaxValue, or those settings are lost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;

namespace ElviTec.Core.Controls
{
    public class NumberStandard : TextBox
    {
        /// <summary>
        /// Shows the invalid-key, invalid-number and range messages; a successful ValidNumber
        /// clears it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Owns errorProvider1, so Dispose releases it with the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StandardContextMenu standardContextMenu1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            // NumberStandard
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Written on every KeyDown and read only inside that handler.
        /// </summary>
        private bool isControlKey = false;
        /// <summary>
        /// Set on Enter and cleared only by a successful validation, so a failed value is checked
        /// again on the next Validating.
        /// </summary>
        private bool requiresValidation = false;
        /// <summary>
        /// Copied once at construction from the current culture's name; parsing and formatting both
        /// use this copy.
        /// </summary>
        private CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.ToString());
        /// <summary>
        /// The value when the box was entered; failed parses go back to it, and Validating compares
        /// against it to decide whether to raise NumberChanged.
        /// </summary>
        private double originalValue = 0;

        public event EventHandler NumberChanged;
        /// <summary>
        /// Width used for the integer and percent types; other types use _bigNumberWidth, with
        /// height fixed at 21 for both.
        /// </summary>
        private int _smallNumberWidth = 80;
        private int _bigNumberWidth = 95;

        /// <summary>
        /// The Font set here replaces the designer's 9-point font. Text starts as "0" without being
        /// formatted until ValidNumber first runs.
        /// </summary>
        public NumberStandard()
        {
            InitializeComponent();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(NumberStandard_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumberStandard_KeyPress);
            this.Enter += new EventHandler(NumberStandard_Enter);
            this.Validating += new CancelEventHandler(NumberStandard_Validating);
            this.EnabledChanged += new EventHandler(NumberStandard_EnabledChanged);
            this.Resize += new EventHandler(NumberStandard_Resize);
            Text = "0";
            TextAlign = HorizontalAlignment.Right;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            ForeColor = System.Drawing.Color.Black;
            errorProvider1.Clear();
            this.ContextMenuStrip = standardContextMenu1;
            standardContextMenu1.ParentControl = this;
        }

        /// <summary>
        /// Re-runs ValidNumber on the current Text, so the display is formatted again on every
        /// Enabled change, then the colours are reset.
        /// </summary>
        void NumberStandard_EnabledChanged(object sender, EventArgs e)
        {
            ValidNumber(Text);
            this.ForeColor = Color.Black;
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Shows the unformatted number for editing. For example, a currency display of "$1,234.50"
        /// becomes "1234.5" in en-US. This also keeps typed text within MaxLength, which does not
        /// limit values set in code.
        /// </summary>
        void NumberStandard_Enter(object sender, EventArgs e)
        {
            requiresValidation = true;
            originalValue = numberValue;
            this.Text = numberValue.ToString();
        }

        /// <summary>
        /// ValidNumber runs only when the box was entered since the last success, or still has
        /// focus; a failure cancels the focus change. NumberChanged fires only with a subscriber
        /// attached, and only then is the snapshot moved forward.
        /// </summary>
        void NumberStandard_Validating(object sender, CancelEventArgs e)
        {
            if (requiresValidation || Focused)
            {
                if (ValidNumber(Text))
                {
                    requiresValidation = false;
                    e.Cancel = false;
                }
                else
                {
                    requiresValidation = true;
                    e.Cancel = true;
                }
            }
            if (originalValue != numberValue)
            {
                if (NumberChanged != null)
                {
                    NumberChanged(this, new EventArgs());
                    originalValue = numberValue;
                }
            }
        }

        /// <summary>
        /// Pins both size limits to the width for the current type; any attempt to resize is
        /// undone.
        /// </summary>
        void NumberStandard_Resize(object sender, EventArgs e)
        {
            switch (numberType)
            {
                case NumberTypes.integerValue:
                case NumberTypes.percentValue:
                    this.Size = new System.Drawing.Size(_smallNumberWidth, 21);
                    this.MinimumSize = new System.Drawing.Size(_smallNumberWidth, 21);
                    this.MaximumSize = new System.Drawing.Size(_smallNumberWidth, 21);
                    break;
                default:
                    this.Size = new System.Drawing.Size(_bigNumberWidth, 21);
                    this.MinimumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                    this.MaximumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                    break;
            }
        }

        private int decimalPlaces = 2;
        [DefaultValue(2)]
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Set the number of dicmal places.")]
        [ToolboxItem(true)]
        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            // For integers the assigned value is ignored and both settings are forced to 0.
            // Otherwise precision is raised to at least the new decimal count. Text is reset to a
            // zero with that many decimals, with "0.00" for counts outside 0–5. numberValue itself
            // is not changed here.
            set
            {
                switch (numberType)
                {
                    case NumberTypes.integerValue:
                        precision = 0;
                        decimalPlaces = 0;
                        break;
                    default:
                        decimalPlaces = value;
                        if (precision < value)
                        {
                            precision = value;
                        }
                        switch (value)
                        {
                            case 0:
                                Text = "0";
                                break;
                            case 1:
                                Text = "0.0";
                                break;
                            case 2:
                                Text = "0.00";
                                break;
                            case 3:
                                Text = "0.000";
                                break;
                            case 4:
                                Text = "0.0000";
                                break;
                            case 5:
                                Text = "0.00000";
                                break;
                            default:
                                Text = "0.00";
                                break;
                        }
                        break;
                }
            }
        }

        private NumberTypes numberType = NumberTypes.decimalValue;
        [DefaultValue(NumberTypes.decimalValue)]
        [Category("Appearance")]
        [Description("Set the type number for the control.")]
        [Browsable(true)]
        [ToolboxItem(true)]
        public NumberTypes NumberType
        {
            get { return numberType; }
            // Each type reapplies its own defaults. Percent ends with the range -999 to 999, since
            // the second pair of assignments wins. The default branch (generalValue) keeps the
            // existing precision and decimalPlaces. Setting Width and the size limits here matches
            // what NumberStandard_Resize enforces.
            set
            {
                numberType = value;
                switch (value)
                {
                    case NumberTypes.integerValue:
                        TextAlign = HorizontalAlignment.Right;
                        MaxLength = 9;
                        precision = 0;
                        decimalPlaces = 0;
                        minValue = -999999999;
                        maxValue = 999999999;
                        Width = _smallNumberWidth;
                         MinimumSize = new System.Drawing.Size(_smallNumberWidth, 21);
                        MaximumSize = new System.Drawing.Size(_smallNumberWidth, 21);
                        break;
                    case NumberTypes.currencyValue:
                        TextAlign = HorizontalAlignment.Right;
                        MaxLength = 10;
                        precision = 6;
                        decimalPlaces = 2;
                        minValue = -999999999;
                        maxValue = 999999999;
                        Width = _bigNumberWidth;
                        MinimumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                        MaximumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                        break;
                    case NumberTypes.decimalValue:
                        TextAlign = HorizontalAlignment.Right;
                        MaxLength = 10;
                        precision = 6;
                        decimalPlaces = 2;
                        minValue = -999999999;
                        maxValue = 999999999;
                        Width = _bigNumberWidth;
                        MinimumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                        MaximumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                        break;
                    case NumberTypes.percentValue:
                        TextAlign = HorizontalAlignment.Right;
                        MaxLength = 10;
                        precision = 6;
                        decimalPlaces = 2;
                        minValue = 0;
                        Width = _smallNumberWidth;
                        MinimumSize = new System.Drawing.Size(_smallNumberWidth, 21);
                        MaximumSize = new System.Drawing.Size(_smallNumberWidth, 21);
                        minValue = -999;
                        maxValue = 999;
                        break;
                    default:
                        TextAlign = HorizontalAlignment.Right;
                        MaxLength = 10;
                        minValue = -999999999;
                        maxValue = 999999999;
                        Width = _bigNumberWidth;
                        MinimumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                        MaximumSize = new System.Drawing.Size(_bigNumberWidth, 21);
                        break;
                }
            }
        }

        /// <summary>
        /// Number of digits Math.Round keeps in ValidNumber; the setters keep it at least
        /// decimalPlaces. Values above 15 make Math.Round throw, which sends ValidNumber into its
        /// catch.
        /// </summary>
        private int precision = 6;
        [Category("Appearance")]
        [DefaultValue(6)]
        [Description("Set the precision of the number.")]
        [Browsable(true)]
        [ToolboxItem(true)]
        public int Precision
        {
            get { return precision; }
            // For example, with decimalPlaces 2, assigning Precision = 1 stores 2. For integers
            // the value is ignored and 0 is stored.
            set
            {
                switch (numberType)
                {
                    case NumberTypes.integerValue:
                        precision = 0;
                        decimalPlaces = 0;
                        break;
                    default:
                        precision = value;
                        if (decimalPlaces > precision)
                        {
                            precision = decimalPlaces;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Holds the last accepted value, rounded to precision but not to decimalPlaces, so Text
        /// can show fewer digits than are stored.
        /// </summary>
        private double numberValue = 0;
        [NotifyParentProperty(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public double NumberValue
        {
            set
            {
                // The double is turned to a string in the current culture and parsed back with
                // cultureInfo. An out-of-range value leaves originalValue in place and shows the
                // error, and nothing is returned to the caller.
                ValidNumber(value.ToString());
            }
            get
            {
                return numberValue;
            }
        }

        private int minValue = -999999999;
        /// <summary>
        /// Compared inclusively against the parsed number before rounding. The field defaults are
        /// the range of the default decimalValue type, which applies until NumberType is assigned.
        /// </summary>
        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// Inclusive upper bound, compared like MinValue against the parsed number before rounding.
        /// </summary>
        private int maxValue = 999999999;
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        private void NumberStandard_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Modifiers == Keys.Control)
                {
                    isControlKey = true;
                }
                else
                {
                    isControlKey = false;
                    // A second key with value 190 is refused while Text already has a '.', unless
                    // the whole text is selected and about to be replaced. The test looks for a
                    // literal '.', whatever separator the culture uses.
                    if (!isControlKey && e.KeyValue == 190)
                    {
                        if (Text.Contains(".") && SelectedText != Text)
                        {
                            errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            System.Console.Beep();
                        }
                        else
                        {
                            errorProvider1.Clear();
                        }
                    }
                }
            }
            catch
            {
                numberValue = originalValue;
                ValidNumber(originalValue.ToString());
                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                System.Console.Beep();
            }
        }

        private void NumberStandard_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the listed control characters, signs, '.' and digits pass; Handled = true
                // stops the character from being inserted. ',' is blocked, so group separators
                // cannot be typed even though the formatted Text contains them.
                switch (e.KeyChar)
                {
                    case '\b':
                    case '\t':
                    case '\r':
                    case '\x10':
                    case '\x11':
                    case '\x14':
                    case '\x1B':
                    case '+':
                    case '-':
                    case '.':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        break;
                    // These cases are listed on their own but share the default rejection.
                    case '\x0E':
                    case '\x0F':
                    case ',':
                    case '/':
                    default:
                        errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                        e.Handled = true;
                        System.Console.Beep();
                        break;
                }
            }
            catch
            {
                numberValue = originalValue;
                ValidNumber(originalValue.ToString());
                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                System.Console.Beep();
            }
        }

        /// <summary>
        /// An empty value counts as 0. The value is parsed with NumberStyles.Any, which also
        /// accepts currency symbols, group separators and exponents. If in range, it is rounded to
        /// precision and stored, and the error is cleared. Out of range, originalValue comes back
        /// with an invalid-number error. Text is then rewritten from numberValue whether or not the
        /// value was accepted, so a rejected entry shows the old number. For example, decimal type,
        /// 2 places, precision 6: "1234.5678" stores 1234.5678 and shows "1,234.57" in en-US.
        /// </summary>
        private bool ValidNumber(string value)
        {
            bool result = true;

            try
            {
                double doubleValue;

                string percent = cultureInfo.NumberFormat.PercentSymbol;
                if (value == "")
                {
                    value = "0";
                }

                if (double.TryParse(value, NumberStyles.Any, cultureInfo, out doubleValue))
                {
                    // The range test is inclusive and uses the unrounded parsed value.
                    if (doubleValue >= minValue && doubleValue <= maxValue)
                    {
                        // The five listed types round to precision; a type not listed keeps the
                        // parsed value as it is.
                        switch (numberType)
                        {
                            case NumberTypes.generalValue:
                            case NumberTypes.decimalValue:
                            case NumberTypes.currencyValue:
                            case NumberTypes.percentValue:
                            case NumberTypes.integerValue:
                                if (doubleValue >= minValue && doubleValue <= maxValue)
                                {
                                    doubleValue = Math.Round(doubleValue, precision);
                                }
                                else
                                {
                                    numberValue = originalValue;
                                    errorProvider1.SetError(this, String.Format(ErrorMessages.ValidRange, "-9999999999", "9999999999"));
                                    System.Console.Beep();
                                    result = false;
                                }
                                break;
                        }
                        if (result)
                        {
                            numberValue = doubleValue;
                            errorProvider1.Clear();
                        }
                    }
                    else
                    {
                        numberValue = originalValue;
                        errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                        System.Console.Beep();
                        result = false;
                    }
                }
                else
                {
                    // This fallback reads the control's Text, not the value argument, so a call
                    // from the NumberValue setter is judged by what is currently shown.
                    if (Text == "")
                    {
                        numberValue = 0;
                        errorProvider1.Clear();
                    }
                    else
                    {
                        // Handles text that carries the culture's percent symbol, which the first
                        // parse does not accept. For example, "50.00 %" is stripped to "50.00 ",
                        // parsed as 50 and stored as 0.5. This path skips the range check and
                        // rounding.
                        if (Text.Contains(percent))
                        {
                            value = Text.Replace(percent, "");
                            if (double.TryParse(value, NumberStyles.Any, cultureInfo, out doubleValue))
                            {
                                doubleValue = doubleValue / 100;
                                numberValue = doubleValue;
                                errorProvider1.Clear();
                            }
                            else
                            {
                                numberValue = originalValue;
                                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                                System.Console.Beep();
                                result = false;
                            }
                        }
                        else
                        {
                            numberValue = originalValue;
                            errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                            System.Console.Beep();
                            result = false;
                        }
                    }
                }
                // "c", "n" and "p" use decimalPlaces as their digit count; integers use "n0" and
                // other types "g". Percent format multiplies by 100, which the branch above undoes
                // on the next validation.
                switch (numberType)
                {
                    case NumberTypes.currencyValue:
                        this.Text = numberValue.ToString("c" + decimalPlaces.ToString(), cultureInfo);
                        break;
                    case NumberTypes.decimalValue:
                        this.Text = numberValue.ToString("n" + decimalPlaces.ToString(), cultureInfo);
                        break;
                    case NumberTypes.integerValue:
                        this.Text = numberValue.ToString("n0", cultureInfo);
                        break;
                    case NumberTypes.percentValue:
                        this.Text = numberValue.ToString("p" + decimalPlaces.ToString(), cultureInfo);
                        break;
                    default:
                        this.Text = numberValue.ToString("g", cultureInfo);
                        break;
                }
            }
            catch
            {
                // Covers exceptions from parsing, rounding or formatting: the snapshot comes back,
                // but Text is not rewritten in this path.
                numberValue = originalValue;
                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                System.Console.Beep();
                result = false;
            }

            return result;
        }

    }
}
