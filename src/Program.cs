/*
 * Maps a command name to a command object and runs it with the remaining arguments. Main rejects
 * an empty argument list, registers every command in the shared SubSystems dictionary keyed by
 * name, and then dispatches. HelpCommand reads that same dictionary, so it must be filled before
 * Execute runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

using FrameworkConsole.Commands;
namespace FrameworkConsole
{
    class Program
    {
        /// <summary>
        /// Static initializers run in declaration order, so ExeDirectory must stay above
        /// SkeletonDirectoryPath, which combines it with "Skeleton".
        /// </summary>
        public static string ExeDirectory = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location);
        public static string WorkingDirectory = Directory.GetCurrentDirectory();
        public static string SkeletonDirectoryPath = Path.Combine(ExeDirectory, "Skeleton");

        public static Dictionary<string, CommandInterface> SubSystems 
            = new Dictionary<string, CommandInterface>();

        /// <summary>
        /// Builds new command instances on each access; Main reads it once. Dictionary.Add throws
        /// if two commands share a Name.
        /// </summary>
        private static CommandInterface[] Commands
        {
            get {
                return new CommandInterface[] {
                    new InitCommand(),
                    new HelpCommand() 
                };
            }
        }

        static void Main(string[] args)
        {
            if(args.Length == 0)
            {
                Console.WriteLine("No arguments specified, closing.");
                Console.WriteLine("If you want to display commands, use 'help' command.");
                return;
            }

            // create subsystems dictionary
            foreach(var command in Commands)
                SubSystems.Add(command.Name, command);

            // check if command has corresponding subsystem
            if (!SubSystems.ContainsKey(args[0]))
            {
                Console.WriteLine("Undefined command name '{0}' entered, closing.", args[0]);
                return;
            }

            var subSystem = SubSystems[args.First()];
            
            // get the arguments, strip the first one, because don't need it anymore
            var subSystemArgs = args
                .Skip(1)
                .ToArray();

            // For 'help init' the help command receives ["init"] once the command name is skipped.
            subSystem.Execute(subSystemArgs);
        }
    }
}
