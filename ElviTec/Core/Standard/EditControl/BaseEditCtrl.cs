using System;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.Core.Standard.EditControl
{
    /// <summary>
    /// Base of the edit controls. The form passes in its data provider through SetFormData; the
    /// subclasses then set up their controls and bind them to the provider's current row.
    /// </summary>
    public class BaseEditCtrl : UserControl
    {
        #region Declarations

        protected event EventHandler InitializeControls;
        protected event EventHandler BindControlsEvent;
        protected event EventHandler HasNewButtonChangedEvent;

        protected FormDataProvider FormData;

        public string HelpTopic;

        private bool hasNewButton = true;

        #endregion

        /// <summary>
        /// The form passes in the data provider object. InitializeControls runs before
        /// BindControlsEvent, so lists, item lists and number types are set up before the
        /// bindings push the row's values into them.
        /// </summary>
        /// <param name="value">an instance of the data provider</param>
        public void SetFormData(FormDataProvider value)
        {
            this.FormData = value;
            if (value != null)
            {
                if (this.InitializeControls != null)
                    this.InitializeControls(this, new EventArgs());
                if (this.BindControlsEvent != null)
                    this.BindControlsEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Some edit controls may not want a New button; the subclass shows or hides it when
        /// HasNewButtonChangedEvent is raised.
        /// </summary>
        public bool HasNewButton
        {
            get { return hasNewButton; }
            set
            {
                hasNewButton = value;
                if (this.HasNewButtonChangedEvent != null)
                    this.HasNewButtonChangedEvent(this, new EventArgs());
            }
        }
    }
}
