using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MUIDesignerNamespace
{
    public class XmlValidator
    {
        public const string SchemaNamespace = "https://mui.obnetro.com/schema/1.1";

        /// True for well-formed XML whose root is in the MUI schema namespace; reads filePath when fileContent is null.
        public bool Validate(string filePath, string fileContent)
        {
            try
            {
                // An empty fileContent is parsed, not read from filePath; only null reads the
                // file.
                var root = fileContent == null ? XElement.Load(filePath) : XElement.Parse(fileContent);
                return root.Name.NamespaceName == SchemaNamespace;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// The first file matching pattern in directory or its nearest parent (with their subfolders when
        /// includeSubdirectories); past the root it throws NullReferenceException.
        public static string SearchUp(string directory, string pattern, bool includeSubdirectories)
        {
            var dir = new DirectoryInfo(directory);
            while (true)
            {
                // With includeSubdirectories every parent searches its whole tree again, including
                // folders already searched below.
                var file = dir.GetFiles(pattern, includeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).FirstOrDefault();
                if (file != null)
                    return file.FullName;
                dir = dir.Parent;
            }
        }
    }
}
