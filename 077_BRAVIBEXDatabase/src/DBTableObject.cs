using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BRAVIBEX.Database.Properties;

namespace BRAVIBEX.Database
{
	/// <summary>
	/// Base class for all BRAVIBEX database table objects.  This will Notify subscribers
	/// when any database value changes, and automatically set a GUID ID (if no-arg constructed).
	/// </summary>
	public abstract class DBTableObject<TIdType> : IDBTableObject<TIdType>, INotifyPropertyChanged where TIdType : IComparable
	{
		private TIdType _id;
		public abstract string ToLongString();

		protected DBTableObject()
		{
			// Only Guid ids get a fresh value here; any other id type keeps its default until the
			// caller assigns it.
			if (typeof(TIdType) == typeof(Guid))
			{
				// dynamic lets the Guid be assigned to the generic TIdType, which has no
				// compile-time conversion from Guid.
				dynamic myType = Guid.NewGuid();
				Id = myType;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Removing first means a handler subscribed twice still runs only once per change.
				ThisPropertyChanged -= value; // This removes a listener if it's already there.
				ThisPropertyChanged += value; // This adds a listener
			}
			remove
			{
				ThisPropertyChanged -= value;
			}
		}

		private event PropertyChangedEventHandler ThisPropertyChanged;

		public TIdType Id
		{
			get => _id;
			set
			{
				// Setting an equal id raises no PropertyChanged event.
				if (!Equals(value, _id))
				{
					_id = value;
					OnPropertyChanged(nameof(Id));
				}
			}
		}
		
		protected virtual void OnPropertyChanged(string propertyName, bool fromFunction) => ThisPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => ThisPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	// A table object that does not have any Id column, for TriDB only.
	public class DBTableObjectNoId
	{
		public DBTableObjectNoId()
		{
		}
	}
}
