using System;
using System.Windows.Forms;

namespace ElviTec.Core.Controls
{
    /// <summary>
    /// Date and time editor: a DateStandard and a TimeStandard side by side. DateValue is null
    /// when the date box is empty, otherwise the date with the time of day from the time box.
    /// </summary>
    public class DateTimeStandard : UserControl
    {
        private DateStandard dateStandard;
        private TimeStandard timeStandard;

        public DateTimeStandard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dateStandard = new DateStandard();
            this.timeStandard = new TimeStandard();
            this.SuspendLayout();
            // 
            // dateStandard
            // 
            this.dateStandard.Location = new System.Drawing.Point(0, 0);
            this.dateStandard.Name = "dateStandard";
            this.dateStandard.TabIndex = 0;
            // 
            // timeStandard
            // 
            this.timeStandard.Location = new System.Drawing.Point(86, 0);
            this.timeStandard.Name = "timeStandard";
            this.timeStandard.TabIndex = 1;
            // 
            // DateTimeStandard
            // 
            this.Controls.Add(this.dateStandard);
            this.Controls.Add(this.timeStandard);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "DateTimeStandard";
            this.Size = new System.Drawing.Size(150, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Setting hands the value to both boxes, which check it as if it had been typed: the date
        /// box keeps the date, the time box the time of day. Null, DBNull or empty text clears
        /// both.
        /// </summary>
        public object DateValue
        {
            get
            {
                if (dateStandard.DateValue == null)
                    return null;

                DateTime value = Convert.ToDateTime(dateStandard.DateValue).Date;
                if (timeStandard.TimeValue != null)
                    value = value + Convert.ToDateTime(timeStandard.TimeValue).TimeOfDay;
                return value;
            }
            set
            {
                dateStandard.DateValue = value;
                timeStandard.TimeValue = value;
            }
        }
    }
}
