using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Migrations;
using System.Linq;
using BRAVIBEX.Database.MxDB.Tables;

namespace BRAVIBEX.Database
{
	/// <summary>
	/// An implementation of a MxDB structured SQLite database
	/// </summary>
	public class SqliteDatabaseServiceForMxDB : IDatabaseService<long>, IDisposable
	{
		private DbContext _ctxt;
		private bool _disposed;

		public SqliteDatabaseServiceForMxDB(DbContext dbContext)
		{
			_ctxt = dbContext;
		}

		#region Overridden Functions

		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing)
			{
				if (_ctxt != null)
				{
					_ctxt.Dispose();
					_ctxt = null;
				}

				_disposed = true;
			}
		}

		#endregion

		#region Implemented Functions

		/// <summary>
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <param name="obj"> </param>
		/// <returns> </returns>
		public bool Delete<T>(T obj) where T : DBTableObject<long>
		{
			// A missing row returns false without touching the context.
			var item = _ctxt.Set<T>().FirstOrDefault(o => o.Id == obj.Id);
			if (item == null)
			{
				return false;
			}

			try
			{
				_ctxt.Set<T>().Remove(item);
				_ctxt.SaveChanges();
			}
			catch (OptimisticConcurrencyException)
			{
				return false;
			}
			return true;
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <param name="valueAsId">      </param>
		/// <param name="faultIfNotExists"> </param>
		/// <returns> </returns>
		public T Load<T>(object valueAsId, bool faultIfNotExists) where T : DBTableObject<long>
		{
			// This overload never queries; it always returns null whatever id is given.
			try
			{
				var user = default(T);
				return user;
			}
			catch (Exception ex)
			{
				var ret = default(T);
				return ret;
			}
		}

		/// <summary>
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <param name="id">            </param>
		/// <param name="faultIfNotExists"> </param>
		/// <returns> </returns>
		public T Load<T>(long id, bool faultIfNotExists) where T : DBTableObject<long>
		{
			try
			{
				// A missing row and a failed query both come back as null, so callers cannot tell
				// them apart.
				return _ctxt.Set<T>().FirstOrDefault(entity => entity.Id == id);
			}
			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <returns> </returns>
		public IEnumerable<T> LoadAll<T>() where T : DBTableObject<long>
		{
			try
			{
				// Events and devices are loaded with their type or group eagerly, so those
				// references are filled after the context is used elsewhere.
				if (typeof(T) == typeof(Event))
				{
					return _ctxt.Set<Event>().Include(r => r.Type).Cast<T>().ToList();
				}

				if (typeof(T) == typeof(Device))
				{
					return _ctxt.Set<Device>().Include(r => r.DeviceGroup).Cast<T>().ToList();
				}

				// Any failure makes LoadAll return null rather than an empty list.
				return _ctxt.Set<T>().ToList();
			}
			catch (Exception ex)
			{
				return null;
			}
		}

		public IEnumerable<DBTableObjectNoId> LoadAll(Type realType)
		{
			throw new InvalidOperationException("MxDB does not support TriDBObjects");
		}

		/// <summary>
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <param name="obj"> </param>
		/// <returns> </returns>
		public bool Save<T>(T obj) where T : DBTableObject<long>
		{
			try
			{
				// Events go through HandledEventObject so their device, group and type are not
				// inserted again as new rows.
				if (typeof(T) == typeof(Event))
				{
					HandledEventObject(obj as Event);
				}
				else
				{
					_ctxt.Set<T>().AddOrUpdate(obj);
				}

				_ctxt.SaveChanges();
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		public bool SaveAll<T>(IEnumerable<T> objects) where T : DBTableObject<long>
		{
			try
			{
				// Only EventType lists can be saved in bulk; every other type ends in the catch
				// and returns false.
				if (typeof(T) == typeof(EventType))
				{
					_ctxt.Set<EventType>().AddRange(objects.Cast<EventType>());
				}
				else
				{
					throw new InvalidOperationException($"Saving multiple changes to the database is not supported for type {typeof(T)}");
				}

				_ctxt.SaveChanges();
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		/// <summary>
		/// In MxDB there is much cross referencing among tables.  Since the this class is managing a single context, these associated objects cannot be ADDed, or bad things happen.
		/// When a new event table value is ADDed or UPDated, look up each associated device or type in the current user context.  If nothing is there then associates the
		/// new ADDed/UPDated values, if already there, references the existing values to prevent bad things from happening.
		/// </summary>
		/// <param name="eventObj"> </param>
		private void HandledEventObject(Event eventObj)
		{
			// eventObj.Device, its DeviceGroup and eventObj.Type must be non-null, or the lookups
			// below throw and Save returns false.
			var origDevice = eventObj.Device;
			eventObj.Device = null; // This will prevent the device from being used when the AddOrUpdate<Event>() is called, breaking the linkage.

			var origType = eventObj.Type;
			eventObj.Type = null;

			// The event is added or updated while its references are detached, so those references
			// are not added along with it.
			_ctxt.Set<Event>().AddOrUpdate(eventObj);
			
			// An already-tracked row is reused when present; otherwise the object passed in is
			// attached.
			var dev = Load<Device>(origDevice.Id, false) ?? origDevice;
			var devGroup = Load<DeviceGroup>(origDevice.DeviceGroup.Id, false) ?? origDevice.DeviceGroup;

			eventObj.Device = dev;
			eventObj.Device.DeviceGroup = devGroup;
			
			var type = Load<EventType>(origType.Id, false) ?? origType;
			eventObj.Type = type;
		}

		public bool Save(DBTableObjectNoId tobj)
		{
			throw new InvalidOperationException("MxDB does not support TriDBObjects");
		}
		
		#endregion
	}
}
