namespace ElviTec.Core.Controls
{
    using System;
    using System.Windows.Forms;
    using ResourceFiles;

    /// <summary>
    /// Standard Vista/Modern UI year pattern control.  This control accepts Numeric values
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public class YearNumber : TextBox
    {
        //* These are used for returning the formatted Value...
        private System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString());

        //* This variable stores the original value of the control...
        private int originalValue = 0;

        //* This is our variable for storing the valid number value...
        private int numberValue = 0;

        //* We'll see if we can get this value from the database...
        private int minValue = 1900;
        /// <summary>
        /// Both bounds are inclusive. Changing MinValue or MaxValue does not recheck the year
        /// already entered.
        /// </summary>
        private int maxValue = 2200;

		//* This just creates a class level instance of the ErrorProvider Control!

		//* This is just a Control to display the tooltips...
		private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components = null;
        //* This stores if we visited the control...
        private bool requiresValidation = false;
        private StandardContextMenu standardContextMenu1;

        /// <summary>
        /// This is the YearNumber constructor...
        /// </summary>
        public YearNumber()
        {
            InitializeComponent();
            // Wire up our events...

            //Add Event Handlers for Events We Care About...
            this.KeyPress += new KeyPressEventHandler(YearNumber_KeyPress);
            this.Enter += new EventHandler(YearNumber_Enter);
            this.Validating += new System.ComponentModel.CancelEventHandler(YearNumber_Validating);
            this.EnabledChanged += new EventHandler(YearNumber_EnabledChanged);
            // The Resize handler pins the box at 45x21, so width cannot be changed by anchoring or
            // docking.
            this.Resize += new EventHandler(YearNumber_Resize);

            // Setup the textbox...
            Text = ""; 
            TextAlign = HorizontalAlignment.Left;

            // Clear the Error...
            errorProvider1.Clear();

            // Setup the Context Menu
            this.ContextMenuStrip = standardContextMenu1;
            standardContextMenu1.ParentControl = this;

			this.MinimumSize = new System.Drawing.Size(45, 21);
			this.MaximumSize = new System.Drawing.Size(45, 21);
            // Four characters hold one year, for example 2024.
            this.MaxLength = 4;
		}

        void YearNumber_EnabledChanged(object sender, System.EventArgs e)
        {
            // The back colour is set to white on both enable and disable, so a disabled box does
            // not take the system grey.
            this.BackColor = System.Drawing.Color.White;
        }

        private void YearNumber_Enter(object sender, System.EventArgs e)
        {
            // Validating only checks the year after the box has been entered. A value set through
            // NumberValue without a visit is not re-checked on focus loss.
            requiresValidation = true;
            int tempNum = 0;
            // Store the original value in case we need to undo it...
            int.TryParse(Text, out tempNum);
            originalValue = tempNum;
            numberValue = tempNum;

            if (numberValue == 0)
            {
                Text = "";
            }
            else
            {
                Text = numberValue.ToString();
            }

            // Selecting everything means the first keystroke replaces the old year.
            this.SelectAll();
        }

        private void YearNumber_Resize(object sender, EventArgs e)
        {
            // protect the size of the control...
            this.Size = new System.Drawing.Size(45, 21);
        }

        private void YearNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // only validate if we visited the text box...
            if (requiresValidation == true)
            {
                // Validate the Number...
                if (ValidNumber(Text) == true)
                {
                    requiresValidation = false;
                    e.Cancel = false;
                }
                else
                {
                    requiresValidation = true;
                    // Cancelling keeps focus in the box until an in-range year or an empty value
                    // is entered.
                    e.Cancel = true;
                }
            }

        }

        #region Properties

        public int NumberValue
        {
            get { return numberValue; }
            set
            {
                // Goes through the same range check as typing. An out-of-range value throws
                // nothing: it shows the range error and keeps the previous numberValue.
                ValidNumber(value.ToString());
            }

        }

        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        #endregion
        /// <summary>
        /// This function handles valid key strokes
        /// </summary>
        private void YearNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char validKey = e.KeyChar;
                switch (validKey)
                {
                    case (char)8:  //* Backspace Key: 
                    case (char)9:  //* Tab Key: 
                    case (char)13: //* Enter: 
                    case (char)16: //* Shift 
                    case (char)17: //* Ctrl: 
                    case (char)20: //* CapLock
                    case (char)27: //* Esc: 
                    case (char)46: //* Period
                    //* Number Keys                    
                    case (char)48: //* 0) 
                    case (char)49: //* 1) 
                    case (char)50: //* 2)  
                    case (char)51: //* 3) 
                    case (char)52: //* 4) 
                    case (char)53: //* 5)  
                    case (char)54: //* 6)  
                    case (char)55: //* 7) 
                    case (char)56: //* 8) 
                    case (char)57: //* 9) 
                        break;
                    default:
                        // Marking the key handled drops it. The error stays until ValidNumber
                        // clears it.
                        errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                        System.Console.Beep();
                        e.Handled = true;
                        break;
                }

            }
            catch
            {
                //* Restore the original...
                numberValue = originalValue;
                ValidNumber(originalValue.ToString());
                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                System.Console.Beep();
                return;
            }
        }

        private bool ValidNumber(string value)
        {
            bool validNumber = true;
            try
            {

                // Empty text and "0" both mean no year. They count as valid and set numberValue to
                // 0.
                if (value == "" || value == "0")
                {
                    Text = "";
                    validNumber = true;
                    numberValue = 0;
                    errorProvider1.Clear();
                    return validNumber;
                }
                else
                {
                    int tempNum=0;
                    if (int.TryParse(value, out tempNum) == true)
                    {
                        // With the default range, 1899 and 2201 are rejected, while 1900 and 2200
                        // are accepted.
                        if (tempNum >= minValue && tempNum <= maxValue)
                        {
                            numberValue = tempNum;
                            // This becomes the value restored after a later failed entry.
                            originalValue = tempNum;
                            Text = tempNum.ToString();
                            validNumber = true;
                            errorProvider1.Clear();
                        }
                        else
                        {
                            // Text is left as typed so the user can correct it, while NumberValue
                            // keeps the last accepted year.
                            numberValue = originalValue;
                            // ValidRange receives the minimum as argument {0} and the maximum as
                            // {1}.
                            errorProvider1.SetError(this, string.Format(ErrorMessages.ValidRange, minValue.ToString(), maxValue.ToString()));
                            System.Console.Beep();
                            validNumber = false;
                        }
                    }
                    else
                    {
                        numberValue = originalValue;
                        errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                        System.Console.Beep();
                        validNumber = false;
                    }
                }
                return validNumber;
            }
            catch
            {
                //* Restore the original...
                numberValue = originalValue;
                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                System.Console.Beep();
                validNumber = false;
                return validNumber;
            }
        }
        #region Dispose Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            standardContextMenu1 = new StandardContextMenu();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // standardContextMenu1
            // 
            this.standardContextMenu1.Name = "standardContextMenu1";
            this.standardContextMenu1.ParentControl = null;
            this.standardContextMenu1.Size = new System.Drawing.Size(165, 120);
            // 
            // YearNumber
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MaximumSize = new System.Drawing.Size(45, 21);
            this.MinimumSize = new System.Drawing.Size(45, 21);
			this.Size = new System.Drawing.Size(45, 21);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
