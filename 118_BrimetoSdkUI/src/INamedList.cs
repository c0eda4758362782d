using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// A class implementing this interface is a collection of properties that can be sorted and bound to a collection control 
	/// </summary>
	public interface INamedList<T> 
	{
		/// <summary>
		/// the display name of the property list 
		/// </summary>
		string DisplayName { get; }

		IList<T> Items { get; }
	}
}
