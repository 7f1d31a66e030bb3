/*
 * Windows Installer custom action that removes the application reference from the current user's
 * Startup folder and puts the common desktop LASR shortcut there instead.
 */
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.IO;

namespace StationShortcutDeletion
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult ClearAndReplaceStartup(Session session)
        {
            string startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            string referenceToApplicationName = startup + @"\Laser Activated Shot Reporter.appref-ms";
            string commonDesktopShortcut = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory) + @"\LASR.lnk";

            // No Startup folder means there is nothing to clean up, so the action reports
            // NotExecuted without touching any file.
            if (!Directory.Exists(startup))
            {
                return ActionResult.NotExecuted;
            }

            try
            {
                if (File.Exists(referenceToApplicationName))
                {
                    File.Delete(referenceToApplicationName);
                    // The copy runs only after a reference was deleted, and it overwrites any
                    // existing Startup LASR.lnk.
                    if (File.Exists(commonDesktopShortcut))
                    {
                        File.Copy(commonDesktopShortcut, startup + @"\LASR.lnk", true);
                    }
                }
                return ActionResult.Success;
            } 
            catch (Exception)
            {
                // If the copy fails after the delete, the reference stays deleted.
                return ActionResult.Failure;
            }
        }
    }
}
