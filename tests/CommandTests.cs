/*
 * Black-box tests that start the built FrameworkConsole as a separate dotnet process with chosen
 * arguments, standard input and working directory, then check its printed output. The argument
 * tests check the messages for no arguments, an unknown command and the help command. The init
 * test feeds answers through standard input into a fresh temporary directory. It then checks that
 * every skeleton file was written there with its placeholders filled in.
 */
using System;
using System.Diagnostics;
using System.IO;

using Xunit;

namespace FrameworkConsole.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Runs the built FrameworkConsole as its own process, as a user would, and returns what it
        /// prints.
        /// </summary>
        private static string Run(string[] args, string input = "", string workingDirectory = "")
        {
            // The dotnet host runs the built dll. An empty WorkingDirectory makes the child use
            // the current directory.
            var startInfo = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = workingDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // ArgumentList passes each argument as a separate item, so arguments containing spaces
            // need no quoting.
            startInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "FrameworkConsole.dll"));
            foreach (var arg in args)
                startInfo.ArgumentList.Add(arg);

            using (var process = Process.Start(startInfo))
            {
                process.StandardInput.Write(input);
                // Closing standard input ends the input, so a command reading more answers than
                // were supplied does not wait forever.
                process.StandardInput.Close();
                // Output is read fully before WaitForExit, so a full output pipe cannot stall both
                // processes.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void NoArgumentsPointsToHelp()
        {
            var output = Run(new string[0]);

            Assert.Contains("No arguments specified, closing.", output);
            Assert.Contains("use 'help' command", output);
        }

        [Fact]
        public void UnknownCommandIsRefused()
        {
            Assert.Contains("Undefined command name 'bogus' entered, closing.", Run(new[] { "bogus" }));
        }

        [Fact]
        public void HelpListsEveryCommand()
        {
            var output = Run(new[] { "help" });

            Assert.Contains("init: use 'init'", output);
            Assert.Contains("help: use 'help'", output);
        }

        [Fact]
        public void HelpShowsOneCommandOrRefusesAnUnknownOne()
        {
            Assert.StartsWith("use 'help' to display commands", Run(new[] { "help", "help" }));
            Assert.Contains("No command with name 'nope' was found, closing.", Run(new[] { "help", "nope" }));
        }

        [Fact]
        public void InitWritesEverySkeletonFileWithTheAnswers()
        {
            var skeleton = Path.Combine(AppContext.BaseDirectory, "Skeleton");
            var target = Directory.CreateTempSubdirectory().FullName;

            // Each input line answers one init prompt in order: the name first, then the package.
            Run(new[] { "init" }, "Demo\ncom.demo\n", target);

            var files = Directory.GetFiles(skeleton, "*", SearchOption.AllDirectories);
            Assert.NotEmpty(files);
            foreach (var file in files)
            {
                // For example, __PACKAGE__/Program.cs in the skeleton must appear as
                // com.demo/Program.cs in the target.
                var path = Path.Combine(target, Path.GetRelativePath(skeleton, file)
                    .Replace("__NAME__", "Demo")
                    .Replace("__PACKAGE__", "com.demo"));
                var expected = File.ReadAllText(file)
                    .Replace("{{ name }}", "Demo")
                    .Replace("{{ package }}", "com.demo");

                Assert.True(File.Exists(path), path);
                Assert.Equal(expected, File.ReadAllText(path));
            }
            // Equal file counts show that init wrote nothing beyond the skeleton files.
            Assert.Equal(files.Length, Directory.GetFiles(target, "*", SearchOption.AllDirectories).Length);
            Directory.Delete(target, true);
        }
    }
}
