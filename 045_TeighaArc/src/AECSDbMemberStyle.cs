using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace Teigha.Arc
{
  /**
   <summary>
   This class manages AEC style component information.
   <para>Corresponding C++ library: AecDbMgd</para>
   <para>Corresponding C++ class:  <leftAngleBracket/>Si<memberOf>AECSDbMemberStyle</memberOf><rightAngleBracket/></para>

   <para>This library is built on top of ObjectDBX architecture, wich includes DGNBASE_TOOLKIT, RX and RXAPI modules.</para>
   </summary>
   <para> <b> Library: </b> Uses TD_Db defined in TD_Db.dll. </para>
   <para> <b> Namespace: </b> Teigha.Arc </para>
   <seealso cref="Teigha.TD.OdDbDatabase"></seealso>
   <seealso cref="Teigha.Core.OdStreamBuf"> </seealso>
  */
  public class AECSDbMemberStyle : AECDbDictRecord
  {
    private HandleRef swigCPtr;
    private object locker = new object();


    /**
   <summary>
    Class constructor.
    <para><b> C++ Equivalence </b> For more information on this method refer to C++ Method <leftAngleBracket/>See<memberOf>AECSDbMemberStyle::AECSDbMemberStyle</memberOf><rightAngleBracket/></para>
    </summary>
    */
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECSDbMemberStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbMemberStyle_SWIGUpcast(cPtr), cMemoryOwn) {
      // The base class receives the pointer converted by the native upcast, while this class keeps
      // the original pointer for its own native calls. The two are kept separately because their
      // values can differ.
      swigCPtr = new HandleRef(this, cPtr);
    }


    /**
   <summary>
    This method is used internally.
    </summary>
    */
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECSDbMemberStyle obj) {
      // A null wrapper maps to a zero handle so native calls can take an absent object without a
      // null check here.
      return (obj == null)?new HandleRef(null,IntPtr.Zero):obj.swigCPtr;
    }

    /**
   <summary>
    Class destructor
    <para><b> C++ Equivalence </b> For more information on this method refer to C++ Method <leftAngleBracket/>See<memberOf>AECSDbMemberStyle::~AECSDbMemberStyle</memberOf><rightAngleBracket/></para>
   </summary>
   */
    protected override void Dispose(bool disposing) {
      // The lock makes release and pointer reset one step, so two dispose calls cannot both see a
      // live handle and delete the native object twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // The native object is deleted only when this wrapper owns it. Clearing the flag before
          // the delete means a repeat call does nothing.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSDbMemberStyle(swigCPtr);
          }
          // The handle is zeroed even for non-owning wrappers, so no later call goes through a
          // pointer this wrapper no longer holds.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base class is disposed inside the same lock and after this class's own handle is
        // cleared, so release runs from derived to base.
        base.Dispose(disposing);
      }
    }

    /**
   <summary>
    This method casts  a rxobject as a <code>AECSDbMemberStyle</code> object.
    </summary>
    <param name="pObj">This method gets the The <code>OdRxObject</code> object.</param>
    <returns>A <code>AECSDbMemberStyle</code> object.</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public static new AECSDbMemberStyle cast(Teigha.Core.OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // The cast is done on the native side. The returned pointer is wrapped as is, and
              // the shown code does not check whether it is null.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECSDbMemberStyle ret = null;
      if (mt != null)
      {
              // With an active memory transaction the same native pointer is wrapped twice: the
              // owning wrapper goes to the transaction, which releases it, and the caller gets a
              // non-owning wrapper. Giving the caller an owning wrapper here as well would release
              // the native object twice.
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberStyle), smartPtr, true) as AECSDbMemberStyle);
              ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberStyle), smartPtr, false) as AECSDbMemberStyle;
      } else
      {
              // With no transaction the caller's wrapper owns the native object and releases it on
              // dispose.
              ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberStyle), smartPtr, true) as AECSDbMemberStyle;
      }
              // A native failure is recorded by SWIG as a pending exception rather than thrown
              // across the boundary. It must be checked after every call and rethrown here, or the
              // caller would receive a result that may be invalid with no error raised.
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets the description for this component object(AcRxClass).
   </summary>

   <returns>the description for this component object.</returns>

   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    new public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so the wrapper never releases it.
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbMemberStyle_desc(), false) as Teigha.Core.OdRxClass;
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

     /**
   <summary>
    Returns the ClassId for a component stored in the database. This returns the same value as the Runtime class for the component.
    <para><b> C++ Equivalence </b> For more information on this method refer to C++ Method <leftAngleBracket/>See<memberOf>AECSDbMemberStyle::isA</memberOf><rightAngleBracket/></para>
   </summary>
   <returns> the ClassId for a component stored in the database.</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public override Teigha.Core.OdRxClass isA() {
      // As with desc, the returned class descriptor is not owned by the wrapper.
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbMemberStyle_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    Casts this <code>OdRxObject</code> to its protocol extension.
    <para><b> C++ Equivalence </b> For more information on this method refer to C++ Method <leftAngleBracket/>See<memberOf>AECSDbMemberStyle::queryX</memberOf><rightAngleBracket/></para>
   </summary>
    <param name="protocolClass">This method gets the protocol extension object for querying.</param>
    <returns>A protocol extension object.</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The queryX result is not owned by the caller. Its managed type is decided by the generic
      // factory rather than being fixed to one class.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbMemberStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method creates a instance of the class.
    </summary>
    <returns>A new instance of <code>AECSDbMemberStyle</code>.</returns>
    */
    public static new AECSDbMemberStyle createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // The new native object goes through the same transaction-or-own wrapping as cast.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_createObject();
      AECSDbMemberStyle ret = null;
      if (mt != null)
      {
              // The transaction holds the owning wrapper, so the returned object stays valid only
              // as long as that transaction.
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberStyle), smartPtr, true) as AECSDbMemberStyle);
              ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberStyle), smartPtr, false) as AECSDbMemberStyle;
      } else
      {
              ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberStyle), smartPtr, true) as AECSDbMemberStyle;
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a type ID for this component.
   </summary>
   <returns>a type ID for this component.</returns>

   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECSDbMemberStyle_GetAECType(swigCPtr);
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This protocol extension updates an AEC object.
    <para><b> C++ Equivalence </b> For more information on this method refer to C++ Method <leftAngleBracket/>See<memberOf>AECSDbMemberStyle::referenceModule</memberOf><rightAngleBracket/></para>
   </summary>
   <para><b> Library: </b> This API is defined in Auc.lib.  </para>
    */
    public void referenceModule() {
      CyneNix.AECSDbMemberStyle_referenceModule(swigCPtr);
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
   <summary>
    Restores this objects DXF filed data.
   </summary>
   <param name="pFiler"> - a data filter to read form.</param>
   <returns>a filer status.</returns>

   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native result comes back as an int and is converted to OdResult unchanged, so any
      // failure appears in the status value rather than as an exception.
      int ret = CyneNix.AECSDbMemberStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /**
   <summary>
    Saves object's DXF filed data.
   </summary>
   <param name="pFiler"> - a data filter to write to.</param>

   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECSDbMemberStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
   <summary>
    This method gets a pointer to the AEC dictionary in the database.
    </summary>

    <param name="pDatabase"> - a database containing the component.</param>
    <param name="bCreateIfNotFound"> - a flag indicting to create a new one if the dictionary can't be found.</param>
    <returns> a pointer to the AEC dictionary.</returns>
    <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
    <seealso cref="Teigha.TD.OdDbDatabase"> </seealso>
    */
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // This overload forwards bCreateIfNotFound, so the native side may add a dictionary
              // to the database during what looks like a lookup.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              // Object ids follow the same ownership split as objects: the transaction owns one
              // wrapper and the caller holds a non-owning one.
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the AEC dictionary in the database.
    </summary>

    <param name="pDatabase"> - a database containing the component.</param>
    <returns> a pointer to the AEC dictionary.</returns>
    <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
    <seealso cref="Teigha.TD.OdDbDatabase"> </seealso>
    */
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // This overload passes no create flag and leaves that choice to the native default.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the AEC dictionary in the  OdDbObject's extension dictionary.
    </summary>

    <param name="pObject"> - a database containing the component.</param>
    <param name="bCreateIfNotFound"> - a flag indicting to create a new one if the dictionary can't be found.</param>
    <returns> a pointer to the AEC dictionary.</returns>
    */
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // The lookup goes through the given object's extension dictionary rather than the
              // database.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the AEC dictionary in the  OdDbObject's extension dictionary.
    </summary>

    <param name="pObject"> - a database containing the component.</param>
    <returns> a pointer to the AEC dictionary.</returns>
    */
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the standard AEC object style in the database.
    </summary>

    <param name="pDatabase"> - adatabase containing the component.</param>
    <returns> a pointer to the AEC object style.</returns>
    <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
    <seealso cref="Teigha.TD.OdDbDatabase"> </seealso>
    */
    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the AEC style by name in the database.
    </summary>

    <param name="pDatabase"> - a database containing the component.</param>
    <param name="strName"> - the name of the style.</param>
    <returns> a pointer to the AEC style.</returns>
    <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
    <seealso cref="Teigha.TD.OdDbDatabase"> </seealso>
    */
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // The name is marshalled as a managed string. The shown code does not handle null or
              // an empty name itself.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the standard AEC object style in the database.
    </summary>

    <param name="pDatabase"> - adatabase containing the component.</param>
    <returns> a pointer to the AEC object style.</returns>
    <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
    <seealso cref="Teigha.TD.OdDbDatabase"> </seealso>
    */
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // This overload takes no name and calls a different native entry point from the
              // named overload.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the AEC style by name in the  OdDbObject's extension dictionary.
    </summary>

    <param name="pObject"> - a database containing the component.</param>
    <param name="strName"> - the name of the style.</param>
    <returns> a pointer to the AEC style.</returns>
    */
    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method creates an AEC style by name in the given database.
    </summary>

    <param name="pDatabase"> - a database containing the component.</param>
    <param name="strName"> - the name of the style.</param>
    <returns> a pointer to the AEC style.</returns>
    <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
    <seealso cref="Teigha.TD.OdDbDatabase"> </seealso>
    */
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // Creation adds to the database. Because the native call happens before the
              // pending-exception check, a failure is thrown only after the native step has run.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method creates an AEC object by name in the given database.
    </summary>

    <param name="pDatabase"> - a database containing the component.</param>
    <returns> a pointer to the AEC object.</returns>
    <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
    <seealso cref="Teigha.TD.OdDbDatabase"> </seealso>
    */
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method creates an AEC style by name in the given database's extension dictionary.
    </summary>

    <param name="pObject"> - a database containing the component.</param>
    <param name="strName"> - the name of the style.</param>
    <returns> a pointer to the AEC style.</returns>
    */
    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // The style is created through the given object's extension dictionary.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method creates an AEC object by name in the given database's extension dictionary.
    </summary>

    <param name="pObject"> - a database containing the component.</param>
    <returns> a pointer to the AEC object.</returns>
    */
    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null)
      {
              mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
              ret = new Teigha.TD.OdDbObjectId(smartPtr, false);
      } else
      {
              ret = new Teigha.TD.OdDbObjectId(smartPtr, true);
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets the count for this StyleDef.
    </summary>

    <returns>count for this StyleDef</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public uint GetComponentCount() {
      // The count is unsigned, so an empty style returns 0 and never a negative value.
      uint ret = CyneNix.AECSDbMemberStyle_GetComponentCount(swigCPtr);
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets the component for the given index.
    </summary>

   <param name="iIndex">- the index</param>
   <returns> a pointer to the corresponding component.</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public AECSMemberComponent GetComponentByIndex(uint iIndex) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // The index is passed through to native code without any range check against
              // GetComponentCount.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetComponentByIndex(swigCPtr, iIndex);
      AECSMemberComponent ret = null;
      if (mt != null)
      {
              // The component is wrapped by the generic factory, and the as cast yields null if
              // the native type is not AECSMemberComponent.
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true) as AECSMemberComponent);
              ret = Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, false) as AECSMemberComponent;
      } else
      {
              ret = Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true) as AECSMemberComponent;
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    This method gets a pointer to the AEC components.
    </summary>

    <returns>a pointer to the AEC components.</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public AECImpArray GetComponents() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
              // The array wrapper is created under the same ownership rules as other returned
              // objects.
              IntPtr smartPtr = CyneNix.AECSDbMemberStyle_GetComponents(swigCPtr);
      AECImpArray ret = null;
      if (mt != null)
      {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true) as AECImpArray);
              ret = Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, false) as AECImpArray;
      } else
      {
              ret = Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true) as AECImpArray;
      }
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    gets what the next index to use when adding a component is.
    </summary>

    <returns>the next index</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public ushort GetNextComponentIndex() {
      // This reads the next index without changing it, so two calls in a row return the same
      // value.
      ushort ret = CyneNix.AECSDbMemberStyle_GetNextComponentIndex(swigCPtr);
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
   <summary>
    gets what the next index to use when adding a component is.  This method also incrmenets the current count.
    </summary>

    <returns>the next index</returns>
   <para><b> Library: </b> This API is defined in TD_Db.dll.  </para>
    */
    public ushort GetNextComponentIndexInc() {
      // This returns the index and advances the counter in one native call. Calling it twice
      // reserves two indices, and the value is a ushort.
      ushort ret = CyneNix.AECSDbMemberStyle_GetNextComponentIndexInc(swigCPtr);
              if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  /**
   <summary>
    This method gets the real c# class name
   </summary>
   <returns> a real c# class name.</returns>
   <para><b> Library: </b> Uses TD_Db defined in TD_Db.dll.  </para>
   <seealso cref="Teigha.Core.OdStreamBuf"> </seealso>
  */
  protected new static String getRealClassName(IntPtr ptr) {
    // The class name is taken from the native pointer so the wrapper factory can choose the most
    // derived managed type.
    String ret = CyneNix.AECSDbMemberStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /**<summary>This API returns a value indicating type of drawable</summary>
     <returns>The type of the drawable</returns>
     <para><b> Library: </b> Uses TD_Gi.dll.  </para>  
    <seealso cref="Teigha.Core.OdGiDrawable.DrawableType">Teigha.Core.OdGiDrawable.DrawableType</seealso>
   */
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      // This forwards to the inherited drawableType so it can be called through a virtual member.
      return drawableType();
    }

}

}
