#pragma warning disable 1591

namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentRecommendation
{
    partial class IncidentRecommendationEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentRecommendationEditControl));
            this.textRecommendation = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelRecommendation = new System.Windows.Forms.Label();
            this.listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelEmployeeCode = new System.Windows.Forms.Label();
            this.textFirstName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textLastName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelResponsiblePerson = new System.Windows.Forms.Label();
            this.labelJobTitle = new System.Windows.Forms.Label();
            this.listJobTitle = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textEmail = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCellPhone = new System.Windows.Forms.Label();
            this.labelWorkPhone = new System.Windows.Forms.Label();
            this.phoneWork = new ElviTec.Core.Controls.PhoneNumber();
            this.phoneCell = new ElviTec.Core.Controls.PhoneNumber();
            this.dateRecommendationDate = new ElviTec.Core.Controls.DateTimeStandard();
            this.labelRecommendationDate = new System.Windows.Forms.Label();
            this.checkCompleted = new ElviTec.Core.Controls.CheckBoxCtrl();
            this.labelCompleted = new System.Windows.Forms.Label();
            this.dateCompletedDate = new ElviTec.Core.Controls.DateTimeStandard();
            this.labelCompletedDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textRecommendation
            // 
            this.textRecommendation.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textRecommendation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textRecommendation.Location = new System.Drawing.Point(203, 243);
            this.textRecommendation.MaxLength = 30;
            this.textRecommendation.Multiline = true;
            this.textRecommendation.Name = "textRecommendation";
            this.textRecommendation.Size = new System.Drawing.Size(819, 225);
            this.textRecommendation.TabIndex = 21;
            // 
            // labelRecommendation
            // 
            this.labelRecommendation.AutoSize = true;
            this.labelRecommendation.Location = new System.Drawing.Point(42, 245);
            this.labelRecommendation.Name = "labelRecommendation";
            this.labelRecommendation.Size = new System.Drawing.Size(133, 15);
            this.labelRecommendation.TabIndex = 20;
            this.labelRecommendation.Text = "labelRecommendation";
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
            this.listEmployeeCode.Location = new System.Drawing.Point(203, 124);
            this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            this.listEmployeeCode.MaximumLength = 32767;
            this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.Name = "listEmployeeCode";
            this.listEmployeeCode.PrimaryKey = 0;
            this.listEmployeeCode.RequireKey = true;
            this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.TabIndex = 4;
            // 
            // labelEmployeeCode
            // 
            this.labelEmployeeCode.AutoSize = true;
            this.labelEmployeeCode.Location = new System.Drawing.Point(42, 127);
            this.labelEmployeeCode.Name = "labelEmployeeCode";
            this.labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
            this.labelEmployeeCode.TabIndex = 3;
            this.labelEmployeeCode.Text = "labelEmployeeCode";
            // 
            // textFirstName
            // 
            this.textFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textFirstName.Location = new System.Drawing.Point(203, 154);
            this.textFirstName.MaxLength = 30;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(108, 21);
            this.textFirstName.TabIndex = 6;
            // 
            // textLastName
            // 
            this.textLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLastName.Location = new System.Drawing.Point(314, 154);
            this.textLastName.MaxLength = 30;
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(147, 21);
            this.textLastName.TabIndex = 7;
            // 
            // labelResponsiblePerson
            // 
            this.labelResponsiblePerson.AutoSize = true;
            this.labelResponsiblePerson.Location = new System.Drawing.Point(42, 157);
            this.labelResponsiblePerson.Name = "labelResponsiblePerson";
            this.labelResponsiblePerson.Size = new System.Drawing.Size(142, 15);
            this.labelResponsiblePerson.TabIndex = 5;
            this.labelResponsiblePerson.Text = "labelResponsiblePerson";
            // 
            // labelJobTitle
            // 
            this.labelJobTitle.AutoSize = true;
            this.labelJobTitle.Location = new System.Drawing.Point(42, 189);
            this.labelJobTitle.Name = "labelJobTitle";
            this.labelJobTitle.Size = new System.Drawing.Size(77, 15);
            this.labelJobTitle.TabIndex = 8;
            this.labelJobTitle.Text = "labelJobTitle";
            // 
            // listJobTitle
            // 
            this.listJobTitle.AllowNullValue = false;
            this.listJobTitle.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listJobTitle.BackColor = System.Drawing.Color.Transparent;
            this.listJobTitle.CanAddRecord = true;
            this.listJobTitle.DefaultFilter = "NO FILTER";
            this.listJobTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listJobTitle.HasShortCutKey = true;
            this.listJobTitle.HasUnknownCode = true;
            this.listJobTitle.IsNumericField = false;
            this.listJobTitle.Location = new System.Drawing.Point(203, 185);
            this.listJobTitle.Margin = new System.Windows.Forms.Padding(10);
            this.listJobTitle.MaximumLength = 32767;
            this.listJobTitle.MaximumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.MinimumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.Name = "listJobTitle";
            this.listJobTitle.PrimaryKey = 0;
            this.listJobTitle.RequireKey = true;
            this.listJobTitle.Size = new System.Drawing.Size(285, 22);
            this.listJobTitle.TabIndex = 9;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(42, 218);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(66, 15);
            this.labelEmail.TabIndex = 10;
            this.labelEmail.Text = "labelEmail";
            // 
            // textEmail
            // 
            this.textEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmail.Location = new System.Drawing.Point(203, 215);
            this.textEmail.MaxLength = 30;
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(374, 21);
            this.textEmail.TabIndex = 11;
            // 
            // labelCellPhone
            // 
            this.labelCellPhone.AutoSize = true;
            this.labelCellPhone.Location = new System.Drawing.Point(733, 156);
            this.labelCellPhone.Name = "labelCellPhone";
            this.labelCellPhone.Size = new System.Drawing.Size(91, 15);
            this.labelCellPhone.TabIndex = 18;
            this.labelCellPhone.Text = "labelCellPhone";
            // 
            // labelWorkPhone
            // 
            this.labelWorkPhone.AutoSize = true;
            this.labelWorkPhone.Location = new System.Drawing.Point(733, 127);
            this.labelWorkPhone.Name = "labelWorkPhone";
            this.labelWorkPhone.Size = new System.Drawing.Size(98, 15);
            this.labelWorkPhone.TabIndex = 16;
            this.labelWorkPhone.Text = "labelWorkPhone";
            // 
            // phoneWork
            // 
            this.phoneWork.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneWork.Location = new System.Drawing.Point(894, 124);
            this.phoneWork.MaxLength = 15;
            this.phoneWork.Name = "phoneWork";
            this.phoneWork.Size = new System.Drawing.Size(105, 21);
            this.phoneWork.TabIndex = 17;
            // 
            // phoneCell
            // 
            this.phoneCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneCell.Location = new System.Drawing.Point(894, 153);
            this.phoneCell.MaxLength = 15;
            this.phoneCell.Name = "phoneCell";
            this.phoneCell.Size = new System.Drawing.Size(105, 21);
            this.phoneCell.TabIndex = 19;
            // 
            // dateRecommendationDate
            // 
            this.dateRecommendationDate.DateValue = ((object)(resources.GetObject("dateRecommendationDate.DateValue")));
            this.dateRecommendationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateRecommendationDate.Location = new System.Drawing.Point(203, 95);
            this.dateRecommendationDate.Name = "dateRecommendationDate";
            this.dateRecommendationDate.Size = new System.Drawing.Size(150, 21);
            this.dateRecommendationDate.TabIndex = 2;
            // 
            // labelRecommendationDate
            // 
            this.labelRecommendationDate.AutoSize = true;
            this.labelRecommendationDate.Location = new System.Drawing.Point(42, 98);
            this.labelRecommendationDate.Name = "labelRecommendationDate";
            this.labelRecommendationDate.Size = new System.Drawing.Size(159, 15);
            this.labelRecommendationDate.TabIndex = 1;
            this.labelRecommendationDate.Text = "labelRecommendationDate";
            // 
            // checkCompleted
            // 
            this.checkCompleted.AutoSize = true;
            this.checkCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkCompleted.Location = new System.Drawing.Point(585, 96);
            this.checkCompleted.Name = "checkCompleted";
            this.checkCompleted.Size = new System.Drawing.Size(46, 19);
            this.checkCompleted.TabIndex = 13;
            this.checkCompleted.Text = "Yes";
            // 
            // labelCompleted
            // 
            this.labelCompleted.AutoSize = true;
            this.labelCompleted.Location = new System.Drawing.Point(471, 98);
            this.labelCompleted.Name = "labelCompleted";
            this.labelCompleted.Size = new System.Drawing.Size(94, 15);
            this.labelCompleted.TabIndex = 12;
            this.labelCompleted.Text = "labelCompleted";
            // 
            // dateCompletedDate
            // 
            this.dateCompletedDate.DateValue = ((object)(resources.GetObject("dateCompletedDate.DateValue")));
            this.dateCompletedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateCompletedDate.Location = new System.Drawing.Point(894, 95);
            this.dateCompletedDate.Name = "dateCompletedDate";
            this.dateCompletedDate.Size = new System.Drawing.Size(150, 21);
            this.dateCompletedDate.TabIndex = 15;
            // 
            // labelCompletedDate
            // 
            this.labelCompletedDate.AutoSize = true;
            this.labelCompletedDate.Location = new System.Drawing.Point(733, 98);
            this.labelCompletedDate.Name = "labelCompletedDate";
            this.labelCompletedDate.Size = new System.Drawing.Size(120, 15);
            this.labelCompletedDate.TabIndex = 14;
            this.labelCompletedDate.Text = "labelCompletedDate";
            // 
            // IncidentRecommendationEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateCompletedDate);
            this.Controls.Add(this.labelCompletedDate);
            this.Controls.Add(this.labelCompleted);
            this.Controls.Add(this.checkCompleted);
            this.Controls.Add(this.dateRecommendationDate);
            this.Controls.Add(this.labelRecommendationDate);
            this.Controls.Add(this.labelCellPhone);
            this.Controls.Add(this.labelWorkPhone);
            this.Controls.Add(this.phoneWork);
            this.Controls.Add(this.phoneCell);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.labelJobTitle);
            this.Controls.Add(this.listJobTitle);
            this.Controls.Add(this.listEmployeeCode);
            this.Controls.Add(this.labelEmployeeCode);
            this.Controls.Add(this.textFirstName);
            this.Controls.Add(this.textLastName);
            this.Controls.Add(this.labelResponsiblePerson);
            this.Controls.Add(this.textRecommendation);
            this.Controls.Add(this.labelRecommendation);
            this.Name = "IncidentRecommendationEditControl";
            this.Size = new System.Drawing.Size(1192, 502);
            this.Controls.SetChildIndex(this.labelRecommendation, 0);
            this.Controls.SetChildIndex(this.textRecommendation, 0);
            this.Controls.SetChildIndex(this.labelResponsiblePerson, 0);
            this.Controls.SetChildIndex(this.textLastName, 0);
            this.Controls.SetChildIndex(this.textFirstName, 0);
            this.Controls.SetChildIndex(this.labelEmployeeCode, 0);
            this.Controls.SetChildIndex(this.listEmployeeCode, 0);
            this.Controls.SetChildIndex(this.listJobTitle, 0);
            this.Controls.SetChildIndex(this.labelJobTitle, 0);
            this.Controls.SetChildIndex(this.textEmail, 0);
            this.Controls.SetChildIndex(this.labelEmail, 0);
            this.Controls.SetChildIndex(this.phoneCell, 0);
            this.Controls.SetChildIndex(this.phoneWork, 0);
            this.Controls.SetChildIndex(this.labelWorkPhone, 0);
            this.Controls.SetChildIndex(this.labelCellPhone, 0);
            this.Controls.SetChildIndex(this.labelRecommendationDate, 0);
            this.Controls.SetChildIndex(this.dateRecommendationDate, 0);
            this.Controls.SetChildIndex(this.checkCompleted, 0);
            this.Controls.SetChildIndex(this.labelCompleted, 0);
            this.Controls.SetChildIndex(this.labelCompletedDate, 0);
            this.Controls.SetChildIndex(this.dateCompletedDate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private ElviTec.Core.Controls.TextBoxCtrl textRecommendation;
        private System.Windows.Forms.Label labelRecommendation;
        private ElviTec.Core.Controls.ListBoxStandard listEmployeeCode;
        private System.Windows.Forms.Label labelEmployeeCode;
        private ElviTec.Core.Controls.TextBoxCtrl textFirstName;
        private ElviTec.Core.Controls.TextBoxCtrl textLastName;
        private System.Windows.Forms.Label labelResponsiblePerson;
        private System.Windows.Forms.Label labelJobTitle;
        private ElviTec.Core.Controls.ListBoxStandard listJobTitle;
        private System.Windows.Forms.Label labelEmail;
        private ElviTec.Core.Controls.TextBoxCtrl textEmail;
        private System.Windows.Forms.Label labelCellPhone;
        private System.Windows.Forms.Label labelWorkPhone;
        private ElviTec.Core.Controls.PhoneNumber phoneWork;
        private ElviTec.Core.Controls.PhoneNumber phoneCell;
        private ElviTec.Core.Controls.DateTimeStandard dateRecommendationDate;
        private System.Windows.Forms.Label labelRecommendationDate;
        private ElviTec.Core.Controls.CheckBoxCtrl checkCompleted;
        private System.Windows.Forms.Label labelCompleted;
        private ElviTec.Core.Controls.DateTimeStandard dateCompletedDate;
        private System.Windows.Forms.Label labelCompletedDate;
    }
}
