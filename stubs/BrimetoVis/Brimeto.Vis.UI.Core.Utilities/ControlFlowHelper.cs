// Stand-in for the host's Vis SDK: hands back a constant as the compiler's flow analysis can't see through it.
namespace Brimeto.Vis.UI.Core.Utilities
{
    public static class ControlFlowHelper
    {
        public static int IntConstant(int value) => value;
    }
}
