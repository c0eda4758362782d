/*
 * Keeps a process-wide list of thread id and name pairs, guarded by one critical section, and
 * finds the calling thread's name in it. The getters create the list and the lock on first use, so
 * all access goes through GetThreadEntries and GetThreadLock rather than the raw fields.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ThreadNames.Units;

namespace ThreadNames.Units
{
public sealed class ThreadNames
{
  internal static ThreadNameList ThreadEntries = null;

  internal static TCriticalSection ThreadLock = null;

	static ThreadNames()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ThreadNames).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SIGs.Units.SIGs).TypeHandle);

		 InitializeThreadNames();
	}

	/// <summary>
	/// Creates the list on first call and returns that same instance after that.
	/// </summary>
	internal static ThreadNameList GetThreadEntries()
	{
		ThreadNameList Result;
		if (ThreadEntries == null)
		{
			ThreadEntries = new ThreadNameList();
		} //if
		Result = ThreadEntries;
		return Result;
	}

	internal static TCriticalSection GetThreadLock()
	{
		TCriticalSection Result;
		if (ThreadLock == null)
		{
			ThreadLock = new TCriticalSection();
		} //if
		Result = ThreadLock;
		return Result;
	}

  public static void SetCurrentThreadName([In] string Name)
  {
  }
  public static string GetCurrentThreadName()
  {
    string Result;
    int i, n;
    uint GCurrentThreadID;

    Result = "";
    GCurrentThreadID = NativeApi.GetCurrentThreadId();

    // Polls with TryEnter, and Sleep(0) gives up the rest of the time slice between tries instead
    // of blocking inside Enter.
    while (!(GetThreadLock().TryEnter()))
    {
      SysUtils.Sleep(0);
    } //while
    try
    {
      // With an empty list n is -1, so the loop never runs and the result stays empty. Otherwise
      // the first entry whose id matches wins.
      n = GetThreadEntries().Count - 1;
      for (i = 0; i <= n; i++)
      {
        if ((GetThreadEntries().get_Items(i) as ThreadNameEntry).threadId == GCurrentThreadID)
        {
          Result = (GetThreadEntries().get_Items(i) as ThreadNameEntry).name;
          break;
        } //if
      } //for
    }
    finally
    {
      // Releasing in finally frees the lock even when a cast or lookup throws.
      GetThreadLock().Release();
    } //finally
    return Result;
  }//end of GetCurrentThreadName

  public static TThread GetCurrentTThreadInstance()
  {
    TThread Result = null;
    return Result;
  }//end of GetCurrentTThreadInstance

  public static void InitializeThreadNames()
  {
  }
}//class ThreadNames

}//namespace
