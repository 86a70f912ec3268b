using System;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard
{
    /// <summary>
    /// Base of every form the main window opens as an MDI child. The main window finds an open
    /// form again by its FormNumber and sets IsReadOnly from the user's permissions after
    /// InitializeForm has run.
    /// </summary>
    public class StandardForm : Form
    {
        /// <summary>
        /// Raised on every assignment of IsReadOnly, also when the value does not change, so a
        /// form that is opened with edit rights still sets its controls' modes.
        /// </summary>
        protected event EventHandler ReadOnlyChanged;

        public ConnectionObject PririRixConnection;

        public string HelpTopic;

        private FormNumbers formNumber;
        private bool isReadOnly = false;

        public StandardForm()
        {
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        }

        /// <summary>
        /// Stores the form number and the connection. Subclasses call this first and then build
        /// their data and controls.
        /// </summary>
        public virtual void InitializeForm(FormNumbers _FormNumber, ConnectionObject _PririRixConnection)
        {
            this.formNumber = _FormNumber;
            this.PririRixConnection = _PririRixConnection;
        }

        public FormNumbers FormNumber
        {
            get { return formNumber; }
            set { formNumber = value; }
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set
            {
                isReadOnly = value;
                if (ReadOnlyChanged != null)
                    ReadOnlyChanged(this, new EventArgs());
            }
        }
    }
}
