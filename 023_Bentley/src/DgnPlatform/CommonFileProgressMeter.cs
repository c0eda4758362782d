/*
 * Keeps a step count that several threads can advance, one step per IncrementCount call.
 */
namespace Bentley.DgnPlatform
{
  public class CommonFileProgressMeter
  {
    ///<summary>
    /// Step counter shared between threads.
    ///</summary>
    internal class ThreadData
      {
      private int m_count;
      private readonly object m_lock = new object ();

      internal uint IncrementCount ()
        {
        lock (m_lock)
          {
          // The lock keeps concurrent increments from losing a step.
          m_count = m_count + 1;
          }
        return (uint)m_count;
        }

      internal uint GetCount ()
        {
        return (uint)m_count;
        }
      }
  }
}
