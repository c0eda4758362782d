/*
 * Reads and writes TriDB rows through an Entity Framework DbContext supplied by the caller, which
 * this service then owns and disposes. Guid-keyed tables use the generic methods, which look rows
 * up by Id. Tables without an Id use the DBTableObjectNoId overloads, which choose a DbSet by
 * comparing the object's exact runtime type. Most failures come back as false or null instead of
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Runtime.InteropServices;
using BRAVIBEX.Database.TriDB.Tables;

namespace BRAVIBEX.Database
{
	/// <summary>
	/// An implementation of the TriDB structured SQLite database
	/// </summary>
	public class SqliteDatabaseServiceForTriDB : IDatabaseService<Guid>, IDisposable
	{
		private DbContext _ctxt;
		private bool _disposed;

		public SqliteDatabaseServiceForTriDB(DbContext dbContext)
		{
			_ctxt = dbContext;
		}

		/// <summary>
		/// Removes the stored row whose Id matches and commits at once. Returns false when no row
		/// matches or a concurrency conflict occurs; any other exception, including one from the
		/// lookup, reaches the caller.
		/// </summary>
		public bool Delete<T>(T obj) where T : DBTableObject<Guid>
		{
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
		
		public bool Delete(DBTableObjectNoId obj)
		{
			var t = obj.GetType();
			// Only direct subclasses of DBTableObjectNoId pass this check, so a class two levels
			// down is refused even if its table is known.
			if (t.BaseType != typeof(DBTableObjectNoId))
			{
				return false;
			}

			// If a Run is deleted, all children will also be deleted - no other tables left unlinked
			if (t == typeof(Run))
			{
				// Run rows are matched by Run_GUID because these objects have no Id, and the
				// stored instance is removed rather than the one passed in.
				var item = _ctxt.Set<Run>().FirstOrDefault(r => r.Run_GUID == ((Run)obj).Run_GUID);
				if (item == null)
					return false;

				try
				{
					_ctxt.Set<Run>().Remove(item);
					_ctxt.SaveChanges();
				}
				catch (OptimisticConcurrencyException)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <param name="valueAsId">      </param>
		/// <param name="faultIfNotExists"> </param>
		/// <returns> </returns>
		public T Load<T>(object valueAsId, bool faultIfNotExists) where T : DBTableObject<Guid>
		{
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

		public T Load<T>(Guid id, bool faultIfNotExists) where T : DBTableObject<Guid>
		{
			try
			{
				// Gives null both when no row has this Id and when the query throws, so callers
				// cannot tell the two cases apart.
				return _ctxt.Set<T>().FirstOrDefault(entity => entity.Id == id);
			}
			catch (Exception ex)
			{
				return null;
			}
		}
		
		public IEnumerable<T> LoadAll<T>() where T : DBTableObject<Guid>
		{
			try
			{
				// ToList runs the query now, so the returned list does not need the context
				// afterwards; null means the query failed.
				return _ctxt.Set<T>().ToList();
			}
			catch (Exception ex)
			{
				return null;
			}
		}

		public IEnumerable<DBTableObjectNoId> LoadAll(Type realType)
		{
			try
			{
				// Uses the same direct-subclass rule as Delete; each supported type then maps to
				// its own DbSet, and a type without a branch gives null.
				if (realType.BaseType != typeof(DBTableObjectNoId))
				{
					return null;
				}

				if (realType == typeof(Camera))
				{
					return _ctxt.Set<Camera>().ToList();
				}

				if (realType == typeof(Device))
				{
					return _ctxt.Set<Device>().ToList();
				}
				if (realType == typeof(InstallParams))
				{
					return _ctxt.Set<InstallParams>().ToList();
				}
				if (realType == typeof(RunDeviceData))
				{
					return _ctxt.Set<RunDeviceData>().ToList();
				}
				if (realType == typeof(MissionInfo))
				{
					return _ctxt.Set<MissionInfo>().ToList();
				}
				if (realType == typeof(Run))
				{
					return _ctxt.Set<Run>().ToList();
				}
				if (realType == typeof(SystemInfo))
				{
					return _ctxt.Set<SystemInfo>().ToList();
				}
				if (realType == typeof(Laser))
				{
					return _ctxt.Set<Laser>().ToList();
				}
				return null;
			}
			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// </summary>
		/// <typeparam name="T"> </typeparam>
		/// <param name="obj"> </param>
		/// <returns> </returns>
		public bool Save<T>(T obj) where T : DBTableObject<Guid>
		{
			try
			{
				// AddOrUpdate inserts the row or overwrites the stored row with the same key.
				_ctxt.Set<T>().AddOrUpdate(obj);

				_ctxt.SaveChanges();
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		/// <summary>
		/// TriDB tables are keyed by Guid; bulk saving is not supported here.
		/// </summary>
		public bool SaveAll<T>(IEnumerable<T> objects) where T : DBTableObject<Guid>
		{
			return false;
		}

		public bool Save(DBTableObjectNoId tobj)
		{
			try
			{
				var success = false;

				// These are exact runtime type checks, so a subclass of one of these tables
				// matches no branch and the call returns false.
				if (tobj.GetType() == typeof(Camera))
				{
					_ctxt.Set<Camera>().AddOrUpdate((Camera)tobj);
					success = true;
				}

				if (tobj.GetType() == typeof(Device))
				{
					_ctxt.Set<Device>().AddOrUpdate((Device)tobj);
					success = true;
				}

				if (tobj.GetType() == typeof(InstallParams))
				{
					_ctxt.Set<InstallParams>().AddOrUpdate((InstallParams)tobj);
					success = true;
				}

				if (tobj.GetType() == typeof(Laser))
				{
					_ctxt.Set<Laser>().AddOrUpdate((Laser)tobj);
					success = true;
				}

				if (tobj.GetType() == typeof(Run))
				{
					_ctxt.Set<Run>().AddOrUpdate((Run)tobj);
					success = true;
				}

				if (tobj.GetType() == typeof(RunDeviceData))
				{
					_ctxt.Set<RunDeviceData>().AddOrUpdate((RunDeviceData)tobj);
					success = true;
				}

				if (tobj.GetType() == typeof(SystemInfo))
				{
					// Load pulls every existing row of this table into the context before
					// AddOrUpdate runs; MissionInfo below does the same.
					_ctxt.Set<SystemInfo>().Load();
					_ctxt.Set<SystemInfo>().AddOrUpdate((SystemInfo)tobj);
					success = true;
				}

				if (tobj.GetType() == typeof(MissionInfo))
				{
					_ctxt.Set<MissionInfo>().Load();
					_ctxt.Set<MissionInfo>().AddOrUpdate((MissionInfo)tobj);
					success = true;
				}

				// SaveChanges runs only when some branch staged a row.
				if (success)
				{
					_ctxt.SaveChanges();
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}

			return true;
		}

		#region Overridden Functions

		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			// The context is released only by an explicit Dispose; a call with disposing false
			// leaves _disposed unset.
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

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
