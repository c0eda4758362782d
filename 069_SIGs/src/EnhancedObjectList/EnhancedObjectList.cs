/*
 * Declares a read-only view of an object list, with indexed access and First, Last, IndexOf and
 * Count, plus a list-modified event delegate.
 */
using Borland.Delphi;
using System;

namespace EnhancedObjectList {
	[TUnitName("EnhancedObjectList")]
	public interface IReadOnlyEnhancedObjectList {
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		object this[int Index] { get; }
		object First();
		object Last();
		int IndexOf(object AObject);
		int Count();
	}

	[TUnitName("EnhancedObjectList")]
	public delegate void TListModifiedEvent(TEnhancedObjectList Sender, object Item);
}
