using Borland.Delphi;
using Borland.Vcl;

namespace execute.Units
{
	/// <summary>
	/// Waits in the background for the launched process (execute.ProcessInfo) to end, or for the
	/// timeout to pass or a terminate request, then sets execute.ProcessFinished so the waiting
	/// message loop stops. On timeout or request the process is terminated. The thread frees
	/// itself when done.
	/// </summary>
	[TUnitName("execute")]
	internal sealed class ProcessWatcher : TThread
	{
		private readonly uint timeout;

		public ProcessWatcher(uint Timeout)
			: base(true)
		{
			timeout = Timeout;
			FreeOnTerminate = true;
			Start();
		}

		protected override void Execute()
		{
			const uint WAIT_TIMEOUT = 258;
			const uint Slice = 100;
			uint waited = 0;
			try
			{
				while (true)
				{
					uint slice = timeout == uint.MaxValue ? Slice : System.Math.Min(Slice, timeout - waited);
					uint result = NativeApi.WaitForSingleObject(execute.ProcessInfo.hProcess, slice);
					if (result != WAIT_TIMEOUT)
						break;
					waited += slice;
					if (execute.TerminateRequested || (timeout != uint.MaxValue && waited >= timeout))
					{
						NativeApi.TerminateProcess(execute.ProcessInfo.hProcess, 1);
						break;
					}
				}
			}
			finally
			{
				execute.ProcessFinished = true;
			}
		}
	}
}
