/*
 * Helpers for the project wizard. ObnetroPath turns an install directory and architecture into an
 * executable path and an add-ons folder. PluginInfo holds plugin metadata with a default version
 * of 1.0.0. Utils checks and cleans names and writes environment variables.
 * ParseExamplesLineByLine finds the line holding the quoted plugin type, uses FindEndingIndex to
 * bound the example lines after it, and pairs each ExampleName line with the line after it as the
 * folder.
 */
namespace MyProjectWizard {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using System.Windows.Forms;

    using System.Text;
    using System.Text.RegularExpressions;


    /// <summary>
    /// Derives the executable path and the architecture-specific add-ons folder from whatever is
    /// assigned to Directory.
    /// </summary>
    public class ObnetroPath {
        private const string AddonsDir = "Addons";
        private string _dirPath;
        private string _addons;

        /// <summary>
        /// ExeName is set here because the Directory setter combines it into Exe; changing ExeName
        /// later leaves Exe stale until Directory is assigned again.
        /// </summary>
        public ObnetroPath(EnvArch arch, string exeName) {
            Arch = arch;
            ExeName = exeName;
        }

        public EnvArch Arch { get; set; }
        public string Exe { get; set; }
        public string ExeName { get; set; }

        public string Addons {
            get { return _addons; }
            // Stored with a trailing separator so file names can be appended directly; null or
            // empty is stored unchanged.
            set { _addons = AppendSeparatorIfNotExists(value); }
        }

        public string Directory {
            get { return _dirPath; }
            // Null or empty leaves Exe and Addons at their previous values. Example with ExeName
            // app.exe and Arch X64: assigning C:\Tools\host.exe reduces to C:\Tools, giving Exe
            // C:\Tools\app.exe and Addons C:\Tools\Addons64\.
            set {
                _dirPath = value;
                if (!string.IsNullOrEmpty(_dirPath)) {
                    if (_dirPath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)) {
                        // A null directory result becomes an empty string so the later
                        // Path.Combine calls get a non-null argument.
                        _dirPath = Path.GetDirectoryName(_dirPath) ?? "";
                    }

                    Exe = Path.Combine(_dirPath, ExeName);

                    var dir = AddonsDir;
                    // Only X64 gets the 64 suffix; every other architecture uses the plain Addons
                    // folder.
                    if (Arch == EnvArch.X64) {
                        dir += "64";
                    }

                    AppendSeparatorIfNotExists(_dirPath);
                    Addons = Path.Combine(_dirPath, dir);
                }
            }
        }

        private string AppendSeparatorIfNotExists(string path) {
            if (string.IsNullOrEmpty(path)) return path;

            // Either slash counts as an existing separator, so paths in either style are not
            // doubled; otherwise the platform separator is appended.
            if (!path.EndsWith(@"\",
                    StringComparison.OrdinalIgnoreCase) &&
                !path.EndsWith(@"/",
                    StringComparison.OrdinalIgnoreCase))
                path += Path.DirectorySeparatorChar;
            return path;
        }
    }

    public class Version {
        public int Release { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
    }


    public class PluginInfo {
        /// <summary>
        /// Version is get-only, so the instance created here stays for the object's lifetime,
        /// though its numbers can still be changed.
        /// </summary>
        public PluginInfo() {
            Version = new Version {
                Major = 1,
                Minor = 0,
                Release = 0,
            };
        }

        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Vendor { get; set; }
        public string Copyright { get; set; }
        public string BaseClassName { get; set; }
        public Version Version { get; }
    }


    public static class Utils {
        /// <summary>
        /// Matches an ASCII identifier: a letter or underscore followed by letters, digits or
        /// underscores.
        /// </summary>
        private static readonly Regex ValidIdentifier =
            new Regex("^[a-zA-Z_][a-zA-Z0-9_]*$", RegexOptions.Compiled | RegexOptions.Singleline);


        /// <summary>
        /// Expects a non-empty name, since indexing the first character throws otherwise.
        /// Capitalizing happens before spaces are removed, so a leading space keeps the next letter
        /// lower-case. Example: my plugin.v2 becomes My plugin.v2, then Myplugin_v2.
        /// </summary>
        public static string GetSafeFileName(string name) {
            var sb = new StringBuilder(name);

            var invalid = Path.GetInvalidFileNameChars();
            foreach (var letter in invalid) {
                sb = sb.Replace(letter, '_');
            }

            sb[0] = char.ToUpper(sb[0], CultureInfo.InvariantCulture);

            sb = sb.Replace(" ", "").Replace('.', '_');

            return sb.ToString();
        }

        /// <summary>
        /// Wraps a name in MSBuild macro syntax, so OUT_DIR becomes $(OUT_DIR).
        /// </summary>
        public static string ToVisualStudioVariable(string variable) {
            return "$(" + variable + ")";
        }

        /// <summary>
        /// The user-level write persists for new processes but does not change this running
        /// process's environment, so the process-level write makes the value visible here at once.
        /// </summary>
        public static void SetUserAndProcessEnvVariable(string variableName, string value) {
            Environment.SetEnvironmentVariable(variableName, value, EnvironmentVariableTarget.User);
            Environment.SetEnvironmentVariable(variableName, value, EnvironmentVariableTarget.Process);
        }

        /// <summary>
        /// Rejects null, blank and anything that is not an identifier per ValidIdentifier, then
        /// checks each character against the file-name characters the platform forbids.
        /// </summary>
        public static bool IsSafeName(string name) {
            if (string.IsNullOrWhiteSpace(name)) return false;
            if (!ValidIdentifier.IsMatch(name)) return false;

            var unsafeChars = Path.GetInvalidFileNameChars();
            foreach (var letter in name) {
                if (unsafeChars.Contains(letter)) return false;
            }

            return true;
        }

        /// <summary>
        /// Clears attributes such as read-only before each delete and empties each subfolder
        /// recursively before deleting it; the folder passed in is emptied but kept.
        /// </summary>
        private static void DeleteWholeFolder(DirectoryInfo di) {
            foreach (var file in di.GetFiles()) {
                File.SetAttributes(file.ToString(), FileAttributes.Normal);
                file.Delete();
            }

            foreach (var dir in di.GetDirectories()) {
                File.SetAttributes(dir.ToString(), FileAttributes.Normal);
                DeleteWholeFolder(dir);
                dir.Delete();
            }
        }

        public static bool SetEnvironmentalPath() {
            // Setting DO_NOT_UPDATE_DS_LIBS to 1 skips all writes and reports no change.
            var doNotUpdateStatus = Environment.GetEnvironmentVariable("DO_NOT_UPDATE_DS_LIBS");
            if (doNotUpdateStatus != null && doNotUpdateStatus == "1") {
                return false;
            }

            var root_path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                @"Obnetro Extensions");
            root_path = Path.Combine(root_path, @"library");

            var dcom_path = Path.Combine(root_path, @"dcomlib");
            var common_path = Path.Combine(root_path, @"CommonLib");
            try {
                string dslib = Environment.GetEnvironmentVariable("MUI3_LIB_ROOT");
                string commonlib = Environment.GetEnvironmentVariable("COMMON_LIB_ROOT");
                string dcomlib = Environment.GetEnvironmentVariable("DCOM_LIB_ROOT");

                //if variable exist, but it has different value - re-assign a new value
                if (string.Compare(dslib, root_path) != 0 ||
                    string.Compare(commonlib, common_path) != 0 ||
                    string.Compare(dcomlib, dcom_path) != 0) {
                    // An unset variable compares unequal to its target path, so a first run also
                    // writes; when any one differs, all three are rewritten at both levels and
                    // true is returned.
                    Environment.SetEnvironmentVariable("MUI3_LIB_ROOT", root_path, EnvironmentVariableTarget.User);
                    Environment.SetEnvironmentVariable("MUI3_LIB_ROOT", root_path, EnvironmentVariableTarget.Process);

                    Environment.SetEnvironmentVariable("COMMON_LIB_ROOT", common_path, EnvironmentVariableTarget.User);
                    Environment.SetEnvironmentVariable("COMMON_LIB_ROOT", common_path,
                        EnvironmentVariableTarget.Process);

                    Environment.SetEnvironmentVariable("DCOM_LIB_ROOT", dcom_path, EnvironmentVariableTarget.User);
                    Environment.SetEnvironmentVariable("DCOM_LIB_ROOT", dcom_path, EnvironmentVariableTarget.Process);

                    return true;
                }
            } catch (Exception e) {
                // Any failure is shown to the user and falls through to return false, the same
                // result as when nothing needed updating.
                MessageBox.Show("Error while creating MUI3_LIB_ROOT environmental path.\n\r" + e);
            }

            return false;
        }

        /// <summary>
        /// Takes the text from the first colon, then returns what lies between its first and last
        /// double quote. Example: "ExampleName": "Blink", gives : "Blink", with quotes at 2 and 8,
        /// so Substring(3, 5) returns Blink. A line without a colon throws.
        /// </summary>
        private static string GetExampleValue(string line) {
            var value = line.Substring(line.IndexOf(':'));

            var index = value.IndexOf("\"");
            var endIndex = value.LastIndexOf("\"");

            return value.Substring(index + 1, endIndex - index - 1);
        }

        /// <summary>
        /// Skips lines that trim to fewer than two characters, such as brace or comma lines, and
        /// lines holding an example key; the first other line ends the block, or linesCount is
        /// returned when none does.
        /// </summary>
        private static int FindEndingIndex(string[] lines, int linesCount, int startingIndex) {
            for (int i = startingIndex + 1; i < linesCount; i++) {
                var line = RemoveExtraCharacters(lines[i]);

                if (line.Length >= 2 && !ContainsExampleString(line)) {
                    return i;
                }
            }

            return linesCount;
        }

        private static bool ContainsExampleString(string line) {
            return ContainsExampleName(line) || ContainsExampleFolder(line);
        }

        private static bool ContainsExampleFolder(string line) => line.Contains("\"ExampleFolder\"");

        private static bool ContainsExampleName(string line) => line.Contains("\"ExampleName\"");

        private static string RemoveExtraCharacters(string line) {
            return line.Trim(new char[] {' ', '{', '}', ','});
        }

        /// <summary>
        /// Returns the first line containing the search text, or -1; the caller quotes the plugin
        /// type so a longer name that merely contains it does not match.
        /// </summary>
        private static int FindStartingIndex(string[] lines, int linesCount, string pluginType) {
            for (int i = 0; i < linesCount; i++) {
                if (lines[i].Contains(pluginType)) return i;
            }

            return -1;
        }

        /// <summary>
        /// Reads the file as text lines rather than parsing JSON, relying on each ExampleName line
        /// being directly followed by its ExampleFolder line. Returns an empty list when the plugin
        /// type is absent and null on any exception, such as a missing file or a line without a
        /// colon.
        /// </summary>
        public static List<Example> ParseExamplesLineByLine(string examplesPath, string pluginType) {
            try {
                string[] lines = File.ReadAllLines(examplesPath);
                int linesCount = lines.Length;

                var examples = new List<Example>();

                int startingIndex = FindStartingIndex(lines, linesCount, $"\"{pluginType}\"");
                if (startingIndex == -1) return examples;
                int endingIndex = FindEndingIndex(lines, linesCount, startingIndex);

                for (int i = startingIndex; i < endingIndex; i++) {
                    if (ContainsExampleName(lines[i])) {
                        var example = new Example();
                        example.ExampleName = GetExampleValue(lines[i]);

                        // The next line is taken as the folder and the loop resumes after it; a
                        // name on the file's last line makes this read run past the array, so the
                        // method returns null.
                        i++;

                        example.ExampleFolder = GetExampleValue(lines[i]);
                        examples.Add(example);
                    }
                }

                return examples;
            } catch {
                return null;
            }
        }
    }
}
