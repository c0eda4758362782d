/*
 * Holds PRC import settings in a native object and exposes them as paired get and set calls. Each
 * call forwards the stored pointer to the native layer and then rethrows any exception the native
 * side left pending. The settings are a color palette, a device rectangle, several boolean flags
 * and a B-rep facet resolution. Values set here are stored natively and read back through the
 * matching getters. Disposal frees the native object only when this wrapper owns it, then passes
 * on to the base parameters class.
 */
namespace Teigha.Visualize {
  
 /** \details
      This class represents a parameters for prc file.
      
      <group OdTv_Classes> 
    */
  public class OdTvPrcImportParams : OdTvBaseImportParams {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvPrcImportParams(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvPrcImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
      // The base class receives an upcast pointer while this field keeps the pointer as given, so
      // each level of the hierarchy calls native functions with a pointer of its own type.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvPrcImportParams obj) {
      // A null wrapper maps to a zero handle, so callers can pass null through to native calls
      // without a separate check.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvPrcImportParams() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvPrcImportParams(swigCPtr);
            }
          }
          // Cleared even when another thread did the deletion. The flag is inherited, so the value
          // base.Dispose reads is already false.
          swigCMemOwn = false;
        }
        // A zero handle makes any repeated Dispose skip the release block entirely.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    public uint[] getPalette() {
      // The helper converts the native result into a managed uint array. Changing that array does
      // not change the stored palette, which is replaced only through setPalette.
      return Teigha.Core.Helpers.UnMarshalPalette(TV_GlobalsPINVOKE.OdTvPrcImportParams_getPalette(swigCPtr));
    }

    public OdTvPrcImportParams() : this(TV_GlobalsPINVOKE.new_OdTvPrcImportParams(), true) {
    // Throws here if creating the native object left a native-side exception pending.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public void setPalette(uint[] pPalette) {
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setPalette(swigCPtr, pPalette);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public void setDCRect(OdTvDCRect rect) {
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public OdTvDCRect getDCRect() {
      // Ownership is true, so the returned rectangle wrapper frees its native object when it is
      // disposed or finalized.
      OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvPrcImportParams_getDCRect(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each boolean setting follows the same pattern: the setter stores the flag natively and the
    /// matching getter returns the stored value.
    /// </summary>
    public void setObjectNaming(bool bSet) {
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool getObjectNaming() {
      bool ret = TV_GlobalsPINVOKE.OdTvPrcImportParams_getObjectNaming(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setStoreSourceObjects(bool bSet) {
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool getStoreSourceObjects() {
      bool ret = TV_GlobalsPINVOKE.OdTvPrcImportParams_getStoreSourceObjects(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setClearEmptyObjects(bool bSet) {
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool getClearEmptyObjects() {
      bool ret = TV_GlobalsPINVOKE.OdTvPrcImportParams_getClearEmptyObjects(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setRearrangeObjects(bool bSet) {
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setRearrangeObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool getRearrangeObjects() {
      bool ret = TV_GlobalsPINVOKE.OdTvPrcImportParams_getRearrangeObjects(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setImportBrepAsBrep(bool bImportBrepAsBrep) {
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setImportBrepAsBrep(swigCPtr, bImportBrepAsBrep);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool getImportBrepAsBrep() {
      bool ret = TV_GlobalsPINVOKE.OdTvPrcImportParams_getImportBrepAsBrep(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setBrepFacetRes(double dFacetRes) {
      // The value is passed on without any managed-side check, so any range rule for the facet
      // resolution lies with the native side.
      TV_GlobalsPINVOKE.OdTvPrcImportParams_setBrepFacetRes(swigCPtr, dFacetRes);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getBrepFacetRes() {
      double ret = TV_GlobalsPINVOKE.OdTvPrcImportParams_getBrepFacetRes(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
