/*
 * Implements a Visual Studio project-template wizard that adds solution-level files and copies a
 * chosen example's sources over the generated project. When generation ends,
 * ProjectFinishedGenerating may warn about a restart, then copies each entry in SolutionFiles from
 * _sourceDir to _destDir and adds it to a "Solution Items" folder. ApplySelectedExampleCode hands
 * the example folder under "examples" to GetMaxPathLength. That method walks the folder with Win32
 * FindFirstFileEx/FindNextFile on long-path-prefixed paths. It copies each file to the same
 * relative path under _sourceDir, using GetProjectFile and GetRelativePath to strip the example
 * root. These methods rely on _wizardForm, _sourceDir, _destDir and _solution being set before
 * they run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.TemplateWizard;
using MyProjectWizard.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MyProjectWizard
{
	/// <summary>
	/// Pairs an example's display name with its folder; ToString returns the name, so anything that
	/// shows the object through ToString shows the name.
	/// </summary>
	class PluginExample
	{
		private string exampleName;
		private string exampleFolder;
		public PluginExample(string exampleName, string exampleFolder)
		{
			this.exampleName = exampleName;
			this.exampleFolder = exampleFolder;
		}
		public override string ToString()
		{
			return exampleName;
		}

		public string ExampleName { get => exampleName; set => exampleName = value; }
		public string ExampleFolder { get => exampleFolder; set => exampleFolder = value; }
	};
	public enum PluginType
	{
		ObnetroXPlugin,
		ProcessingPlugin,
		WidgetPlugin,
		ExportPlugin,
		MarkerPlugin
	};
	public enum EnvArch
	{
		X86,
		X64
	};
	public partial class WizardImplementation : IWizard
	{
		#region WIN32_FIND_DATA
		public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
		public const int FIND_FIRST_EX_CASE_SENSITIVE = 0x00000001;
		public const int FIND_FIRST_EX_LARGE_FETCH = 0x00000002;
		private const string LONG_PATH_PREFIX = @"\\?\";

		/// <summary>
		/// Managed layout of the Win32 find-data record; the 260 and 14 character buffers match the
		/// native fixed-size name fields that FindFirstFileEx and FindNextFile fill.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct WIN32_FIND_DATA
		{
			public uint dwFileAttributes;
			public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
			public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
			public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
			public uint nFileSizeHigh;
			public uint nFileSizeLow;
			public uint dwReserved0;
			public uint dwReserved1;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string cFileName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
			public string cAlternateFileName;
		}

		public enum FINDEX_INFO_LEVELS
		{
			FindExInfoStandard,
			FindExInfoBasic,
			FindExInfoMaxInfoLevel
		}

		public enum FINDEX_SEARCH_OPS
		{
			FindExSearchNameMatch,
			FindExSearchLimitToDirectories,
			FindExSearchLimitToDevices
		}

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr FindFirstFileEx(
			string lpFileName,
			FINDEX_INFO_LEVELS fInfoLevelId,
			out WIN32_FIND_DATA lpFindFileData,
			FINDEX_SEARCH_OPS fSearchOp,
			IntPtr lpSearchFilter,
			int dwAdditionalFlags
			);

		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool FindNextFile(
			IntPtr hFindFile,
			out WIN32_FIND_DATA lpFindFileData);

		[DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool FindClose(
			IntPtr hFindFile);
		#endregion WIN32_FIND_DATA
		/// <summary>
		/// Reads a static field, so the value is shared by every wizard instance rather than tied
		/// to one.
		/// </summary>
		public static PluginType GetPluginType()
		{
			return pluginType;
		}

		private WizardForm _wizardForm;
		private static readonly string[] SolutionFiles = { ".editorconfig", ".clang-format" };
		private bool _generateExample;
		private string _sourceDir;
		private string _destDir;
		private Solution _solution;
		private string baseClassName;
		private static PluginType pluginType;
		private bool shouldNotifyUserAboutVSRestart;

		public void BeforeOpeningFile(ProjectItem projectItem)
		{
		}

		public void ProjectFinishedGenerating(Project project)
		{
			// The form's flag is copied before the dialog, so the warning shows only when the form
			// reported a reset.
			shouldNotifyUserAboutVSRestart = _wizardForm.shouldRestartVS;
			if (shouldNotifyUserAboutVSRestart)
				MessageBox.Show("Envirnmental paths had been reset. Restarting all instances of Visual Studio is recommended.", "Obnetro Extension - environmental paths", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// add solution items at the very end, after all other files have been added!
			var solution2 = _solution as Solution2;

			Project solutionFolderProject = null;
			if (solution2 != null)
			{
				// If the solution is not a Solution2, no folder is created and files are only
				// copied to disk.
				solutionFolderProject = solution2.AddSolutionFolder("Solution Items");
			}

			foreach (var solutionFile in SolutionFiles)
			{
				var solutionFilePath = System.IO.Path.Combine(_sourceDir, solutionFile);
				var solutionItemPath = System.IO.Path.Combine(_destDir, solutionFile);

				try
				{
					// Without the overwrite flag, this throws if the target exists; the catch
					// below then skips adding that file.
					System.IO.File.Copy(solutionFilePath, solutionItemPath);

					if (solution2 != null && solutionFolderProject != null)
					{
						solutionFolderProject.ProjectItems.AddFromFile(solutionItemPath);

						// After adding the item, the active document is closed without saving
						// changes.
						solution2.DTE.ActiveDocument.Close(vsSaveChanges.vsSaveChangesNo);
					}
				}
				catch
				{
					// no policy, can fail if the file already exists
				}
			}
		}

		public void ProjectItemFinishedGenerating(ProjectItem projectItem)
		{
		}

		public void RunFinished()
		{
		}

		public void ApplySelectedExampleCode()
		{
			var relativeExamplePath = System.IO.Path.Combine("examples", _wizardForm.ExampleFolder);
			var sourceExamplePath = System.IO.Path.Combine(_sourceDir, relativeExamplePath);

			// Called for its copying side effect; the returned length is not used here.
			GetMaxPathLength(sourceExamplePath);
		}

		private int GetMaxPathLength(string path)
		{
			var maxPathLength = 0;

			try
			{
				Console.WriteLine(path);
				// The prefix is added once at the top level; recursive calls pass paths that
				// already start with it, so it is not doubled.
				if (!path.StartsWith(LONG_PATH_PREFIX))
				{
					path = LONG_PATH_PREFIX + path;
				}
				var findFileData = new WIN32_FIND_DATA();
				var findInfoLevel = FINDEX_INFO_LEVELS.FindExInfoStandard;

				var additionalFlags = 0;

				// Windows version 6 and later take the basic info level and large-fetch flag,
				// which skip the short-name field and fetch larger batches.
				if (Environment.OSVersion.Version.Major >= 6)
				{
					findInfoLevel = FINDEX_INFO_LEVELS.FindExInfoBasic;
					additionalFlags = FIND_FIRST_EX_LARGE_FETCH;
				}
				var findHandle = FindFirstFileEx(
					System.IO.Path.Combine(path, "*.*"),
					findInfoLevel, out findFileData,
					FINDEX_SEARCH_OPS.FindExSearchNameMatch,
					IntPtr.Zero,
					additionalFlags);

				// A value of -1 is INVALID_HANDLE_VALUE, which sends the method to the managed
				// Directory.GetFiles fallback below.
				if (findHandle.ToInt64() != -1)
				{
					try
					{
						do
						{
							var subDirLength = 0;

							var isDirectory = (findFileData.dwFileAttributes & FILE_ATTRIBUTE_DIRECTORY) == FILE_ATTRIBUTE_DIRECTORY;

							if (isDirectory)
							{
								// Skipping "." and ".." stops the walk from recursing into the
								// same folder or its parent forever.
								if (!findFileData.cFileName.Equals(".") && !findFileData.cFileName.Equals(".."))
								{
									var fileName = System.IO.Path.Combine(path, findFileData.cFileName);

									subDirLength = GetMaxPathLength(fileName);
								}
							}
							else
							{
								var sourcePath = System.IO.Path.Combine(path, findFileData.cFileName);
								// The prefixed example root is stripped from sourcePath and the
								// rest is joined to _sourceDir, so "examples\a\src\x.cpp" lands at
								// "src\x.cpp" under _sourceDir.
								var destPath = LONG_PATH_PREFIX + System.IO.Path.Combine(_sourceDir, GetProjectFile(sourcePath));

								ReplaceWithExampleFile(sourcePath, destPath);
								subDirLength = sourcePath.Length;
							}

							if (maxPathLength < subDirLength)
							{
								maxPathLength = subDirLength;
							}

						} while (FindNextFile(findHandle, out findFileData));
					}
					finally
					{
						// Runs even when a copy throws, so the search handle is always released
						// before the catch below reports the error.
						FindClose(findHandle);
					}
				}
				else
				{
					var relativeExamplePath = System.IO.Path.Combine("examples", _wizardForm.ExampleFolder);
					var exampleFiles = System.IO.Directory.GetFiles(System.IO.Path.Combine(_sourceDir, relativeExamplePath), "*.*", System.IO.SearchOption.AllDirectories);

					foreach (var exampleFile in exampleFiles)
					{
						var content = System.IO.File.ReadAllText(exampleFile);
						// The fallback paths carry no long-path prefix, so GetProjectFile is told
						// not to add one when measuring the root.
						System.IO.File.WriteAllText(System.IO.Path.Combine(_sourceDir, GetProjectFile(exampleFile, false)), content);
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is only shown to the user, and the method returns the largest length
				// found so far, which is 0 if nothing was processed.
				MessageBox.Show(e.Message);
			}
			return maxPathLength;
		}

		/// <summary>
		/// Takes paths inside the selected example folder; useLongName must match whether filePath
		/// carries the long-path prefix.
		/// </summary>
		private string GetProjectFile(string filePath, bool useLongName = true)
		{
			var relativeExamplePath = System.IO.Path.Combine("examples", _wizardForm.ExampleFolder);
			var sourceExamplePath = System.IO.Path.Combine(_sourceDir, relativeExamplePath);

			return GetRelativePath(sourceExamplePath, filePath, useLongName);
		}

		private void ReplaceWithExampleFile(string sourcePath, string destPath)
		{
			// overwrite the destination with the example file's content
			System.IO.File.Copy(sourcePath, destPath, true);
		}

		/// <summary>
		/// Removes as many leading characters as the root has after a trailing backslash is forced,
		/// without checking that path really starts with it. For example, root "C:\t\examples\a"
		/// with useLongName becomes "\\?\C:\t\examples\a\" (20 chars), so
		/// "\\?\C:\t\examples\a\x.cpp" yields "x.cpp".
		/// </summary>
		public string GetRelativePath(string relativeTo, string path, bool useLongName)
		{
			if (useLongName)
			{
				relativeTo = LONG_PATH_PREFIX + relativeTo;
			}
			// Require trailing backslash for path
			relativeTo = relativeTo.TrimEnd('\\') + @"\";

			return path.Remove(0, relativeTo.Length);
		}

		/// <summary>
		/// Returns value unless it is null or empty, in which case replacement is returned.
		/// </summary>
		private string StringOrValue(string value, string replacement)
		{
			if (!string.IsNullOrEmpty(value))
			{
				return value;
			}
			else
			{
				return replacement;
			}
		}

		public bool ShouldAddProjectItem(string filePath)
		{
			return true;
		}

		/// <summary>
		/// Parses a decimal string, converts it to octal and keeps exactly two digits. For example,
		/// "5" gives "05", "8" gives "10", and "100" (octal "144") gives "44". Int32.Parse throws
		/// on non-numeric input.
		/// </summary>
		public string convertNumberToOctal(string version)
		{
			var octalVersion = Convert.ToString(System.Int32.Parse(version), 8);

			if (octalVersion.Length == 1)
			{
				octalVersion = octalVersion.PadLeft(2, '0');
			}
			else if (octalVersion.Length > 2)
			{
				octalVersion = octalVersion.Substring(octalVersion.Length - 2, 2);
			}

			return octalVersion;
		}
	}
}
