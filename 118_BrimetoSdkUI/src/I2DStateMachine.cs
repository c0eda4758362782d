/*
 * Lets a 2D view's state machine receive mouse wheel events forwarded to it.
 */
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public interface I2DStateMachine
    {
        void ForwardMouseWheel(IMouseEventArgsAdapter e);
    }
}
