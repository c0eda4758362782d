/*
 * Lets an item show or hide its child items, with an event raised on visibility updates.
 */
using System;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public interface ICanHideChildItems
	{
		bool ChildsVisible { get; set; }

		event EventHandler ChildsVisibleUpdated;

		PciChildItemType ChildItemType { get; }
	}
}
