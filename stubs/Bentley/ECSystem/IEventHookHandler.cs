// Stand-in for Bentley.ECSystem.IEventHookHandler of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem
{
    public interface IEventHookHandler
    {
        bool EventCallback(string application, int hookCode, object args, ref int returnCode);
    }
}
