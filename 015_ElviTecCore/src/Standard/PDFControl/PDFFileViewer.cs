namespace ElviTec.Core.Standard.PDFControl
{
    /// <summary>
    /// Opens a PDF file in the viewer the system associates with it.
    /// </summary>
    public class PDFFileViewer
    {
        /// <summary>
        /// The file is handed to the system shell, so a missing file or a missing viewer throws;
        /// the callers show that error in their own error form.
        /// </summary>
        public void OpenFile(string fileName)
        {
            System.Diagnostics.Process.Start(fileName);
        }
    }
}
