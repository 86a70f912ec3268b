using System;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard
{
    /// <summary>
    /// A StandardForm that works on one data provider. Subclasses create FormData in a
    /// CreateDataClassEvent handler and their controls in an InitializeFormControls handler;
    /// FormSubControl runs the same two events for the sub-lists inside an edit control.
    /// </summary>
    public class StandardDataForm : StandardForm
    {
        #region ** Components Event Declarations **

        protected event EventHandler CreateDataClassEvent;
        protected event EventHandler InitializeFormControls;

        #endregion

        #region ** Form Members **

        protected FormDataProvider FormData;

        #endregion

        /// <summary>
        /// FormNumber and PririRixConnection are set before the events run, so the handlers can
        /// hand both to the data provider. The data class is created before the controls.
        /// </summary>
        public override void InitializeForm(FormNumbers _FormNumber, ConnectionObject _PririRixConnection)
        {
            base.InitializeForm(_FormNumber, _PririRixConnection);

            try
            {
                if (CreateDataClassEvent != null)
                    CreateDataClassEvent(this, new System.EventArgs());

                //Instantiate Form Controls
                if (InitializeFormControls != null)
                    InitializeFormControls(this, new System.EventArgs());
            }
            catch (Exception sqlE)
            {
                ErrorMessageForm sqlErrorForm = new ErrorMessageForm();
                sqlErrorForm.GenericError("Line #:  29", "ElviTec.Core.Standard.StandardDataForm - InitializeForm", sqlE);
                sqlErrorForm.ShowDialog();
            }
        }
    }
}
