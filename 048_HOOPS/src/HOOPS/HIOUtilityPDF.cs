/*
 * Wraps a native PDF output handler as an HOutputHandler subclass. Its overrides for name, type
 * strings, style, default string and export all call through this class's own pointer, while the
 * base class keeps the upcast pointer. FileOutputByKey passes the filename, key and options handle
 * to native code and casts the int result to HFileIOResult.
 */
namespace HOOPS {

using System;
using System.Runtime.InteropServices;

public class HIOUtilityPDF : HOutputHandler {
  private HandleRef swigCPtr;

  public HIOUtilityPDF(IntPtr cPtr, bool cMemoryOwn) : base(HCSMVOPINVOKE.HIOUtilityPDFUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(HIOUtilityPDF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HIOUtilityPDF() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited ownership flag here is seen by base.Dispose, which runs
          // afterwards on the upcast handle.
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HIOUtilityPDF(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public HIOUtilityPDF() : this(HCSMVOPINVOKE.new_HIOUtilityPDF(), true) {
  }

  public override string GetOutputName() {
    string ret = HCSMVOPINVOKE.HIOUtilityPDF_GetOutputName(swigCPtr);
    return ret;
  }

  public override void RegisterOutputHandlerTypes() {
    HCSMVOPINVOKE.HIOUtilityPDF_RegisterOutputHandlerTypes(swigCPtr);
  }

  public override string GetOutputTypesString() {
    string ret = HCSMVOPINVOKE.HIOUtilityPDF_GetOutputTypesString(swigCPtr);
    return ret;
  }

  public override HOutputHandlerStyle GetOutputStyle() {
    // The native int is cast with no range check, so an unknown value becomes an unnamed
    // HOutputHandlerStyle.
    HOutputHandlerStyle ret = (HOutputHandlerStyle)HCSMVOPINVOKE.HIOUtilityPDF_GetOutputStyle(swigCPtr);
    return ret;
  }

  public override string GetOutputDefaultHSRA() {
    string ret = HCSMVOPINVOKE.HIOUtilityPDF_GetOutputDefaultHSRA(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Not an override, so it can only be called through an HIOUtilityPDF reference.
  /// </summary>
  public bool Has3dSupport() {
    bool ret = HCSMVOPINVOKE.HIOUtilityPDF_Has3dSupport(swigCPtr);
    return ret;
  }

  public override HFileIOResult FileOutputByKey(string filename, int key, HOutputHandlerOptions options) {
    HFileIOResult ret = (HFileIOResult)HCSMVOPINVOKE.HIOUtilityPDF_FileOutputByKey(swigCPtr, filename, key, HOutputHandlerOptions.getCPtr(options));
    return ret;
  }

}

}
