/*
 * Designer for the standard list box that replaces the default snaplines with the four edges at
 * offset 0 and a text baseline 17 pixels from the top. The form designer can then align the
 * control's text with neighbouring controls.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;


namespace ElviTec.Core.Controls
{
    /// <summary>
    /// Summary description for ListBoxStandardDesigner.
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public class ListBoxStandardDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        #region Methods
        /// <summary>
        /// Defers to the base designer; all custom behaviour is in SnapLines.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }
        #endregion
        #region Properites
        /// <summary>
        /// A new array is built on every read, and the base designer's snaplines are not included.
        /// </summary>
        public override IList SnapLines
		{
			get
			{
                return new SnapLine[] { 
                    new SnapLine(SnapLineType.Bottom, 0), 
                    new SnapLine(SnapLineType.Top, 0),
                    new SnapLine(SnapLineType.Left, 0), 
                    new SnapLine(SnapLineType.Right, 0), 
                    new SnapLine(SnapLineType.Baseline, 17)};
			}
        }
        #endregion

    }
}
