/*
 * Defines the name, help text and entry point each console command provides.
 */
namespace FrameworkConsole.Commands
{
    internal interface CommandInterface
    {
        void Execute(string[] args);
        
        string Help { get; }
        string Name { get; }
    }
}
