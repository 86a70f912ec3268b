using System;
using System.Reflection;

namespace ElviTec.Core.Shared.Constants
{
    public class ProgramAttributes
    {
        private string strVersionNumber;
        private string strCopyright;
        private string strApplicationPath;

        public ProgramAttributes()
        {
            Assembly currentAssemly = Assembly.GetExecutingAssembly();
            AssemblyName aName = currentAssemly.GetName();

            Object copyright = currentAssemly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);
            strCopyright = ((AssemblyCopyrightAttribute[])copyright)[0].Copyright;

            Object verionObject = currentAssemly.GetCustomAttributes(typeof(AssemblyVersionAttribute), true);
            strVersionNumber = "Version #:  " + aName.Version.ToString();

            strApplicationPath = currentAssemly.Location;
            // Location is the full file path; removing the file name leaves the folder path, but
            // only when the file is named exactly as given here.
            strApplicationPath = strApplicationPath.Replace("FWShared.dll", "");
        }

        public string VersionNumber { get { return strVersionNumber; } }
        public string Copyright { get { return strCopyright; } }
        public string ApplicationPath { get { return strApplicationPath; } }

   }
}
