// Stand-in for Bentley.DgnPlatform.DialogItemMessage of the design application (not available here): posts a message
// that makes the application's dialogs resynchronise; the stand-in has no dialogs to tell.
using System;

namespace Bentley.DgnPlatform
{
    public static class DialogItemMessage
    {
        public static void Post(IntPtr notifyEventHandler)
        {
        }
    }
}
