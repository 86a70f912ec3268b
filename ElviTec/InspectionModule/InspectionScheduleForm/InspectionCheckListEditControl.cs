/*
 * Shows one checklist row of an inspection schedule as an item number, a description and notes,
 * bound to the current row of the form's data provider. The constructor lays out the designer
 * controls first and only then attaches handlers to events of the base edit control. Those
 * handlers set label texts and text limits on initialize, add bindings on bind and set the enabled
 * state on display. They also write the schedule key into InspectionScheduleID before each save
 * and set the widths and the Notes height on resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Standard;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Controls;
using ElviTec.DataProviders;

namespace ElviTec.InspectionModule.InspectionScheduleForm
{
   /// <summary>
   /// Edit panel for one checklist row of an inspection schedule: item number, description and
   /// notes, with no Passed flag.
   /// </summary>
   public class InspectionCheckListEditControl : Core.Standard.EditControl.StandardEditControl
   {
      /// <summary>
      /// Child controls made by the designer. The three inputs are bound to ItemNumber,
      /// ItemDescription and Notes.
      /// </summary>
      private Core.Controls.TextBoxCtrl textNotes;
      private System.Windows.Forms.Label labelItemNumber;
      private System.Windows.Forms.Label labelItemDescription;
      private System.Windows.Forms.Label labelNotes;
      private Core.Controls.TextBoxCtrl textItemDescription;
      private Core.Controls.NumberStandard numberItemNumber;
      private System.ComponentModel.IContainer components = null;

      #region InspectionCheckListEditControl Class Constructor/Destructor

      /// <summary>
      /// Handlers are attached after InitializeComponent, so the designer's Size settings do not
      /// run the Resize handler. Until the panel next resizes, the text boxes keep their designer
      /// sizes of 819 wide by 47 and 268 tall.
      /// </summary>
      public InspectionCheckListEditControl()
      {
         InitializeComponent();

         BindControlsEvent += new EventHandler(InspectionCheckListEditControl_BindControlsEvent);
         BeforeSaveRecordEvent += new System.ComponentModel.CancelEventHandler(InspectionCheckListEditControl_BeforeSaveRecordEvent);
         EditControlDisplayedEvent += new EventHandler(InspectionCheckListEditControl_EditControlDisplayedEvent);
         InitializeControls += new EventHandler(InspectionCheckListEditControl_InitializeControls);
         Resize += new EventHandler(InspectionCheckListEditControl_Resize);
         SetFocusToFirstControl += new EventHandler(InspectionCheckListEditControl_SetFocusToFirstControl);
      }
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion InspectionCheckListEditControl Class Constructor/Destructor

      #region Component Designer generated code

      /// <summary>
      /// Tab order is item number (1, 2), description (3, 4), then notes (5, 6). The designer gives
      /// neither text box scroll bars, and Notes gets vertical ones at initialize.
      /// </summary>
      private void InitializeComponent()
      {
         this.textNotes = new Core.Controls.TextBoxCtrl();
         this.labelItemNumber = new System.Windows.Forms.Label();
         this.labelItemDescription = new System.Windows.Forms.Label();
         this.labelNotes = new System.Windows.Forms.Label();
         this.textItemDescription = new Core.Controls.TextBoxCtrl();
         this.numberItemNumber = new Core.Controls.NumberStandard();
         this.SuspendLayout();
         // 
         // textNotes
         // 
         this.textNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.textNotes.Location = new System.Drawing.Point(188, 182);
         this.textNotes.MaxLength = 30;
         this.textNotes.Multiline = true;
         this.textNotes.Name = "textNotes";
         this.textNotes.Size = new System.Drawing.Size(819, 268);
         this.textNotes.TabIndex = 6;
         // 
         // labelItemNumber
         // 
         this.labelItemNumber.AutoSize = true;
         this.labelItemNumber.Location = new System.Drawing.Point(48, 98);
         this.labelItemNumber.Name = "labelItemNumber";
         this.labelItemNumber.Size = new System.Drawing.Size(103, 15);
         this.labelItemNumber.TabIndex = 1;
         this.labelItemNumber.Text = "labelItemNumber";
         // 
         // labelItemDescription
         // 
         this.labelItemDescription.AutoSize = true;
         this.labelItemDescription.Location = new System.Drawing.Point(48, 127);
         this.labelItemDescription.Name = "labelItemDescription";
         this.labelItemDescription.Size = new System.Drawing.Size(120, 15);
         this.labelItemDescription.TabIndex = 3;
         this.labelItemDescription.Text = "labelItemDescription";
         // 
         // labelNotes
         // 
         this.labelNotes.AutoSize = true;
         this.labelNotes.Location = new System.Drawing.Point(48, 185);
         this.labelNotes.Name = "labelNotes";
         this.labelNotes.Size = new System.Drawing.Size(66, 15);
         this.labelNotes.TabIndex = 5;
         this.labelNotes.Text = "labelNotes";
         // 
         // textItemDescription
         // 
         this.textItemDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textItemDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.textItemDescription.Location = new System.Drawing.Point(188, 124);
         this.textItemDescription.MaxLength = 30;
         this.textItemDescription.Multiline = true;
         this.textItemDescription.Name = "textItemDescription";
         this.textItemDescription.Size = new System.Drawing.Size(819, 47);
         this.textItemDescription.TabIndex = 4;
         // 
         // numberItemNumber
         // 
         this.numberItemNumber.DecimalPlaces = 0;
         this.numberItemNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
         this.numberItemNumber.ForeColor = System.Drawing.Color.Black;
         this.numberItemNumber.Location = new System.Drawing.Point(188, 95);
         this.numberItemNumber.MaximumSize = new System.Drawing.Size(80, 21);
         this.numberItemNumber.MaxLength = 9;
         this.numberItemNumber.MaxValue = 999999999;
         this.numberItemNumber.MinimumSize = new System.Drawing.Size(80, 21);
         this.numberItemNumber.MinValue = -999999999;
         this.numberItemNumber.Name = "numberItemNumber";
         this.numberItemNumber.NumberType = Core.Controls.NumberTypes.Integer;
         this.numberItemNumber.NumberValue = 0D;
         this.numberItemNumber.Precision = 0;
         this.numberItemNumber.Size = new System.Drawing.Size(80, 21);
         this.numberItemNumber.TabIndex = 2;
         this.numberItemNumber.Text = "0";
         this.numberItemNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // InspectionCheckListEditControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.numberItemNumber);
         this.Controls.Add(this.labelNotes);
         this.Controls.Add(this.textItemDescription);
         this.Controls.Add(this.labelItemNumber);
         this.Controls.Add(this.labelItemDescription);
         this.Controls.Add(this.textNotes);
         this.Name = "InspectionCheckListEditControl";
         this.Size = new System.Drawing.Size(1192, 502);
         this.Controls.SetChildIndex(this.textNotes, 0);
         this.Controls.SetChildIndex(this.labelItemDescription, 0);
         this.Controls.SetChildIndex(this.labelItemNumber, 0);
         this.Controls.SetChildIndex(this.textItemDescription, 0);
         this.Controls.SetChildIndex(this.labelNotes, 0);
         this.Controls.SetChildIndex(this.numberItemNumber, 0);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      /// <summary>
      /// Ties the row to its schedule by writing the foreign key set through the owning control
      /// into InspectionScheduleID before the save.
      /// </summary>
      void InspectionCheckListEditControl_BeforeSaveRecordEvent(object sender, EventArgs e)
      {
         // This handler does not set Cancel, so it never stops the save. The key comes from the
         // ForeignKey value that the owning control set.
         FormData.CurrentRow["InspectionScheduleID"] = Convert.ToInt32(FormData.ForeignKey);
      }
      /// <summary>
      /// With OnValidation, each value reaches the row only when its control validates, normally on
      /// leaving it.
      /// </summary>
      void InspectionCheckListEditControl_BindControlsEvent(object sender, EventArgs e)
      {
         // The true argument turns formatting on, so values are converted between each control
         // property and its column on the way in and on the way out.
         numberItemNumber.DataBindings.Add("NumberValue", FormData.DataRowBind, "ItemNumber", true, DataSourceUpdateMode.OnValidation);
         textItemDescription.DataBindings.Add("Text", FormData.DataRowBind, "ItemDescription", true, DataSourceUpdateMode.OnValidation);
         textNotes.DataBindings.Add("Text", FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
      }
      void InspectionCheckListEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
      {
         // EnableControls is read once so all three inputs get the same state.
         bool ctrlEnableState = EnableControls;

         numberItemNumber.Enabled = ctrlEnableState;
         textItemDescription.Enabled = ctrlEnableState;
         textNotes.Enabled = ctrlEnableState;
      }
      void InspectionCheckListEditControl_InitializeControls(object sender, EventArgs e)
      {
         // Replaces the designer's placeholder texts with the FormLabels strings.
         labelItemNumber.Text = FormLabels.ItemNumber;
         labelItemDescription.Text = FormLabels.ItemDescription;
         labelNotes.Text = FormLabels.Notes;

         // These values replace the designer's MaxLength of 30. Description allows 80 characters,
         // and Notes has no practical limit.
         textItemDescription.MaxLength = 80;
         textNotes.MaxLength = 999999;
         // Only Notes gains a vertical scroll bar here, and the description box stays without one.
         textNotes.ScrollBars = ScrollBars.Vertical;
      }
      void InspectionCheckListEditControl_Resize(object sender, EventArgs e)
      {
         // The text boxes start at x=188, so Width - 220 leaves a 32 px right margin. At the
         // designed width of 1192 they are 972 wide.
         textItemDescription.Width = Width - 220;
         textNotes.Width = Width - 220;
         // Notes starts at y=182, so at the designed height of 502 it is 297 px tall and ends at
         // 479, leaving 23 px. The live inspection panel subtracts 230 instead.
         textNotes.Height = Height - 205;
      }
      void InspectionCheckListEditControl_SetFocusToFirstControl(object sender, EventArgs e)
      {
         // Focus goes to item number, the first input in tab order.
         numberItemNumber.Focus();
      }
   }
}
