namespace ElviTec.Core.Controls
{
    using System;
    using System.Windows.Forms;
    using ResourceFiles;

    /// <summary>
    /// Summary description for PhoneNumber.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public class PhoneNumber : TextBox
    {
        /// <summary>
        /// This is the standard width for this control...
        /// </summary>
        const int standardWidth = 105;

        //* This just creates a class level instance of the ErrorProvider Control!

        //* This is just a Control to display the tooltips...
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components = null;
        private StandardContextMenu standardContextMenu1;

        //* This keeps the original number when the user enters the control, so it can be restored if formatting fails.

        private string originalNumber = "";

		#region Constructor

		public PhoneNumber()
        {
            InitializeComponent();

            //Add Event Handlers for Events We Care About...
            this.Validated += new EventHandler(PhoneNumber_Validated);
            this.KeyPress += new KeyPressEventHandler(PhoneNumber_KeyPress);
            this.Enter += new EventHandler(PhoneNumber_Enter);
            this.Resize += new EventHandler(PhoneNumber_Resize);
            this.EnabledChanged += new EventHandler(PhoneNumber_EnabledChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(PhoneNumber_Validating);

            // Setup the Context Menu
            this.ContextMenuStrip = standardContextMenu1;
            standardContextMenu1.ParentControl = this;
        
            // This control is standard width...
            this.Width = standardWidth;

            this.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            // Fourteen characters is exactly the 10-digit format, for example "(555) 123-4567".
            this.MaxLength = 14;
		}
        #endregion

		#region Events

		private void PhoneNumber_Enter(object sender, EventArgs e)
        {
            //* We have to strip the hyphens off because validting doesn't like them...
            //* Save the Number while we can...
            string tempNum = Text;
            // The formatted text is saved before stripping, so a restore puts back the formatted
            // form.
            originalNumber = tempNum;

            //* Remove the parenthesis...
            tempNum = tempNum.Replace("(", "");
            tempNum = tempNum.Replace(")", "");
            tempNum = tempNum.Replace("-", "");
            tempNum = tempNum.Replace(".", "");
            // Only digits are left for editing. These are the same characters FormatNumber strips,
            // so formatting a number again gives the same result.
            tempNum = tempNum.Replace(" ", "");
            //* Display the stripped number...
            Text = tempNum;
            return;
        }

        private void PhoneNumber_Resize(object sender, EventArgs e)
        {
            // protect the width of the control...
            this.Width = standardWidth;
        }

        private void PhoneNumber_Validated(object sender, EventArgs e)
        {
            //* Format the Number...
            FormatNumber();
            errorProvider1.Clear();
        }

        void PhoneNumber_EnabledChanged(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Validating trims the text and cuts it to MaxLength. It never rejects input, so focus can
        /// always leave.
        /// </summary>
        private void PhoneNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string stripNum = Text;
            stripNum = stripNum.Trim();
            //* Make sure it's not too large...
            if (stripNum.Length > MaxLength)
            {
                // Text assigned in code can exceed MaxLength. Remove keeps only the first 14
                // characters.
                stripNum = stripNum.Remove(MaxLength);
            }

            Text = stripNum;

        }

        private void PhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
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
					case (char)40: //* Left Parens
					case (char)41: //* Right Parens
					case (char)45: //* Hyphen
					case (char)46: //* Period
					//* Number Keys: 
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
					case (char)190: //* Three-quarters Character
                        // Any accepted key clears an error left by an earlier rejected key.
                        errorProvider1.Clear();
                        return;
                    default:
                        errorProvider1.SetError(this, ErrorMessages.InvalidKey);
                        System.Console.Beep();
                        e.Handled = true;
                        return;
                }

            }
            catch
            {
                //* Restore the original phone number...
                Text = originalNumber;
                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                System.Console.Beep();
                return;
            }
        }
		#endregion

		#region Functions

		private void FormatNumber()
        {
            try
            {
                //* First we have to strip it back down to nothing...
                string validNum = Text.Trim();
                validNum = validNum.Replace("(", "");
                validNum = validNum.Replace(")", "");
                validNum = validNum.Replace("-", "");
                validNum = validNum.Replace(".", "");
                validNum = validNum.Replace(" ", "");

                //* Format the number with the proper function...
                switch (validNum.Length)
                {
                    case 7:
                        //* Local Number format...
                        validNum = validNum.Substring(0, 3) + "-" + validNum.Substring(3, 4);
                        break;
                    case 10:
                        //* this is a local number with area code format...
                        validNum = "(" + validNum.Substring(0, 3) + ") " + validNum.Substring(3, 3) + "-" + validNum.Substring(6, 4);
                        break;
                    // Other lengths, such as 8 or 11 digits, stay stripped of all punctuation.
                    default:
                        //* No change to the format for other numbers...
                        break;
                }
                Text = validNum;
            }
            catch
            {
                //* Restore the original phone number...
                Text = originalNumber;
                errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
                System.Console.Beep();
                return;
            }
        }
		#endregion

		#region Dispose Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.standardContextMenu1 = new StandardContextMenu();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // standardContextMenu1
            // 
            this.standardContextMenu1.Name = "standardContextMenu1";
            this.standardContextMenu1.ParentControl = null;
            this.standardContextMenu1.Size = new System.Drawing.Size(165, 120);
            // 
            // PhoneNumber
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
