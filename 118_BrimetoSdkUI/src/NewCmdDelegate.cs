/*
 * A callback type with no parameters and no return value, for starting a new command.
 */
namespace Brimeto.Sdk.UI
{
    public delegate void NewCmdDelegate();
}
