namespace FrameworkConsole.Commands
{
    internal class InitCommand : CommandInterface
    {
        public string Name
        {
            get { return "init"; }
        }

        public string Help
        {
            get { return "use 'init' to create a new application in the current directory from the skeleton, with the application name and default package name you enter"; }
        }

        public void Execute(string[] args)
        {
            // gather user inputs
            System.Console.Write("Please specify application name: ");
            // Inputs are used verbatim; an empty or null answer removes the tokens instead of
            // filling them.
            string name = System.Console.ReadLine();

            System.Console.Write("Please specify default package name: ");
            string package = System.Console.ReadLine();

            // read all skeleton files
            var files = FileHelper.GetFilesRecursive(Program.SkeletonDirectoryPath);
            
            // Existing files in the working directory with the same target path are overwritten
            // without asking.
            foreach (var file in files)
            {
                // read file content
                var content = FileHelper.ReadTextFile(file);

                // replace tokens in the file content with user inputs
                var result = content
                    .Replace("{{ name }}", name)
                    .Replace("{{ package }}", package);

                // replace tokens in file path with user inputs and move it to the working directory
                var path = file
                    .Replace(Program.SkeletonDirectoryPath, Program.WorkingDirectory)
                    .Replace("__NAME__", name)
                    .Replace("__PACKAGE__", package);

                // The path swap relies on every file path starting with SkeletonDirectoryPath
                // exactly as written, including letter case.
                FileHelper.WriteTextFile(path, result);
            }
        }
    }
}
