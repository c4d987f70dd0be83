/*
 * Prints help text for the registered commands by reading Program.SubSystems, which Main fills
 * before any command runs.
 */
using System;

namespace FrameworkConsole.Commands
{
    internal class HelpCommand : CommandInterface
    {
        public void Execute(string[] args)
        {
            // Exactly one argument selects a single command: 'help init' arrives here as ["init"].
            // Zero arguments, or two and more, fall through to the full listing.
            if (args.Length == 1)
            {
                DisplayCommandHelp(args[0]);
                return;
            }
            DisplayHelp();
        }
        public string Help { get { return "use 'help' to display commands, use 'help {command}' to display help to specified command"; } }
        public string Name { get { return "help"; } }

        public void DisplayHelp()
        {
            foreach (var subSystem in Program.SubSystems)
            {
                var name = subSystem.Value.Name;
                var help = subSystem.Value.Help;

                Console.WriteLine("{0}: {1}", name, help);
            }
        }

        public void DisplayCommandHelp(string key)
        {
            // An unknown name prints a message instead of throwing from the dictionary indexer.
            if (!Program.SubSystems.ContainsKey(key))
            {
                Console.WriteLine("No command with name '{0}' was found, closing.", key);
                return;
            }
            Console.WriteLine(Program.SubSystems[key].Help);
        }
    }
}
