namespace ElviTec.Core.Controls
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Class TextBoxCtrl
	/// </summary>
	public class TextBoxCtrl : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private string originalText = "";
		private StandardContextMenu standardContextMenu1;
		public TextBoxCtrl() : base()
		{
			InitializeComponent();

			this.Validating += new CancelEventHandler(TextBoxCtrl_Validating);
			this.VisibleChanged += new EventHandler(TextBoxCtrl_VisibleChanged);
			this.EnabledChanged += new EventHandler(TextBoxCtrl_EnabledChanged);
			this.Enter += new EventHandler(TextBoxCtrl_Enter);
			// The shared menu has to be told which box it serves, because the designer leaves its
			// ParentControl null.
			this.ContextMenuStrip = standardContextMenu1;
			standardContextMenu1.ParentControl = this;

			Text = "";
			this.CharacterCasing = CharacterCasing.Upper;
			MaxLength = 30;
		}

		public string OriginalText
		{
			get
			{
				return originalText;
			}
		}

		/// <summary>
		/// TextBoxCtrl_Enter
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void TextBoxCtrl_Enter(object sender, EventArgs e)
		{
			// The text is saved before any typing so callers can compare it with OriginalText or
			// restore it.
			originalText = Text;
			this.SelectAll();
		}

		/// <summary>
		/// TextBoxCtrl_EnabledChanged
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void TextBoxCtrl_EnabledChanged(object sender, EventArgs e)
		{
			// The background is set back to white whenever the box is enabled or disabled.
			BackColor = Color.White;
		}

		/// <summary>
		/// TextBoxCtrl_Validating
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void TextBoxCtrl_Validating(object sender, CancelEventArgs e)
		{
			// Trimming comes before the length cut, so surrounding spaces never use up the allowed
			// length.
			string tmpStr = Text;

			//always do a trim
			tmpStr = tmpStr.Trim();

			//limit the string to MaxLength
			if (tmpStr.Length > MaxLength)
			{
				// Remove(MaxLength) keeps the first MaxLength characters, so with the default of
				// 30 a 35-character entry keeps characters 0 to 29. This guards text that was set
				// in code, since typing is already capped at MaxLength.
				tmpStr = tmpStr.Remove(MaxLength);
			}

			Text = tmpStr;
		}
		/// <summary>
		/// TextBoxCtrl_VisibleChanged
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void TextBoxCtrl_VisibleChanged(object sender, EventArgs e)
		{
			// Showing or hiding the box resets the saved value, so text loaded while the box was
			// hidden counts as unchanged.
			originalText = Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
	
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.standardContextMenu1 = new ElviTec.Core.Controls.StandardContextMenu();

            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();

            this.standardContextMenu1.Name = "standardContextMenu1";
            this.standardContextMenu1.ParentControl = null;
            this.standardContextMenu1.Size = new System.Drawing.Size(165, 120);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Size = new System.Drawing.Size(273, 21);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion
	}
}
