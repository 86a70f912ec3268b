/*
 * Declares a DataGridView subclass that adds no members or behavior.
 */
using System.Windows.Forms;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;

namespace ElviTec.Core.Standard
{
    public class StandardDataGridView : DataGridView
    {
    }
}
