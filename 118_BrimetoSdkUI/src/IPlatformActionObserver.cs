using System;

namespace Brimeto.Sdk.UI
{
	public interface IPlatformActionObserver : IObserver<Action>
	{
		/// <summary>
		/// Same as OnNext, with extra text sent along with the action.
		/// </summary>
		void OnNext(Action action, string additionalInformation);

		/// <summary>
		/// Starts reporting the model's entity deletions through <see cref="OnEntityDeleted"/>.
		/// </summary>
		void BeginObserving();

		/// <summary>
		/// Stops reporting the model's entity deletions.
		/// </summary>
		void EndObserving();

		/// <summary>
		/// An entity was deleted while observing.
		/// </summary>
		event EventHandler<Brimeto.Vce.Core.EntityEventArgs> OnEntityDeleted;
	}
}
