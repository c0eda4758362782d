// The part's commands are marked [Brimeto.Vce.UI.Interfaces.Command], [Vce.UI.Interfaces.Command] or a bare [Command] (whose
// files import both Brimeto.Vce.UI.Interfaces and Brimeto.Vce.UI.UIManager); the host stand-in has the attribute as
// Brimeto.Vce.UI.UIManager.CommandAttribute. These classes give it those names, internal to the part, so the host still finds
// every command by its attribute.
namespace GARTEBEX.UI.Commands
{
    internal class CommandAttribute : Brimeto.Vce.UI.UIManager.CommandAttribute
    {
    }
}

namespace Brimeto.Vce.UI.Interfaces
{
    internal class CommandAttribute : Brimeto.Vce.UI.UIManager.CommandAttribute
    {
    }
}

namespace Vce.UI.Interfaces
{
    internal class CommandAttribute : Brimeto.Vce.UI.UIManager.CommandAttribute
    {
    }
}
