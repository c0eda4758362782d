/*
 * Declares an empty class with only a no-op parameterless constructor.
 */
namespace Brimeto.Sdk.UI
{
    public class CommandLineControlServiceWrapper
    {
        public CommandLineControlServiceWrapper()
        {
        }
    }
}
