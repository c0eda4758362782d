/*
 * Focus navigation through settable next and previous actions.
 */
using System;

namespace Brimeto.Sdk.UI
{
	public interface IIsTabStop
	{
		Action Next { get; set; }
		Action Prev { get; set; }
		void Focus();
	}
}
