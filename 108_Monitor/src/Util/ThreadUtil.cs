/*
 * Sets the .NET thread pool's worker thread limits for the process, keeping the existing I/O
 * completion thread minimum when it sets the worker minimum.
 */
using System.Threading;

namespace Monitor.Util
{
    /// <summary>
    /// スレッド制御クラス
    /// </summary>
    public static class ThreadUtil
    {
        /// <summary>
        /// スレッドプールの制御
        /// </summary>
        /// <param name="min">最小スレッド数</param>
        /// <param name="max">最大スレッド数</param>
        public static void SetThreadPool(int min, int max)
        {
            ThreadPool.GetMinThreads(out int iOld, out int iOldTem);
            ThreadPool.SetMinThreads(min, iOldTem);

            // SetMaxThreads returns false and changes nothing if max is below the processor count
            // or below the current minimums.
            ThreadPool.SetMaxThreads(max, iOld);
        }
    }
}
