/*
 * Wraps a native visualization database in a managed class whose operations pass the held native
 * pointer and their arguments to static methods on TV_GlobalsPINVOKE. Enums go in as int, int
 * results come back cast to OdTvResult or another enum, and returned pointers are wrapped in Id or
 * iterator objects. After each native call the code checks SWIGPendingException and rethrows
 * anything recorded, so native failures surface as managed exceptions. Many operations come in
 * pairs, with and without a ref OdTvResult status. Most iterator getters ask the current memory
 * transaction who owns the result, and Dispose releases the database once under a per-instance
 * lock.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;


/// <summary>
/// Managed handle for one native database object; the base class holds a pointer to the same native
/// object viewed as OdTvIObjectWithXdata, while this class keeps its own typed pointer for the
/// database-specific calls below.
/// </summary>
public class OdTvDatabase : OdTvIObjectWithXdata {
  /// <summary>
  /// Native pointer for this database as passed to the constructor; it is cleared to a zero handle
  /// by Dispose, after which any member call would pass a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose, so it serializes concurrent disposal of this one
  /// wrapper and does not coordinate across different OdTvDatabase instances that may point at the
  /// same native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Takes an existing native pointer; the base receives the result of OdTvDatabase_SWIGUpcast,
  /// which under C++ multiple inheritance may be a different address than cPtr. cMemoryOwn decides
  /// whether Dispose deletes the native database: pass true only when this wrapper is the one
  /// responsible for freeing it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvDatabase(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a possibly null wrapper into a HandleRef for P/Invoke; a null argument becomes a zero
  /// handle, which native code receives as a null pointer rather than the call throwing a
  /// NullReferenceException here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it reuses the
  /// same release path so an owned native database is still deleted when the wrapper is collected.
  /// </summary>
  ~OdTvDatabase() {
    Dispose();
  }

  /// <summary>
  /// Releases the native database at most once. Trace: first call on an owning wrapper sees a
  /// non-zero handle, deletes, clears ownership and zeroes the handle; a second call sees the zero
  /// handle and goes straight to SuppressFinalize and base.Dispose. A non-owning wrapper only drops
  /// its handle.
  /// </summary>
  public override void Dispose() {
    // The unlocked check is a cheap fast path; the same condition is tested again inside the lock
    // because another thread may have released the object between this test and taking the lock.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          // Re-checking both the handle and the ownership flag under the lock is what guarantees
          // delete_OdTvDatabase runs once even when two threads call Dispose together.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the native delete so that, if the delete re-enters
            // Dispose or throws, no path sees the flag still set and deletes a second time.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDatabase(swigCPtr);
          }
        }
        // Repeated outside the lock so the flag ends false whether or not this thread was the one
        // that performed the delete.
        swigCMemOwn = false;
      }
      // The handle is replaced even for non-owning wrappers, so after Dispose this object no
      // longer refers to the native database at all.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Finalization is suppressed before the base class releases its own pointer, so the finalizer
    // cannot later run Dispose on a half-released object.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Creates a model under the given name; the enum is passed as its int value and the status code
  /// is written to rc. The returned id wrapper is built with ownership true before the
  /// pending-exception check, so on failure it is discarded unreturned.
  /// </summary>
  public virtual OdTvModelId createModel(string name, OdTvModel.Type type, bool bNeedSaveInFile, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_0(swigCPtr, name, (int)type, bNeedSaveInFile, ref rc), true);
    // Native code records an exception instead of throwing across the interop boundary; this check
    // must follow every native call, since skipping it leaves the exception pending until some
    // unrelated later call retrieves it.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same creation as the rc overload but with no status output; a caller relying on this form
  /// learns of failure only through an exception or an invalid id.
  /// </summary>
  public virtual OdTvModelId createModel(string name, OdTvModel.Type type, bool bNeedSaveInFile) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_1(swigCPtr, name, (int)type, bNeedSaveInFile), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits bNeedSaveInFile, leaving the native side to choose its value; type is still converted to
  /// int before the call.
  /// </summary>
  public virtual OdTvModelId createModel(string name, OdTvModel.Type type) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_2(swigCPtr, name, (int)type), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest form: only the name is passed, so the model type and save flag are left to the native
  /// defaults.
  /// </summary>
  public virtual OdTvModelId createModel(string name) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_createModel__SWIG_3(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id is converted with OdTvModelId.getCPtr, so passing null sends a null pointer; the native
  /// int result is cast to OdTvResult without any range check, so unknown codes arrive as undefined
  /// enum values.
  /// </summary>
  public virtual OdTvResult removeModel(OdTvModelId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeModel(swigCPtr, OdTvModelId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards a single call with only the database pointer; the wrapper keeps no model list of its
  /// own, so any ids obtained earlier are not updated here.
  /// </summary>
  public virtual OdTvResult clearModels() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearModels(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks a model up by name and wraps whatever native id comes back in a new owning OdTvModelId;
  /// a miss is reported through rc or the returned id, not by null, because the wrapper is created
  /// unconditionally.
  /// </summary>
  public virtual OdTvModelId findModel(string name, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_findModel__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvModelId findModel(string name) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_findModel__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the id getters, this may return null: a zero native pointer yields null. When a memory
  /// transaction is active the transaction gets the owning wrapper and the caller gets a non-owning
  /// one over the same pointer.
  /// </summary>
  public virtual OdTvModelsIterator getModelsIterator(ref OdTvResult rc) {
    // The transaction is read before the native call so the ownership decision matches the
    // transaction active when the iterator was created, not one begun afterwards.
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getModelsIterator__SWIG_0(swigCPtr, ref rc);
    OdTvModelsIterator ret = null;
    // Only a non-zero pointer gets any wrapper; on zero, ret stays null and the pending-exception
    // check below still runs.
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         // Registering an owning wrapper hands release of the native iterator to the transaction;
         // the caller's copy is built non-owning so disposing it does not free the iterator the
         // transaction still holds.
         xx.AddObject(new OdTvModelsIterator(__wrapObj, true));
            ret = new OdTvModelsIterator(__wrapObj, false);
        }
      else {
         // With no active transaction the caller's wrapper owns the native iterator and frees it
         // on Dispose or finalization.
         ret = new OdTvModelsIterator(__wrapObj, true);
        }
    }
    // The check comes after wrapping, so if an exception was pending, a wrapper may already be
    // registered with the transaction before the throw.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership rules as the rc overload, but the native call gets no status slot, so a null
  /// return is the only in-band sign that no iterator was produced.
  /// </summary>
  public virtual OdTvModelsIterator getModelsIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getModelsIterator__SWIG_1(swigCPtr);
    OdTvModelsIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvModelsIterator(__wrapObj, true));
            ret = new OdTvModelsIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvModelsIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named block and returns an owning OdTvBlockId, with the status in rc; the name
  /// string is marshalled by the P/Invoke layer on each call.
  /// </summary>
  public virtual OdTvBlockId createBlock(string name, ref OdTvResult rc) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_createBlock__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvBlockId createBlock(string name) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_createBlock__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the block referred to by id; a null id is sent as a null pointer through
  /// OdTvBlockId.getCPtr.
  /// </summary>
  public virtual OdTvResult removeBlock(OdTvBlockId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeBlock(swigCPtr, OdTvBlockId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One native call with only the database pointer; returns its status as OdTvResult.
  /// </summary>
  public virtual OdTvResult clearBlocks() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearBlocks(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name lookup for blocks; a new owning OdTvBlockId is returned for every call, even when nothing
  /// matches, so check rc or the id rather than comparing with null.
  /// </summary>
  public virtual OdTvBlockId findBlock(string name, ref OdTvResult rc) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_findBlock__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvBlockId findBlock(string name) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvDatabase_findBlock__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the transaction-based ownership rule shown for the models iterator: owning wrapper to
  /// the transaction when one is active, otherwise to the caller; null on a zero pointer.
  /// </summary>
  public virtual OdTvBlocksIterator getBlocksIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getBlocksIterator__SWIG_0(swigCPtr, ref rc);
    OdTvBlocksIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvBlocksIterator(__wrapObj, true));
            ret = new OdTvBlocksIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvBlocksIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvBlocksIterator getBlocksIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getBlocksIterator__SWIG_1(swigCPtr);
    OdTvBlocksIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvBlocksIterator(__wrapObj, true));
            ret = new OdTvBlocksIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvBlocksIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a linetype from an element array passed by native pointer via
  /// OdTvLinetypeElementArray.getCPtr; a null array becomes a null pointer.
  /// </summary>
  public virtual OdTvLinetypeId createLinetype(string name, OdTvLinetypeElementArray elements, ref OdTvResult rc) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_0(swigCPtr, name, OdTvLinetypeElementArray.getCPtr(elements), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypeId createLinetype(string name, OdTvLinetypeElementArray elements) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_1(swigCPtr, name, OdTvLinetypeElementArray.getCPtr(elements)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant taking a raw element pointer plus a count; nElements is passed through unchecked, so
  /// it must match the number of elements behind the pointer or the native side reads past them.
  /// </summary>
  public virtual OdTvLinetypeId createLinetype(string name, int nElements, OdTvLinetypeElementPtr elements, ref OdTvResult rc) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_2(swigCPtr, name, nElements, OdTvLinetypeElementPtr.getCPtr(elements), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypeId createLinetype(string name, int nElements, OdTvLinetypeElementPtr elements) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_createLinetype__SWIG_3(swigCPtr, name, nElements, OdTvLinetypeElementPtr.getCPtr(elements)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes a linetype by id and returns the cast native status.
  /// </summary>
  public virtual OdTvResult removeLinetype(OdTvLinetypeId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeLinetype(swigCPtr, OdTvLinetypeId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearLinetypes() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearLinetypes(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name lookup for linetypes with an rc status; the result is always wrapped, never null.
  /// </summary>
  public virtual OdTvLinetypeId findLinetype(string name, ref OdTvResult rc) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_findLinetype__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypeId findLinetype(string name) {
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvDatabase_findLinetype__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype iterator with the same transaction-dependent ownership and null-on-zero behavior as
  /// the other iterator getters.
  /// </summary>
  public virtual OdTvLinetypesIterator getLinetypesIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getLinetypesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvLinetypesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvLinetypesIterator(__wrapObj, true));
            ret = new OdTvLinetypesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvLinetypesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypesIterator getLinetypesIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getLinetypesIterator__SWIG_1(swigCPtr);
    OdTvLinetypesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvLinetypesIterator(__wrapObj, true));
            ret = new OdTvLinetypesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvLinetypesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a layer with the given name and returns an owning OdTvLayerId; the status is written
  /// to rc.
  /// </summary>
  public virtual OdTvLayerId createLayer(string name, ref OdTvResult rc) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_createLayer__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLayerId createLayer(string name) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_createLayer__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the layer named by the id; null ids go through as null pointers.
  /// </summary>
  public virtual OdTvResult removeLayer(OdTvLayerId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeLayer(swigCPtr, OdTvLayerId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearLayers() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearLayers(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer lookup by name; the returned id wrapper is always new and owning.
  /// </summary>
  public virtual OdTvLayerId findLayer(string name, ref OdTvResult rc) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_findLayer__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLayerId findLayer(string name) {
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvDatabase_findLayer__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer iterator; when a transaction is active, the caller's wrapper is non-owning and must not
  /// outlive the transaction.
  /// </summary>
  public virtual OdTvLayersIterator getLayersIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getLayersIterator__SWIG_0(swigCPtr, ref rc);
    OdTvLayersIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvLayersIterator(__wrapObj, true));
            ret = new OdTvLayersIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvLayersIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLayersIterator getLayersIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getLayersIterator__SWIG_1(swigCPtr);
    OdTvLayersIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvLayersIterator(__wrapObj, true));
            ret = new OdTvLayersIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvLayersIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a text style by name and returns an owning OdTvTextStyleId, status in rc.
  /// </summary>
  public virtual OdTvTextStyleId createTextStyle(string name, ref OdTvResult rc) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createTextStyle__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyleId createTextStyle(string name) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createTextStyle__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult removeTextStyle(OdTvTextStyleId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeTextStyle(swigCPtr, OdTvTextStyleId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearTextStyles() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearTextStyles(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style lookup by name, wrapping whatever native id is returned.
  /// </summary>
  public virtual OdTvTextStyleId findTextStyle(string name, ref OdTvResult rc) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findTextStyle__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyleId findTextStyle(string name) {
    OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findTextStyle__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style iterator using the same ownership split between the active transaction and the
  /// caller.
  /// </summary>
  public virtual OdTvTextStylesIterator getTextStylesIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getTextStylesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvTextStylesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvTextStylesIterator(__wrapObj, true));
            ret = new OdTvTextStylesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvTextStylesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStylesIterator getTextStylesIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getTextStylesIterator__SWIG_1(swigCPtr);
    OdTvTextStylesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvTextStylesIterator(__wrapObj, true));
            ret = new OdTvTextStylesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvTextStylesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a material by name; the status is reported through rc.
  /// </summary>
  public virtual OdTvMaterialId createMaterial(string name, ref OdTvResult rc) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_createMaterial__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialId createMaterial(string name) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_createMaterial__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult removeMaterial(OdTvMaterialId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeMaterial(swigCPtr, OdTvMaterialId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearMaterials() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearMaterials(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material lookup by name; returns a new owning OdTvMaterialId.
  /// </summary>
  public virtual OdTvMaterialId findMaterial(string name, ref OdTvResult rc) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_findMaterial__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialId findMaterial(string name) {
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvDatabase_findMaterial__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material iterator, null when the native side returns no iterator.
  /// </summary>
  public virtual OdTvMaterialsIterator getMaterialsIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getMaterialsIterator__SWIG_0(swigCPtr, ref rc);
    OdTvMaterialsIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvMaterialsIterator(__wrapObj, true));
            ret = new OdTvMaterialsIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvMaterialsIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialsIterator getMaterialsIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getMaterialsIterator__SWIG_1(swigCPtr);
    OdTvMaterialsIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvMaterialsIterator(__wrapObj, true));
            ret = new OdTvMaterialsIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvMaterialsIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image backed by a file path; both strings are marshalled separately and bLoad is
  /// forwarded unchanged, so its effect is entirely native.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, string pathName, bool bLoad, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_0(swigCPtr, name, pathName, bLoad, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId createRasterImage(string name, string pathName, bool bLoad) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_1(swigCPtr, name, pathName, bLoad), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId createRasterImage(string name, string pathName) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_2(swigCPtr, name, pathName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image from a pixel buffer; format goes across as int, and width, height and iAlignment
  /// as uint. The data array is marshalled as given, so its length must match what format, size and
  /// alignment imply, for example 4 by 2 pixels at 3 bytes each is 24 bytes before row padding.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format format, uint width, uint height, byte[] data, uint iAlignment, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_3(swigCPtr, name, (int)format, width, height, data, iAlignment, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format format, uint width, uint height, byte[] data, uint iAlignment) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_4(swigCPtr, name, (int)format, width, height, data, iAlignment), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same buffer form without iAlignment, leaving row alignment to the native default.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format format, uint width, uint height, byte[] data) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_5(swigCPtr, name, (int)format, width, height, data), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Palette-indexed image: paletteData is passed by ref so the caller's array variable may be
  /// updated on return, while data holds the indices at the bit depth given by bpi, converted to
  /// int for the call.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format paletteformat, uint paletteSize, ref byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data, uint iAlignment, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_6(swigCPtr, name, (int)paletteformat, paletteSize, ref paletteData, (int)bpi, width, height, data, iAlignment, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format paletteformat, uint paletteSize, ref byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data, uint iAlignment) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_7(swigCPtr, name, (int)paletteformat, paletteSize, ref paletteData, (int)bpi, width, height, data, iAlignment), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId createRasterImage(string name, OdTvRasterImage.Format paletteformat, uint paletteSize, ref byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_8(swigCPtr, name, (int)paletteformat, paletteSize, ref paletteData, (int)bpi, width, height, data), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Buffer form without a format argument; bInverted and iAlignment are forwarded unchanged, and
  /// the pixel layout is decided on the native side.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data, bool bInverted, uint iAlignment, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_9(swigCPtr, name, width, height, data, bInverted, iAlignment, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data, bool bInverted, uint iAlignment) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_10(swigCPtr, name, width, height, data, bInverted, iAlignment), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data, bool bInverted) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_11(swigCPtr, name, width, height, data, bInverted), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Minimal buffer form: only size and data are passed, so inversion and alignment use native
  /// defaults.
  /// </summary>
  public virtual OdTvRasterImageId createRasterImage(string name, uint width, uint height, byte[] data) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_createRasterImage__SWIG_12(swigCPtr, name, width, height, data), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes a raster image by id and returns the cast status.
  /// </summary>
  public virtual OdTvResult removeRasterImage(OdTvRasterImageId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeRasterImage(swigCPtr, OdTvRasterImageId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearRasterImages() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearRasterImages(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image lookup by name, status in rc.
  /// </summary>
  public virtual OdTvRasterImageId findRasterImage(string name, ref OdTvResult rc) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_findRasterImage__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImageId findRasterImage(string name) {
    OdTvRasterImageId ret = new OdTvRasterImageId(TV_GlobalsPINVOKE.OdTvDatabase_findRasterImage__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image iterator with transaction-dependent ownership and null on a zero pointer.
  /// </summary>
  public virtual OdTvRasterImagesIterator getRasterImagesIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getRasterImagesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvRasterImagesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvRasterImagesIterator(__wrapObj, true));
            ret = new OdTvRasterImagesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvRasterImagesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImagesIterator getRasterImagesIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getRasterImagesIterator__SWIG_1(swigCPtr);
    OdTvRasterImagesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvRasterImagesIterator(__wrapObj, true));
            ret = new OdTvRasterImagesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvRasterImagesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Creates a device bound to a window handle passed as IntPtr and an OdTvDCRect passed by native
  /// pointer; the device enum goes as int and strVectorizerName as a string.
  /// </summary>
  public virtual OdTvGsDeviceId createDevice(string name, IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_0(swigCPtr, name, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createDevice(string name, IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_1(swigCPtr, name, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createDevice(string name, IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_2(swigCPtr, name, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as createDevice but the IntPtr is forwarded as a context rather than a window handle,
  /// through a separate native entry point.
  /// </summary>
  public virtual OdTvGsDeviceId createDeviceWithContext(string name, IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDeviceWithContext__SWIG_0(swigCPtr, name, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createDeviceWithContext(string name, IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDeviceWithContext__SWIG_1(swigCPtr, name, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createDeviceWithContext(string name, IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDeviceWithContext__SWIG_2(swigCPtr, name, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a device from a name only; no window, rectangle or vectorizer is passed from here.
  /// </summary>
  public virtual OdTvGsDeviceId createDevice(string name, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_3(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createDevice(string name) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createDevice__SWIG_4(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a bitmap device sized by x and y, passed as int without validation; negative or zero
  /// sizes are left to the native side.
  /// </summary>
  public virtual OdTvGsDeviceId createBitmapDevice(string name, int x, int y, OdTvGsDevice.Name device, string strVectorizerName, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_0(swigCPtr, name, x, y, (int)device, strVectorizerName, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createBitmapDevice(string name, int x, int y, OdTvGsDevice.Name device, string strVectorizerName) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_1(swigCPtr, name, x, y, (int)device, strVectorizerName), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createBitmapDevice(string name, int x, int y, OdTvGsDevice.Name device) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_2(swigCPtr, name, x, y, (int)device), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bitmap device with only a name; dimensions and vectorizer are native defaults.
  /// </summary>
  public virtual OdTvGsDeviceId createBitmapDevice(string name, ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_3(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsDeviceId createBitmapDevice(string name) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDatabase_createBitmapDevice__SWIG_4(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the device referred to by id; a null id becomes a null pointer.
  /// </summary>
  public virtual OdTvResult removeDevice(OdTvGsDeviceId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeDevice(swigCPtr, OdTvGsDeviceId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearDevices() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearDevices(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Device iterator; the same ownership rule applies, so under a transaction the returned wrapper
  /// does not free the native iterator.
  /// </summary>
  public virtual OdTvDevicesIterator getDevicesIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getDevicesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvDevicesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvDevicesIterator(__wrapObj, true));
            ret = new OdTvDevicesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvDevicesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvDevicesIterator getDevicesIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getDevicesIterator__SWIG_1(swigCPtr);
    OdTvDevicesIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvDevicesIterator(__wrapObj, true));
            ret = new OdTvDevicesIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvDevicesIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Creates a visual style, optionally based on another one given as vsId; both are opaque wrapper
  /// types converted with getCPtr.
  /// </summary>
  public virtual SWIGTYPE_p_OdTvVisualStyleId createVisualStyle(string name, SWIGTYPE_p_OdTvVisualStyleId vsId, ref OdTvResult rc) {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_0(swigCPtr, name, SWIGTYPE_p_OdTvVisualStyleId.getCPtr(vsId), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvVisualStyleId createVisualStyle(string name, SWIGTYPE_p_OdTvVisualStyleId vsId) {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_1(swigCPtr, name, SWIGTYPE_p_OdTvVisualStyleId.getCPtr(vsId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvVisualStyleId createVisualStyle(string name, ref OdTvResult rc) {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_2(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvVisualStyleId createVisualStyle(string name) {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_createVisualStyle__SWIG_3(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes a visual style by its opaque id and returns the cast status.
  /// </summary>
  public virtual OdTvResult removeVisualStyle(SWIGTYPE_p_OdTvVisualStyleId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeVisualStyle(swigCPtr, SWIGTYPE_p_OdTvVisualStyleId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearVisualStyles() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearVisualStyles(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visual style lookup by name, returning an owning opaque id wrapper.
  /// </summary>
  public virtual SWIGTYPE_p_OdTvVisualStyleId findVisualStyle(string name, ref OdTvResult rc) {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findVisualStyle__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvVisualStyleId findVisualStyle(string name) {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvDatabase_findVisualStyle__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other iterator getters, this does not consult the memory transaction and never
  /// returns null: the native result is always wrapped with ownership true.
  /// </summary>
  public virtual SWIGTYPE_p_OdTvVisualStylesIteratorPtr getVisualStylesIterator(ref OdTvResult rc) {
    SWIGTYPE_p_OdTvVisualStylesIteratorPtr ret = new SWIGTYPE_p_OdTvVisualStylesIteratorPtr(TV_GlobalsPINVOKE.OdTvDatabase_getVisualStylesIterator__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvVisualStylesIteratorPtr getVisualStylesIterator() {
    SWIGTYPE_p_OdTvVisualStylesIteratorPtr ret = new SWIGTYPE_p_OdTvVisualStylesIteratorPtr(TV_GlobalsPINVOKE.OdTvDatabase_getVisualStylesIterator__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }



  /// <summary>
  /// Creates a view background with the given name and background type, passed as int.
  /// </summary>
  public virtual OdTvGsViewBackgroundId createBackground(string name, OdTvGsViewBackgroundId.BackgroundTypes bgType, ref OdTvResult rc) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_createBackground__SWIG_0(swigCPtr, name, (int)bgType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsViewBackgroundId createBackground(string name, OdTvGsViewBackgroundId.BackgroundTypes bgType) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_createBackground__SWIG_1(swigCPtr, name, (int)bgType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes a background by id and returns the cast status.
  /// </summary>
  public virtual OdTvResult removeBackground(OdTvGsViewBackgroundId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_removeBackground(swigCPtr, OdTvGsViewBackgroundId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult clearBackgrounds() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_clearBackgrounds(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Background lookup by name; the result wrapper is always created.
  /// </summary>
  public virtual OdTvGsViewBackgroundId findBackground(string name, ref OdTvResult rc) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_findBackground__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsViewBackgroundId findBackground(string name) {
    OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvDatabase_findBackground__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Background iterator with the transaction-dependent ownership rule and null on a zero pointer.
  /// </summary>
  public virtual OdTvGsViewBackgroundsIterator getBackgroundsIterator(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getBackgroundsIterator__SWIG_0(swigCPtr, ref rc);
    OdTvGsViewBackgroundsIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvGsViewBackgroundsIterator(__wrapObj, true));
            ret = new OdTvGsViewBackgroundsIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvGsViewBackgroundsIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsViewBackgroundsIterator getBackgroundsIterator() {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __wrapObj = TV_GlobalsPINVOKE.OdTvDatabase_getBackgroundsIterator__SWIG_1(swigCPtr);
    OdTvGsViewBackgroundsIterator ret = null;
    if (IntPtr.Zero != __wrapObj) {
      if (xx != null) {
         xx.AddObject(new OdTvGsViewBackgroundsIterator(__wrapObj, true));
            ret = new OdTvGsViewBackgroundsIterator(__wrapObj, false);
        }
      else {
         ret = new OdTvGsViewBackgroundsIterator(__wrapObj, true);
        }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the database to the named file; the result is a status code, and exceptions raised
  /// natively are rethrown after the call.
  /// </summary>
  public virtual OdTvResult writeFile(string filename) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_writeFile(swigCPtr, filename);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into a caller-supplied stream passed through OdStreamBuf.getCPtr; the caller keeps
  /// ownership of the stream wrapper.
  /// </summary>
  public virtual OdTvResult write(Teigha.Core.OdStreamBuf buff) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(buff));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Export driven by a parameter object passed by native pointer; a null params object becomes a
  /// null pointer.
  /// </summary>
  public virtual OdTvResult exportTo(OdTvBaseExportParams pParams) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_exportTo(swigCPtr, OdTvBaseExportParams.getCPtr(pParams));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the filename string produced by the native call, with the status in rc.
  /// </summary>
  public virtual string getFilename(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvDatabase_getFilename__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getFilename() {
    string ret = TV_GlobalsPINVOKE.OdTvDatabase_getFilename__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a raw native pointer with no managed wrapper, so no ownership or disposal is attached
  /// to it; it is valid only while the native database lives.
  /// </summary>
  public virtual IntPtr getInternalDatabase(ref OdTvResult rc) {
    IntPtr ret = TV_GlobalsPINVOKE.OdTvDatabase_getInternalDatabase__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IntPtr getInternalDatabase() {
    IntPtr ret = TV_GlobalsPINVOKE.OdTvDatabase_getInternalDatabase__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores a tree under a name and returns an owning opaque storage id; the tree is passed by
  /// native pointer only.
  /// </summary>
  public virtual SWIGTYPE_p_OdTvCDATreeStorageId addCDATreeStorage(string name, SWIGTYPE_p_OdTvCDATreePtr pTree, ref OdTvResult rc) {
    SWIGTYPE_p_OdTvCDATreeStorageId ret = new SWIGTYPE_p_OdTvCDATreeStorageId(TV_GlobalsPINVOKE.OdTvDatabase_addCDATreeStorage__SWIG_0(swigCPtr, name, SWIGTYPE_p_OdTvCDATreePtr.getCPtr(pTree), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvCDATreeStorageId addCDATreeStorage(string name, SWIGTYPE_p_OdTvCDATreePtr pTree) {
    SWIGTYPE_p_OdTvCDATreeStorageId ret = new SWIGTYPE_p_OdTvCDATreeStorageId(TV_GlobalsPINVOKE.OdTvDatabase_addCDATreeStorage__SWIG_1(swigCPtr, name, SWIGTYPE_p_OdTvCDATreePtr.getCPtr(pTree)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Storage iterator that, like the visual style iterator, skips the memory transaction and always
  /// wraps the result as owning.
  /// </summary>
  public virtual SWIGTYPE_p_OdTvCDATreeStoragesIteratorPtr getCDATreeStoragesIterator(ref OdTvResult rc) {
    SWIGTYPE_p_OdTvCDATreeStoragesIteratorPtr ret = new SWIGTYPE_p_OdTvCDATreeStoragesIteratorPtr(TV_GlobalsPINVOKE.OdTvDatabase_getCDATreeStoragesIterator__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvCDATreeStoragesIteratorPtr getCDATreeStoragesIterator() {
    SWIGTYPE_p_OdTvCDATreeStoragesIteratorPtr ret = new SWIGTYPE_p_OdTvCDATreeStoragesIteratorPtr(TV_GlobalsPINVOKE.OdTvDatabase_getCDATreeStoragesIterator__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Registers an application name; bAlreadyExist is an out parameter filled by the native call,
  /// telling the caller whether the name was already present.
  /// </summary>
  public virtual OdTvRegAppId registerAppName(string appName, out bool bAlreadyExist, ref OdTvResult rc) {
    OdTvRegAppId ret = new OdTvRegAppId(TV_GlobalsPINVOKE.OdTvDatabase_registerAppName__SWIG_0(swigCPtr, appName, out bAlreadyExist, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRegAppId registerAppName(string appName, out bool bAlreadyExist) {
    OdTvRegAppId ret = new OdTvRegAppId(TV_GlobalsPINVOKE.OdTvDatabase_registerAppName__SWIG_1(swigCPtr, appName, out bAlreadyExist), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Maps a 64-bit handle value to an object type; the native int result is cast to
  /// HandledObjectType without a range check.
  /// </summary>
  public virtual HandledObjectType getObjectTypeByHandle(ulong h, ref OdTvResult rc) {
    HandledObjectType ret = (HandledObjectType)TV_GlobalsPINVOKE.OdTvDatabase_getObjectTypeByHandle__SWIG_0(swigCPtr, h, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual HandledObjectType getObjectTypeByHandle(ulong h) {
    HandledObjectType ret = (HandledObjectType)TV_GlobalsPINVOKE.OdTvDatabase_getObjectTypeByHandle__SWIG_1(swigCPtr, h);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appends content described by import parameters and returns the resulting model id, with status
  /// in rc.
  /// </summary>
  public virtual OdTvModelId append(OdTvBaseImportParams pParams, ref OdTvResult rc) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_append__SWIG_0(swigCPtr, OdTvBaseImportParams.getCPtr(pParams), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvModelId append(OdTvBaseImportParams pParams) {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDatabase_append__SWIG_1(swigCPtr, OdTvBaseImportParams.getCPtr(pParams)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards bUpdateExisting unchanged and returns the native status; the second overload leaves
  /// the flag to the native default.
  /// </summary>
  public virtual OdTvResult addPartialViewIndexes(bool bUpdateExisting) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_addPartialViewIndexes__SWIG_0(swigCPtr, bUpdateExisting);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult addPartialViewIndexes() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_addPartialViewIndexes__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Queries whether partial view indexes are present; bCheckExtents is forwarded as given and the
  /// answer comes back as a bool.
  /// </summary>
  public virtual bool hasPartialViewIndexes(bool bCheckExtents, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvDatabase_hasPartialViewIndexes__SWIG_0(swigCPtr, bCheckExtents, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasPartialViewIndexes(bool bCheckExtents) {
    bool ret = TV_GlobalsPINVOKE.OdTvDatabase_hasPartialViewIndexes__SWIG_1(swigCPtr, bCheckExtents);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasPartialViewIndexes() {
    bool ret = TV_GlobalsPINVOKE.OdTvDatabase_hasPartialViewIndexes__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a statistics object wrapped with ownership true, so disposing it frees the native
  /// statistics copy.
  /// </summary>
  public virtual OdTvDatabaseStatistic getStatistic(ref OdTvResult rc) {
    OdTvDatabaseStatistic ret = new OdTvDatabaseStatistic(TV_GlobalsPINVOKE.OdTvDatabase_getStatistic__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvDatabaseStatistic getStatistic() {
    OdTvDatabaseStatistic ret = new OdTvDatabaseStatistic(TV_GlobalsPINVOKE.OdTvDatabase_getStatistic__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts a partial import for the given file. The wrapper keeps no state between this,
  /// writeObjectPartial and endPartialImport, so any order among them is enforced only on the
  /// native side.
  /// </summary>
  public virtual OdTvResult beginPartialImport(string filename) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_beginPartialImport(swigCPtr, filename);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes a single entity, passed by native pointer, as part of a partial import.
  /// </summary>
  public virtual OdTvResult writeObjectPartial(OdTvEntityId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_writeObjectPartial(swigCPtr, OdTvEntityId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ends the partial import and returns the native status.
  /// </summary>
  public virtual OdTvResult endPartialImport() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_endPartialImport(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single native call with only the database pointer; the wrapper records no flag, so later calls
  /// from this class are unaffected on the managed side.
  /// </summary>
  public virtual OdTvResult disableInternalNotifications() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvDatabase_disableInternalNotifications(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
