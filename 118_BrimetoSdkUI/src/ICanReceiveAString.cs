/*
 * Sets a value from text in the context of a project and returns an object result.
 */
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    public interface ICanReceiveAString
    {
        object SetValueByString(IProject project, string text);
    }
}
