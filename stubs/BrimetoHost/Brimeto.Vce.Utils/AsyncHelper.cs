// Stand-in for Brimeto.Vce.Utils.AsyncHelper of the host application's SDK: runs a task to its end from synchronous code.
using System;
using System.Threading.Tasks;

namespace Brimeto.Vce.Utils
{
    public static class AsyncHelper
    {
        /// <summary>Runs the task on the thread pool (so it never waits on the caller's context) and returns its result.</summary>
        public static T RunSync<T>(Func<Task<T>> task) => Task.Run(task).GetAwaiter().GetResult();

        public static void RunSync(Func<Task> task) => Task.Run(task).GetAwaiter().GetResult();
    }
}
