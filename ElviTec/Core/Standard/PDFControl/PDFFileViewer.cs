namespace ElviTec.Core.Standard.PDFControl
{
    /// <summary>
    /// Opens a PDF file in the viewer the system associates with it.
    /// </summary>
    public class PDFFileViewer
    {
        /// <summary>
        /// The file is handed to the system shell (outside Windows to xdg-open), so a missing file or
        /// a missing viewer throws; the callers show that error in their own error form.
        /// </summary>
        public void OpenFile(string fileName)
        {
            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
                System.Diagnostics.Process.Start(fileName);
            else
                System.Diagnostics.Process.Start("xdg-open", "\"" + fileName + "\"");
        }
    }
}
