namespace ElviTec.Core.Controls
{
		using System;
		using System.Drawing;
		using System.ComponentModel;
		using System.Windows.Forms;
		using ElviTec.Core.ResourceFiles;
    using System.Runtime.CompilerServices;

	/// <summary>
	/// LeadingZeroNumber - this class accepts only numeric entries and
	/// can be configured to display a number of leading zero characters.
	/// </summary>
	public class LeadingZerosNumber : System.Windows.Forms.TextBox
		{
			#region private variables

			private System.Windows.Forms.ErrorProvider errorProvider1;
			

			private bool requiresValidation = false;

			private int originalValue = 0;

			private int leadingZeros = 6;

			private int numberValue = 0;
      
			
			#endregion

			#region protected variables and properties

      	/// <summary>
					/// Gets or sets the text and keeps the number value in step with it
					/// </summary>
					/// <value>The text.</value>
					public override string Text 
					{ 
						get { return base.Text; }
						set 
						{ 
							base.Text = value; 
							int parsedValue;
							// Any text that is not a plain int, including padded text past int
							// range or empty text, sets numberValue to 0 while the displayed text
							// stays as given.
							if (int.TryParse(value, out parsedValue) == true)
							  numberValue = parsedValue;
							else
								numberValue = 0;
						}
					}

			#endregion

			#region public variables and properties

			/// <summary>
			/// Defines the number of zeros to be shown when control is empty
			/// </summary>
			/// <value>The leading zeros.</value>
			public int LeadingZeros
			{ 
				set { this.leadingZeros = value; }
				get {	return this.leadingZeros; }
			}

			
			#endregion

			
			#region private properties

			/// <summary>
			/// Gets or sets the number value.
			/// </summary>
			/// <value>The number value.</value>
			private int NumberValue
			{ 
				get 
				{  
					return this.numberValue; 
				}
				set 
				{ 
					this.ValidNumber(value.ToString());
				}
			}			
			#endregion

			#region Windows Form Designer generated code
			
      // Required designer variable.
			private StandardContextMenu standardContextMenu1;
			private System.ComponentModel.IContainer components = null;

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
        
      #region designer code

			/// <summary>
			/// Method for designer support - DO NOT MODIFY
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
            // LeadingZerosNumber
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Size = new System.Drawing.Size(95, 21);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
      }

      #endregion

      #endregion

			#region constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="LeadingZerosNumber"/> class.
		/// </summary>
		public LeadingZerosNumber()
			{
				// Required for Windows Form Designer support
				InitializeComponent();

				this.KeyPress += new KeyPressEventHandler(this.LeadingZeroNumber_KeyPress);
				this.Enter += new System.EventHandler(this.LeadingZeroNumber_Enter);
				this.Validating += new System.ComponentModel.CancelEventHandler(this.LeadingZeroNumber_Validating);
				this.EnabledChanged +=new EventHandler(LeadingZeroNumber_EnabledChanged);
				this.Validated += new EventHandler(this.LeadingZerosNumber_Validated);
				this.KeyDown += new KeyEventHandler(this.LeadingZerosNumber_KeyDown);
				// Goes through the Text override, so numberValue starts at 0.
				this.Text = "000000";
				this.TextAlign = HorizontalAlignment.Left;
				this.errorProvider1.Clear();

				//For assigning Standard ContextMenu to this control
				this.ContextMenuStrip = standardContextMenu1;
				standardContextMenu1.ParentControl = this;
			}
#endregion

			#region events

			private void LeadingZeroNumber_EnabledChanged(object sender, EventArgs e)
			{
				// The back colour is reset to white on every enable or disable change, so a
				// disabled box does not take the grey read-only look.
				this.BackColor = Color.White;
			}

			/// <summary>
			/// parses text to value in numberValue for calculations, maintains text as numberValue
			/// </summary>
			/// <param name="sender">Sender.</param>
			/// <param name="e">Event arguments.</param>
			private void LeadingZeroNumber_Enter(object sender, System.EventArgs e)
			{
				requiresValidation = true;
				originalValue = numberValue;
				// On entry the padding is dropped so the user edits the bare number, for example
				// "000042" becomes "42"; originalValue keeps the value to restore if the edit
				// fails.
				Text = numberValue.ToString(); 
			}

			private void LeadingZerosNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
			   // Key value 190 is the period key; suppressing it keeps a decimal point out, since
			   // KeyPress below would otherwise only beep on it.
			   if (e.KeyValue == 190)  // decimal point
			   {
				   e.SuppressKeyPress = true;
			   }
			}

			private void LeadingZerosNumber_Validated(object sender, EventArgs e)
			{
			  int newValue;
				if(int.TryParse(Text, out newValue) == true)
          numberValue = newValue;
			  else
					numberValue = 0;
			}


			private void LeadingZeroNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
			{
				if (requiresValidation == true)
				{
					// Validating re-pads the text through ValidNumber and keeps focus in the box
					// while the text does not parse; requiresValidation is set only on Enter, so
					// leaving without entering the box skips this.
					if (ValidNumber(Text) == true)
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
			} 
			#endregion

			#region private methods

				/// <summary>
				/// Handles only key presses considered valid, swallows anything else
				/// </summary>
				/// <param name="sender">Sender.</param>
				/// <param name="e">Event Args.</param>
				private void LeadingZeroNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
				{
					try
					{
						// Control characters such as backspace and enter are let through alongside
						// digits; every other character is swallowed and flagged, so pasted text
						// is the only way non-digits get in.
						if ( ((e.KeyChar == (char)Keys.Back) ||
									(e.KeyChar == (char)Keys.Tab)  ||
									(e.KeyChar == (char)Keys.Enter)  ||
									(e.KeyChar == (char)Keys.ShiftKey)  ||
									(e.KeyChar == (char)Keys.ControlKey)  ||
									(e.KeyChar == (char)Keys.CapsLock)  ||
									(e.KeyChar == (char)Keys.Escape)  ||
									(e.KeyChar == (char)Keys.Delete)  ||
						     	(e.KeyChar >= '0' && e.KeyChar <= '9') 
									) == true)
						{
							//do nothing
						}
						else 
						{
							errorProvider1.SetError(this, ErrorMessages.InvalidKey);
							e.Handled = true;
							Console.Beep();
						}
					}
					catch
					{
						numberValue = originalValue;
						ValidNumber(originalValue.ToString());
						errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
						Console.Beep();
					}
				}
        
			/// <summary>
			/// Validates text value as Int, returns numberValue to text (Text) if invalid
			/// or returns integer in NumberValue and sets Value excepting leading zeros
			/// </summary>
			/// <param name="value">Value.</param>
			/// <returns></returns>
				private bool ValidNumber(string value)
				{
					bool returnValue = true;
					try
					{
						int i;
						// Empty input is read as zero so a cleared box pads to all zeros rather
						// than failing.
						if (value == "")
							value = "0";

						if (int.TryParse(value, out i) == true)
						{
							numberValue = i;
							errorProvider1.Clear();
						}
						else if (Text == "")
						{
							numberValue = 0;
							errorProvider1.Clear();
						}
						else
						{
							// On failure the last entered value is shown again, padded, instead of
							// the bad text.
							numberValue = originalValue;
							errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
							Console.Beep();
							returnValue = false; 
						}
					}
					catch
					{
						numberValue = originalValue;
						errorProvider1.SetError(this, ErrorMessages.InvalidNumber);
						Console.Beep();
						returnValue = false; 
					}
					// Runs on both paths, so Text is always rewritten padded, which also resets
					// numberValue through the Text setter.
					SetText(numberValue);
					return returnValue;
				}

				/// <summary>
				/// Sets the text property to value with leading zeros
				/// </summary>
				/// <param name="value">Value.</param>
				private void SetText(int value)
				{
					string svalue = value.ToString();
					int strlen = svalue.Length;

					// Pads only when the gap is 1 to 8; equal length, a longer number or a gap
					// above 8 leaves the digits unpadded. With LeadingZeros 6, 42 has length 2,
					// gap 4, giving "000042". A negative number counts its minus sign in the
					// length, so -5 gives "0000-5".
					switch (LeadingZeros - strlen)
					{
						case 1:
						{
							Text = "0" + svalue;
							break;
						}
						case 2:
						{
							Text = "00" + svalue;
							break;
						}
						case 3:
						{
							Text = "000" + svalue;
							break;
						}
						case 4:
						{
							Text = "0000" + svalue;
							break;
						}
							case 5:
						{
							Text = "00000" + svalue;
							break;
						}
					case 6:
						{
							Text = "000000" + svalue;
							break;
						}
					case 7:
						{
							Text = "0000000" + svalue;
							break;
						}
					case 8:
						{
							Text = "00000000" + svalue;
							break;
						}
					default:
						{
							Text = svalue;
							break;
						}

					}
				}
			
			#endregion
		}

}
