/*
 * Shared helper that opens a localized compiled help file through the shell and only logs, never
 * throws, when that fails.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace Alririo.Empowering.Shared
{
    public class Common
    {
        private static readonly ILog logger = LogManager.GetLogger("Common");

        /// <summary>
        /// Opens StartupPath\folder\name.chm, or name-&lt;language&gt;.chm for other languages than
        /// English, through the shell. The title names the application in the log.
        /// </summary>
        public static void LaunchHelp(string folder, string name, string title)
        {
            // Uses the parent of the UI culture, so fr-CA and fr-FR both open name-fr.chm. English
            // cultures give "en", and neutral or invariant cultures give an empty name, and both
            // open the plain file.
            string cultureName = Thread.CurrentThread.CurrentUICulture.Parent.Name;
            string filename;
            if (cultureName == null || cultureName == "" || cultureName.Equals("en"))
                filename = string.Format("{0}\\{1}\\{2}.chm", Application.StartupPath, folder, name);
            else
                filename = string.Format("{0}\\{1}\\{2}-{3}.chm", Application.StartupPath, folder, name, cultureName);
            try
            {
                Process.Start(filename);
            }
            catch (Exception e)
            {
                logger.Info(string.Format("Cannot open the help of {0}, {1}: {2}", title, filename, e.Message));
            }
        }
    }
}
