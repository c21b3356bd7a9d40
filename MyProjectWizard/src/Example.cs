/*
 * Holds one example's name and folder as a plain mutable pair, filled by ParseExamplesLineByLine
 * from an examples file.
 */
namespace MyProjectWizard
{
    public class Example
    {
        private string exampleName;
        private string exampleFolder;

        public string ExampleName
        {
            get => exampleName;
            set => exampleName = value;
        }

        public string ExampleFolder
        {
            get => exampleFolder;
            set => exampleFolder = value;
        }

    }
}
