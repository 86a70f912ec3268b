using System;
using System.Windows.Forms;


namespace ElviTec.Core.HelpSystem
{
	/// <summary>
	/// Summary description for HelpSystemClass.
	/// </summary>
    public class HelpSystemClass
    {
        HelpProvider helpProvider = new HelpProvider();

        /// <summary>
        /// Looked up in the folder that holds this library.
        /// </summary>
        const string strHelpFileName = "PririRixHelp.Chm";
        string HelpFileName;

        string strApplicationPath;

        public HelpSystemClass()
        {
            ElviTec.Core.Shared.Constants.ProgramAttributes programAttributes = new Shared.Constants.ProgramAttributes();
            strApplicationPath = programAttributes.ApplicationPath;
            // ApplicationPath already had one file name taken off; this removes the other, so the
            // path becomes the folder whichever name the library has.
            strApplicationPath = strApplicationPath.Replace("SWShared.dll", "");

            // Assign Help File Name to a variable
            HelpFileName = strApplicationPath + strHelpFileName;
            // Assign Help File Name to HelpProvider
            helpProvider.HelpNamespace = HelpFileName;

        }


        /// <summary>
        /// The HelpTasks determine how the help system is started.  
        /// The HelpTask is based on a Windows API and is documented
        /// very poorly.
        /// http://msdn.microsoft.com/library/en-us/shellcc/platform/shell/reference/functions/htmlhelp.asp
        /// </summary>


        // This method opens help to a specific Help Page in the HTML Help System
        // _helpKeyWord is the keyword used in the help system
        public void ShowHelp(Control _control, Object _helpKeyWord)
        {
            // HelpKeyWord is a key to the Keyword Tab in the help system


            // Call the Help windows and show the Screens
            try
            {
                // Open help to specific page
                Help.ShowHelp(_control, HelpFileName, HelpNavigator.KeywordIndex, _helpKeyWord);
            }
            catch (Exception ex)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorMessage = new ElviTec.Core.Shared.ErrorMessageForm();
                errorMessage.GenericError("Line 47", "ElviTec.Core.HelpSystem.HelpSystemClass", ex);
                errorMessage.ShowDialog();
 			}
        }

    }
}
