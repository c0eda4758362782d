using System;

namespace Brimeto.Sdk.UI
{
	public interface IPlatformActionObserver : IObserver<Action>
	{
		/// <summary>
		/// Same as OnNext, with extra text sent along with the action.
		/// </summary>
		void OnNext(Action action, string additionalInformation);
	}
}
