/*
 * Base user control that stores a connection, form number, header ID, unit ID and read-only flag
 * for derived reminder controls, and lets them raise UpdateMessages and ReadOnlyChanged
 * notifications. Callers supply the context through one of the two InitializeControl overloads or
 * the properties.
 */
using ElviTec.Core.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Utilities.Reminders
{
    public class BaseRemindersControl : UserControl
    {
        public ConnectionObject PririRixConnection;

        public event EventHandler UpdateMessages;
        public event EventHandler ReadOnlyChanged;

        /// <summary>
        /// Starts as a freshly constructed FormNumbers, which the one-argument InitializeControl
        /// leaves in place.
        /// </summary>
        private Constants.FormNumbers formNumber = new Constants.FormNumbers();
        private bool isReadOnly;
        private int roHeaderID;
        private int unitID;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not on the finalizer path where
            // disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        public BaseRemindersControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the connection is set; roHeaderID, unitID and formNumber keep whatever values they
        /// already hold.
        /// </summary>
        public virtual void InitializeControl(ConnectionObject _PririRixConnection)
        {
            this.PririRixConnection = _PririRixConnection;
        }

        /// <summary>
        /// Overwrites all four stored values, so a repeated call replaces the previous context
        /// entirely.
        /// </summary>
        public virtual void InitializeControl(Constants.FormNumbers _formNumber, ConnectionObject _PririRixConnection, int _roHeaderID, int _unitID)
        {
            this.PririRixConnection = _PririRixConnection;
            this.roHeaderID = _roHeaderID;
            this.unitID = _unitID;
            this.formNumber = _formNumber;
        }

        /// <summary>
        /// With no handler attached, nothing happens.
        /// </summary>
        public void OnUpdateMessages()
        {
            if (UpdateMessages != null)
                UpdateMessages(this, new EventArgs());
        }

        public Constants.FormNumbers FormNumber { get => formNumber; set => formNumber = value; }
        public bool IsReadOnly
        {
            get => isReadOnly;
            // The field is stored before ReadOnlyChanged fires, so handlers read the new
            // IsReadOnly; it fires on every assignment, even when the value is unchanged.
            set
            {
                isReadOnly = value;
                if (ReadOnlyChanged != null)
                    ReadOnlyChanged(this, new EventArgs());
            }
        }
        public int ROHeaderID { get => roHeaderID; set => roHeaderID = value; }
        public int UnitID { get => unitID; set => unitID = value; }
    }
}
