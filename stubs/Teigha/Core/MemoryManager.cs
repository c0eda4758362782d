// Stand-in for Teigha.Core.MemoryManager of the other vendor's .NET wrapper (not available here): plain
// managed code written from what the Teigha parts call. Each thread has its own manager and its own stack
// of open transactions; the current transaction is the one started last and not yet stopped.
using System;
using System.Collections.Generic;

namespace Teigha.Core {

  public class MemoryManager {
    [ThreadStatic] private static MemoryManager current;
    private readonly Stack<MemoryTransaction> transactions = new Stack<MemoryTransaction>();

    public static MemoryManager GetMemoryManager() {
      if (current == null)
        current = new MemoryManager();
      return current;
    }

    public MemoryTransaction GetCurrentTransaction() {
      return transactions.Count == 0 ? null : transactions.Peek();
    }

    public MemoryTransaction StartTransaction() {
      MemoryTransaction mt = new MemoryTransaction();
      transactions.Push(mt);
      return mt;
    }

    // Ends the given transaction and every one started after it, disposing the objects they hold.
    public void StopTransaction(MemoryTransaction mt) {
      if (!transactions.Contains(mt))
        throw new InvalidOperationException("The transaction is not open on this thread.");
      MemoryTransaction top;
      do {
        top = transactions.Pop();
        top.Dispose();
      } while (top != mt);
    }
  
    // Ends every transaction still open on this thread, disposing the objects they hold.
    public void StopAll() {
      while (transactions.Count > 0)
        transactions.Pop().Dispose();
    }
}
}
