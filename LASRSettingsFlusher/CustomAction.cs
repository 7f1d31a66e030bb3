using Microsoft.Deployment.WindowsInstaller;
using System;
using System.IO;

namespace LASRSettingsFlusher
{
    public class CustomAction
    {
        /// <summary>
        /// Flushes the LASR Settings folder
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        [CustomAction]
        public static ActionResult FlushLasrSettings(Session session)
        {
            // Personal resolves to the user's Documents folder for the account running the
            // installer.
            string settingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            settingsFolder += "\\LASR";

            //the folder doesn't exist, exit out
            if (!Directory.Exists(settingsFolder))
            {
                //nothing to flush, so report the action as not executed
                return ActionResult.NotExecuted;
            }

            try
            {
                string[] files = Directory.GetFiles(settingsFolder);

                //remove directories
                string[] dirs = Directory.GetDirectories(settingsFolder);

                foreach (string dir in dirs)
                {
                    // Recursive delete removes each subfolder with all its contents; any locked
                    // file throws and the whole action reports Failure, possibly after partial
                    // deletion.
                    Directory.Delete(dir, true);
                }

                //remove files
                //NOTE: the license file is copied to the LASR settings folder by the installer and is required
                //      for the application to run post-install
                foreach (string file in files)
                {
                    // EndsWith is a culture-sensitive suffix match, so any file whose name merely ends
                    // in "license.xml" is also kept, and the match is case-sensitive.
                    if (!file.EndsWith("license.xml"))
                    {
                        File.Delete(file);
                    }
                }

                return ActionResult.Success;
            }
            catch (Exception)
            {
                // Any exception, including access denied, ends the flush as Failure.
                return ActionResult.Failure;
            }
        }
    }
}
