/*
 * Lets callers subscribe to progress updates given as a value and a text, raised through
 * InvokeProgressChanged. With no subscribers, the call does nothing.
 */
using System;
using Brimeto.MonSol.ClientLib.Contracts;

namespace Brimeto.MonSol.ClientLib
{
	public class ProgressEvents : IProgressEvents
	{
		public event Action<int, string> ProgressChanged;

		public void InvokeProgressChanged(int value, string text)
		{
			ProgressChanged?.Invoke(value, text);
		}
	}
}
