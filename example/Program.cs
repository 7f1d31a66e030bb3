// Stands in for Windows Installer, the host that loads the custom action assemblies and calls
// their [CustomAction] methods with a Session. Neither action reads the session, so null serves.
using System;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("FlushLasrSettings: " + LASRSettingsFlusher.CustomAction.FlushLasrSettings(null));
            Console.WriteLine("ClearAndReplaceStartup: " + StationShortcutDeletion.CustomActions.ClearAndReplaceStartup(null));
        }
    }
}
