// Stand-in for Bentley.ECSystem.EventHookManager of the EC system framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECSystem
{
    /// <summary>Keeps the registered event hooks and passes each raised event to them in turn.</summary>
    public static class EventHookManager
    {
        static readonly List<IEventHookHandler> s_handlers = new List<IEventHookHandler>();

        public static void RegisterEventHook(IEventHookHandler handler)
        {
            if (handler != null && !s_handlers.Contains(handler))
                s_handlers.Add(handler);
        }

        /// <summary>Raises an event to the hooks; the last argument asks to stop at the first handler that answers.</summary>
        public static bool TriggerEvent(string application, int hookCode, object args, bool stopOnFirstAnswer)
        {
            int code = 0;
            bool answered = false;
            foreach (IEventHookHandler handler in s_handlers.ToArray())
            {
                if (handler.EventCallback(application, hookCode, args, ref code))
                {
                    answered = true;
                    if (stopOnFirstAnswer)
                        break;
                }
            }
            return answered;
        }

        /// <summary>Calls each handler until one answers true; returns that answer and its code.</summary>
        public static bool RaiseEvent(string application, int hookCode, object args, ref int returnCode)
        {
            foreach (IEventHookHandler handler in s_handlers.ToArray())
                if (handler.EventCallback(application, hookCode, args, ref returnCode))
                    return true;
            return false;
        }
    }
}
