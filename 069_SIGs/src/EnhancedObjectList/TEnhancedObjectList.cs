using System;
using Borland.Delphi;
using Borland.Vcl;

namespace EnhancedObjectList
{
	/// <summary>
	/// An object list that checks each added item against the class a subclass expects, calls
	/// DoItemAdded and DoItemRemoved, and raises OnItemAdded and OnItemRemoved. Owned items are
	/// freed when they leave the list.
	/// </summary>
	[TUnitName("EnhancedObjectList")]
	public class TEnhancedObjectList : TList, IReadOnlyEnhancedObjectList
	{
		public TEnhancedObjectList() : this(true)
		{
		}

		public TEnhancedObjectList(bool AOwnsObjects)
		{
			OwnsObjects = AOwnsObjects;
		}

		public bool OwnsObjects { get; set; }

		public event TListModifiedEvent OnItemAdded;

		public event TListModifiedEvent OnItemRemoved;

		/// <summary>
		/// The class every item must be; null accepts any object.
		/// </summary>
		protected internal virtual ClassReference GetExpectedObjectType()
		{
			return null;
		}

		protected internal virtual void DoItemAdded(object AObject)
		{
			if (OnItemAdded != null)
				OnItemAdded(this, AObject);
		}

		protected internal virtual void DoItemRemoved(object AObject)
		{
			if (OnItemRemoved != null)
				OnItemRemoved(this, AObject);
		}

		/// <summary>
		/// An item taken out without being freed; by default the same as a removal.
		/// </summary>
		protected internal virtual void DoItemExtracted(object AObject)
		{
			DoItemRemoved(AObject);
		}

		protected override void Notify(object Ptr, TListNotification Action)
		{
			if (Action == TListNotification.lnAdded)
			{
				ClassReference expected = GetExpectedObjectType();
				if (expected != null && !expected.InstanceType.IsInstanceOfType(Ptr))
					throw new EListError(string.Format("{0} cannot hold a {1}", GetType().Name, Ptr.GetType().Name));
				DoItemAdded(Ptr);
			}
			else if (Action == TListNotification.lnExtracted)
			{
				DoItemExtracted(Ptr);
			}
			else
			{
				DoItemRemoved(Ptr);
				if (Action == TListNotification.lnDeleted && OwnsObjects)
					TObjectHelper.Free(Ptr);
			}
			base.Notify(Ptr, Action);
		}

		object IReadOnlyEnhancedObjectList.this[int Index]
		{
			get { return Get(Index); }
		}
	}
}
