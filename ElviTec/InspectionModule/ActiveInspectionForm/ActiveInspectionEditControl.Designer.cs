namespace ElviTec.InspectionModule.ActiveInspectionForm {

    partial class ActiveInspectionEditControl {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.numberActiveInspectionID = new ElviTec.Core.Controls.NumberStandard();
            this.listLocationCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.textLocationDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelActiveInspectionID = new System.Windows.Forms.Label();
            this.labelLocationCode = new System.Windows.Forms.Label();
            this.labelInspectionStatus = new System.Windows.Forms.Label();
            this.tabActiveInspectionControl = new System.Windows.Forms.TabControl();
            this.tabActiveInspection = new System.Windows.Forms.TabPage();
            this.textNotes = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelNotes = new System.Windows.Forms.Label();
            this.dateScheduledDate = new ElviTec.Core.Controls.DateStandard();
            this.labelScheduledDate = new System.Windows.Forms.Label();
            this.listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelEmployeeCode = new System.Windows.Forms.Label();
            this.labelLocationDescription = new System.Windows.Forms.Label();
            this.tabCheckList = new System.Windows.Forms.TabPage();
            this.tabRecommendations = new System.Windows.Forms.TabPage();
            this.tabPDF_Files = new System.Windows.Forms.TabPage();
            this.tabPictures = new System.Windows.Forms.TabPage();
            this.comboInspectionStatus = new ElviTec.Core.Controls.ComboBoxCtrl();
            this.tabActiveInspectionControl.SuspendLayout();
            this.tabActiveInspection.SuspendLayout();
            this.SuspendLayout();
            // 
            // numberActiveInspectionID
            // 
            this.numberActiveInspectionID.DecimalPlaces = 0;
            this.numberActiveInspectionID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberActiveInspectionID.ForeColor = System.Drawing.Color.Black;
            this.numberActiveInspectionID.Location = new System.Drawing.Point(270, 81);
            this.numberActiveInspectionID.MaximumSize = new System.Drawing.Size(80, 21);
            this.numberActiveInspectionID.MaxLength = 9;
            this.numberActiveInspectionID.MaxValue = 999999999;
            this.numberActiveInspectionID.MinimumSize = new System.Drawing.Size(80, 21);
            this.numberActiveInspectionID.MinValue = -999999999;
            this.numberActiveInspectionID.Name = "numberActiveInspectionID";
            this.numberActiveInspectionID.NumberType = ElviTec.Core.Controls.NumberTypes.Integer;
            this.numberActiveInspectionID.NumberValue = 0D;
            this.numberActiveInspectionID.Precision = 0;
            this.numberActiveInspectionID.Size = new System.Drawing.Size(80, 22);
            this.numberActiveInspectionID.TabIndex = 2;
            this.numberActiveInspectionID.Text = "0";
            this.numberActiveInspectionID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listLocationCode
            // 
            this.listLocationCode.AllowNullValue = false;
            this.listLocationCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listLocationCode.BackColor = System.Drawing.Color.Transparent;
            this.listLocationCode.CanAddRecord = true;
            this.listLocationCode.DefaultFilter = "NO FILTER";
            this.listLocationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listLocationCode.HasShortCutKey = true;
            this.listLocationCode.HasUnknownCode = true;
            this.listLocationCode.IsNumericField = false;
            this.listLocationCode.Location = new System.Drawing.Point(176, 105);
            this.listLocationCode.Margin = new System.Windows.Forms.Padding(10);
            this.listLocationCode.MaximumLength = 32767;
            this.listLocationCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listLocationCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listLocationCode.Name = "listLocationCode";
            this.listLocationCode.PrimaryKey = 0;
            this.listLocationCode.RequireKey = true;
            this.listLocationCode.Size = new System.Drawing.Size(285, 22);
            this.listLocationCode.TabIndex = 9;
            // 
            // textLocationDescription
            // 
            this.textLocationDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationDescription.Location = new System.Drawing.Point(177, 134);
            this.textLocationDescription.MaxLength = 30;
            this.textLocationDescription.Multiline = true;
            this.textLocationDescription.Name = "textLocationDescription";
            this.textLocationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textLocationDescription.Size = new System.Drawing.Size(853, 64);
            this.textLocationDescription.TabIndex = 11;
            // 
            // labelActiveInspectionID
            // 
            this.labelActiveInspectionID.AutoSize = true;
            this.labelActiveInspectionID.Location = new System.Drawing.Point(162, 84);
            this.labelActiveInspectionID.Name = "labelActiveInspectionID";
            this.labelActiveInspectionID.Size = new System.Drawing.Size(102, 15);
            this.labelActiveInspectionID.TabIndex = 1;
            this.labelActiveInspectionID.Text = "labelInspectionID";
            // 
            // labelLocationCode
            // 
            this.labelLocationCode.AutoSize = true;
            this.labelLocationCode.Location = new System.Drawing.Point(25, 108);
            this.labelLocationCode.Name = "labelLocationCode";
            this.labelLocationCode.Size = new System.Drawing.Size(110, 15);
            this.labelLocationCode.TabIndex = 8;
            this.labelLocationCode.Text = "labelLocationCode";
            // 
            // labelInspectionStatus
            // 
            this.labelInspectionStatus.AutoSize = true;
            this.labelInspectionStatus.Location = new System.Drawing.Point(677, 84);
            this.labelInspectionStatus.Name = "labelInspectionStatus";
            this.labelInspectionStatus.Size = new System.Drawing.Size(68, 15);
            this.labelInspectionStatus.TabIndex = 3;
            this.labelInspectionStatus.Text = "labelStatus";
            // 
            // tabActiveInspectionControl
            // 
            this.tabActiveInspectionControl.Controls.Add(this.tabActiveInspection);
            this.tabActiveInspectionControl.Controls.Add(this.tabCheckList);
            this.tabActiveInspectionControl.Controls.Add(this.tabRecommendations);
            this.tabActiveInspectionControl.Controls.Add(this.tabPDF_Files);
            this.tabActiveInspectionControl.Controls.Add(this.tabPictures);
            this.tabActiveInspectionControl.Location = new System.Drawing.Point(22, 126);
            this.tabActiveInspectionControl.Name = "tabActiveInspectionControl";
            this.tabActiveInspectionControl.SelectedIndex = 0;
            this.tabActiveInspectionControl.Size = new System.Drawing.Size(1081, 486);
            this.tabActiveInspectionControl.TabIndex = 5;
            // 
            // tabActiveInspection
            // 
            this.tabActiveInspection.Controls.Add(this.textNotes);
            this.tabActiveInspection.Controls.Add(this.labelNotes);
            this.tabActiveInspection.Controls.Add(this.dateScheduledDate);
            this.tabActiveInspection.Controls.Add(this.labelScheduledDate);
            this.tabActiveInspection.Controls.Add(this.listLocationCode);
            this.tabActiveInspection.Controls.Add(this.listEmployeeCode);
            this.tabActiveInspection.Controls.Add(this.labelEmployeeCode);
            this.tabActiveInspection.Controls.Add(this.textLocationDescription);
            this.tabActiveInspection.Controls.Add(this.labelLocationCode);
            this.tabActiveInspection.Controls.Add(this.labelLocationDescription);
            this.tabActiveInspection.Location = new System.Drawing.Point(4, 24);
            this.tabActiveInspection.Name = "tabActiveInspection";
            this.tabActiveInspection.Padding = new System.Windows.Forms.Padding(3);
            this.tabActiveInspection.Size = new System.Drawing.Size(1073, 458);
            this.tabActiveInspection.TabIndex = 0;
            this.tabActiveInspection.Text = "tabActiveInspection";
            this.tabActiveInspection.UseVisualStyleBackColor = true;
            // 
            // textNotes
            // 
            this.textNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textNotes.Location = new System.Drawing.Point(176, 221);
            this.textNotes.MaxLength = 30;
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNotes.Size = new System.Drawing.Size(854, 207);
            this.textNotes.TabIndex = 13;
            // 
            // labelNotes
            // 
            this.labelNotes.AutoSize = true;
            this.labelNotes.Location = new System.Drawing.Point(25, 224);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(66, 15);
            this.labelNotes.TabIndex = 12;
            this.labelNotes.Text = "labelNotes";
            // 
            // dateScheduledDate
            // 
            this.dateScheduledDate.DateValue = null;
            this.dateScheduledDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateScheduledDate.Location = new System.Drawing.Point(176, 48);
            this.dateScheduledDate.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateScheduledDate.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateScheduledDate.Name = "dateScheduledDate";
            this.dateScheduledDate.Size = new System.Drawing.Size(80, 21);
            this.dateScheduledDate.TabIndex = 1;
            // 
            // labelScheduledDate
            // 
            this.labelScheduledDate.AutoSize = true;
            this.labelScheduledDate.Location = new System.Drawing.Point(25, 51);
            this.labelScheduledDate.Name = "labelScheduledDate";
            this.labelScheduledDate.Size = new System.Drawing.Size(119, 15);
            this.labelScheduledDate.TabIndex = 0;
            this.labelScheduledDate.Text = "labelScheduledDate";
            // 
            // listEmployeeCode
            // 
            this.listEmployeeCode.AllowNullValue = false;
            this.listEmployeeCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listEmployeeCode.BackColor = System.Drawing.Color.Transparent;
            this.listEmployeeCode.CanAddRecord = true;
            this.listEmployeeCode.DefaultFilter = "NO FILTER";
            this.listEmployeeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listEmployeeCode.HasShortCutKey = true;
            this.listEmployeeCode.HasUnknownCode = true;
            this.listEmployeeCode.IsNumericField = false;
            this.listEmployeeCode.Location = new System.Drawing.Point(177, 76);
            this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            this.listEmployeeCode.MaximumLength = 32767;
            this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.Name = "listEmployeeCode";
            this.listEmployeeCode.PrimaryKey = 0;
            this.listEmployeeCode.RequireKey = true;
            this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.TabIndex = 7;
            // 
            // labelEmployeeCode
            // 
            this.labelEmployeeCode.AutoSize = true;
            this.labelEmployeeCode.Location = new System.Drawing.Point(25, 80);
            this.labelEmployeeCode.Name = "labelEmployeeCode";
            this.labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
            this.labelEmployeeCode.TabIndex = 6;
            this.labelEmployeeCode.Text = "labelEmployeeCode";
            // 
            // labelLocationDescription
            // 
            this.labelLocationDescription.AutoSize = true;
            this.labelLocationDescription.Location = new System.Drawing.Point(25, 137);
            this.labelLocationDescription.Name = "labelLocationDescription";
            this.labelLocationDescription.Size = new System.Drawing.Size(143, 15);
            this.labelLocationDescription.TabIndex = 10;
            this.labelLocationDescription.Text = "labelLocationDescription";
            // 
            // tabCheckList
            // 
            this.tabCheckList.Location = new System.Drawing.Point(4, 24);
            this.tabCheckList.Name = "tabCheckList";
            this.tabCheckList.Size = new System.Drawing.Size(1073, 458);
            this.tabCheckList.TabIndex = 3;
            this.tabCheckList.Text = "tabCheckList";
            this.tabCheckList.UseVisualStyleBackColor = true;
            // 
            // tabRecommendations
            // 
            this.tabRecommendations.Location = new System.Drawing.Point(4, 24);
            this.tabRecommendations.Name = "tabRecommendations";
            this.tabRecommendations.Size = new System.Drawing.Size(1073, 458);
            this.tabRecommendations.TabIndex = 4;
            this.tabRecommendations.Text = "tabRecommendations";
            this.tabRecommendations.UseVisualStyleBackColor = true;
            // 
            // tabPDF_Files
            // 
            this.tabPDF_Files.Location = new System.Drawing.Point(4, 24);
            this.tabPDF_Files.Name = "tabPDF_Files";
            this.tabPDF_Files.Size = new System.Drawing.Size(1073, 458);
            this.tabPDF_Files.TabIndex = 2;
            this.tabPDF_Files.Text = "tabPDF_Files";
            this.tabPDF_Files.UseVisualStyleBackColor = true;
            // 
            // tabPictures
            // 
            this.tabPictures.Location = new System.Drawing.Point(4, 24);
            this.tabPictures.Name = "tabPictures";
            this.tabPictures.Size = new System.Drawing.Size(1073, 458);
            this.tabPictures.TabIndex = 5;
            this.tabPictures.Text = "tabPictures";
            this.tabPictures.UseVisualStyleBackColor = true;
            // 
            // comboInspectionStatus
            // 
            this.comboInspectionStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInspectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboInspectionStatus.FormattingEnabled = true;
            this.comboInspectionStatus.Location = new System.Drawing.Point(751, 81);
            this.comboInspectionStatus.Name = "comboInspectionStatus";
            this.comboInspectionStatus.Size = new System.Drawing.Size(121, 23);
            this.comboInspectionStatus.TabIndex = 4;
            // 
            // ActiveInspectionEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.comboInspectionStatus);
            this.Controls.Add(this.tabActiveInspectionControl);
            this.Controls.Add(this.labelInspectionStatus);
            this.Controls.Add(this.labelActiveInspectionID);
            this.Controls.Add(this.numberActiveInspectionID);
            this.Name = "ActiveInspectionEditControl";
            this.Size = new System.Drawing.Size(1130, 630);
            this.Controls.SetChildIndex(this.numberActiveInspectionID, 0);
            this.Controls.SetChildIndex(this.labelActiveInspectionID, 0);
            this.Controls.SetChildIndex(this.labelInspectionStatus, 0);
            this.Controls.SetChildIndex(this.tabActiveInspectionControl, 0);
            this.Controls.SetChildIndex(this.comboInspectionStatus, 0);
            this.tabActiveInspectionControl.ResumeLayout(false);
            this.tabActiveInspection.ResumeLayout(false);
            this.tabActiveInspection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ElviTec.Core.Controls.NumberStandard numberActiveInspectionID;
        private ElviTec.Core.Controls.ListBoxStandard listLocationCode;
        private ElviTec.Core.Controls.TextBoxCtrl textLocationDescription;
        private System.Windows.Forms.Label labelActiveInspectionID;
        private System.Windows.Forms.Label labelLocationCode;
        private System.Windows.Forms.Label labelInspectionStatus;
        private System.Windows.Forms.TabControl tabActiveInspectionControl;
        private System.Windows.Forms.TabPage tabActiveInspection;
        private System.Windows.Forms.TabPage tabPDF_Files;
        private System.Windows.Forms.Label labelLocationDescription;
        private ElviTec.Core.Controls.ListBoxStandard listEmployeeCode;
        private System.Windows.Forms.Label labelEmployeeCode;
        private ElviTec.Core.Controls.ComboBoxCtrl comboInspectionStatus;
        private ElviTec.Core.Controls.TextBoxCtrl textNotes;
        private System.Windows.Forms.Label labelNotes;
        private ElviTec.Core.Controls.DateStandard dateScheduledDate;
        private System.Windows.Forms.Label labelScheduledDate;
        private System.Windows.Forms.TabPage tabCheckList;
        private System.Windows.Forms.TabPage tabRecommendations;
        private System.Windows.Forms.TabPage tabPictures;
        private ActiveInspectionPDFControl PDFControl;
        private ActiveInspectionCheckListControl CheckListControl;
        private ActiveInspectionRecommendationControl RecommendationControl;
        private ActiveInspectionPictureControl PictureControl;
    }
}
