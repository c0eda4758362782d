using System;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// Raises an event when it has handlers.
	/// </summary>
	public static class EventHandlerExtensions
	{
		public static void Raise(this EventHandler handler, object sender)
		{
			handler?.Invoke(sender, EventArgs.Empty);
		}

		public static void Raise<TEventArgs>(this EventHandler<TEventArgs> handler, object sender, TEventArgs args) where TEventArgs : EventArgs
		{
			handler?.Invoke(sender, args);
		}
	}
}
