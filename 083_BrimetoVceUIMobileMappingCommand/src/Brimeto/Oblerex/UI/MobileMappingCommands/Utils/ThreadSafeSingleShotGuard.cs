/*
 * Lets exactly one caller see true: the first read atomically swaps the flag to called, and all
 * later reads return false.
 */
using System.Threading;

namespace Brimeto.Oblerex.UI.MobileMappingCommands.Utils
{
    public class ThreadSafeSingleShotGuard
    {
        private int checkAndSetFirstCall = NOT_CALLED_YET;
        private const int CALLED = 1;
        private const int NOT_CALLED_YET = 0;

        public bool CheckAndSetFirstCall
        {
            get { return NOT_CALLED_YET == Interlocked.Exchange(ref checkAndSetFirstCall, CALLED); }
        }
    }
}
