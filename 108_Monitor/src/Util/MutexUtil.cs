/*
 * Single-instance guard built on a named system mutex. CanStartup tries to create and own the
 * mutex under the given id, and Release gives it back at shutdown.
 */
using System.Threading;

namespace Monitor.Util
{
    /// <summary>
    /// 多重起動制御クラス
    /// </summary>
    public static class MutexUtil
    {
        /// <summary>
        /// 多重起動可能かを制御する関数
        /// </summary>
        /// <param name="mutex">ミューテックス</param>
        /// <param name="id">識別子</param>
        /// <returns></returns>
        public static bool CanStartup(out Mutex mutex, string id)
        {
            bool isMulti;
            // The out flag is true only when this call created the mutex and so owns it. If the
            // name already exists, the handle is closed and false is returned, with mutex left as
            // a closed object.
            mutex = new Mutex(true, id, out isMulti);
            if (!isMulti)
            {
                mutex.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// ミューテックス解放
        /// </summary>
        /// <param name="mutex">ミューテックス</param>
        public static void Release(Mutex mutex)
        {
            try
            {
                // ReleaseMutex throws if the calling thread does not own the mutex. That exception
                // is swallowed, and Close is then skipped.
                mutex?.ReleaseMutex();
                mutex?.Close();
            }
            catch
            {
            }
        }
    }
}
