/*
 * Calls two installer custom actions directly with a null session and checks both the returned
 * ActionResult and the files left on disk. The flush test must run its first call before creating
 * anything, so the missing LASR folder yields NotExecuted.
 */
using System;
using System.IO;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;

namespace Tests
{
    // Run with a fresh temporary HOME (see README): under Mono the documents folder is $HOME.
    public class CustomActionTests
    {
        [Fact]
        public void FlushLasrSettingsKeepsOnlyTheLicense()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LASR");
            Assert.Equal(ActionResult.NotExecuted, LASRSettingsFlusher.CustomAction.FlushLasrSettings(null));

            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "cache.dat"), "x");
            File.WriteAllText(Path.Combine(folder, "settings.xml"), "x");
            File.WriteAllText(Path.Combine(folder, "license.xml"), "x");

            Assert.Equal(ActionResult.Success, LASRSettingsFlusher.CustomAction.FlushLasrSettings(null));
            // GetFileSystemEntries also lists directories, so this confirms that sub was removed
            // along with settings.xml.
            Assert.Equal(new[] { Path.Combine(folder, "license.xml") }, Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void ClearAndReplaceStartupWithoutStartupFolderIsNotExecuted()
        {
            // A fresh HOME has no startup folder.
            Assert.Equal(ActionResult.NotExecuted, StationShortcutDeletion.CustomActions.ClearAndReplaceStartup(null));
        }
    }
}
