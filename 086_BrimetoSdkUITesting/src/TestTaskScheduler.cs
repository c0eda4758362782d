using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brimeto.Sdk.UI.Testing
{
  /// <summary>
  /// TPL scheduler for tests: tasks are queued and run only when the test runs them, as the Rx
  /// test schedulers of TestSchedulerProvider move only when advanced.
  /// </summary>
  public class TestTaskScheduler : TaskScheduler
  {
    private readonly List<Task> m_Queued = new List<Task>();

    protected override void QueueTask(Task task)
    {
      lock (m_Queued)
      {
        m_Queued.Add(task);
      }
    }

    protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
    {
      return false;
    }

    protected override IEnumerable<Task> GetScheduledTasks()
    {
      lock (m_Queued)
      {
        return m_Queued.ToArray();
      }
    }

    /// <summary>
    /// Runs the queued tasks, those they queue included, in order.
    /// </summary>
    public void RunPendingTasks()
    {
      while (true)
      {
        Task next;
        lock (m_Queued)
        {
          if (m_Queued.Count == 0)
            return;
          next = m_Queued[0];
          m_Queued.RemoveAt(0);
        }
        TryExecuteTask(next);
      }
    }
  }
}
