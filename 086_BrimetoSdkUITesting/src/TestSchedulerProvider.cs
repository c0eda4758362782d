/*
 * Scheduler provider for tests that returns virtual-time schedulers instead of real ones. Each
 * slot gets its own TestScheduler, and the Task slot a TestTaskScheduler, so work queued on one
 * advances only when the test drives that scheduler. The explicit interface members hand code
 * under test the same instances that the public typed properties expose to the test.
 */
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using Microsoft.Reactive.Testing;

namespace Brimeto.Sdk.UI.Testing
{
  public class TestSchedulerProvider : ISchedulerProvider
  {
    private TestScheduler m_CurrentThread;
    private TestScheduler m_Dispatcher;
    private TestScheduler m_Immediate;
    private TestScheduler m_Default;
    private TestTaskScheduler m_Task;

    /// <summary>
    /// All schedulers are created once here, so each property returns the same instance for the
    /// life of the provider.
    /// </summary>
    public TestSchedulerProvider()
    {
      m_CurrentThread = new TestScheduler();
      m_Dispatcher = new TestScheduler();
      // Even the Immediate slot is a TestScheduler, so work scheduled on it waits until the test
      // starts or advances that scheduler.
      m_Immediate = new TestScheduler();
      m_Default = new TestScheduler();
      m_Task = new TestTaskScheduler();
    }

    IScheduler ISchedulerProvider.CurrentThread
    {
      get { return m_CurrentThread; }
    }

    IScheduler ISchedulerProvider.UiScheduler
    {
      // The UI scheduler is the one exposed to tests as Dispatcher.
      get { return m_Dispatcher; }
    }

    IScheduler ISchedulerProvider.Immediate
    {
      get { return m_Immediate; }
    }

    IScheduler ISchedulerProvider.Default
    {
      get { return m_Default; }
    }

    TaskScheduler ISchedulerProvider.Task
    {
      get { return m_Task; }
    }

    public TestScheduler CurrentThread
    {
      get { return m_CurrentThread; }
    }

    public TestScheduler Dispatcher
    {
      get { return m_Dispatcher; }
    }

    public TestScheduler Immediate
    {
      get { return m_Immediate; }
    }

    public TestScheduler Default
    {
      get { return m_Default; }
    }

    public TestTaskScheduler Task
    {
      get { return m_Task; }
    }
  }
}
