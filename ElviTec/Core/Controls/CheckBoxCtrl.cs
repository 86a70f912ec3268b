/*
 * Attaches CheckBoxStandardDesigner to CheckBoxCtrl so the designer shows its snap lines, and
 * holds the components container that the Dispose override releases.
 */
namespace ElviTec.Core.Controls
{
    using System.Security.Permissions;
    using System.ComponentModel;
  
    using System.Windows.Forms;    
    using System.Windows.Forms.Design;
  
    using ElviTec.Core.ResourceFiles;

    [DesignerAttribute(typeof(CheckBoxStandardDesigner))]
    public partial class CheckBoxCtrl : CheckBox
    {
        #region ==== Components =====
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
