using System;
using System.IO;

namespace MUIDesignerNamespace
{
    public static class Utils
    {
        /// Copies the MUI library shipped beside the extension's assembly (its "library" folder) into
        /// %LOCALAPPDATA%/Obnetro Extensions/library, where MyProjectWizard's Utils.SetEnvironmentalPath points
        /// MUI3_LIB_ROOT; files already there and not older are kept. Not when DO_NOT_UPDATE_DS_LIBS is 1.
        public static void MoveMuiLibraryToAppData()
        {
            // Only the exact string "1" disables the copy; any other value, or none, copies.
            if (Environment.GetEnvironmentVariable("DO_NOT_UPDATE_DS_LIBS") == "1")
                return;

            var source = Path.Combine(Path.GetDirectoryName(typeof(Utils).Assembly.Location), "library");
            if (!Directory.Exists(source))
                return;

            var target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obnetro Extensions", "library");
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Keeps the folder layout: with source "C:\ext\library", "C:\ext\library\inc\a.h"
                // goes to target\inc\a.h.
                var destination = Path.Combine(target, file.Substring(source.Length + 1));
                // A destination with an equal or newer write time is left alone, so a file edited
                // in place survives.
                if (File.Exists(destination) && File.GetLastWriteTimeUtc(destination) >= File.GetLastWriteTimeUtc(file))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(destination));
                // Overwrite is needed because an existing but older destination reaches this line.
                File.Copy(file, destination, true);
            }
        }
    }
}
