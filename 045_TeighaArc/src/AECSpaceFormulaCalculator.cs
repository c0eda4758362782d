/*
 * Wraps a native formula calculator and its nested Parameter type, which pairs a name with a
 * numeric value. The public constructor builds the native calculator from a space-modifier object
 * id and a base AECVariant, and the wrapper takes ownership of it. A Parameter can be created
 * empty and then filled through strName and dValue, each of which reads or writes the native field
 * on every access. Both classes release their native object at most once in Dispose, guarded by a
 * per-instance lock.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECSpaceFormulaCalculator : AECFormulaEvaluator {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after CyneNix.AECSpaceFormulaCalculator_SWIGUpcast together with
  /// the same ownership flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceFormulaCalculator(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceFormulaCalculator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceFormulaCalculator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECSpaceFormulaCalculator() { Dispose(); }

  /// <summary>
  /// The outer test avoids locking, the inner test under the lock prevents a double delete, and
  /// then the base releases its own handle.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSpaceFormulaCalculator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Passes true for ownership, so this wrapper deletes the native calculator when disposed; null
  /// arguments reach native code as IntPtr.Zero through getCPtr.
  /// </summary>
  public AECSpaceFormulaCalculator(Teigha.TD.OdDbObjectId idSpaceModifier, AECVariant vtBaseValue) : this(CyneNix.new_AECSpaceFormulaCalculator(Teigha.TD.OdDbObjectId.getCPtr(idSpaceModifier), AECVariant.getCPtr(vtBaseValue)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the outer class, Parameter has no base wrapper and keeps its own ownership flag.
  /// </summary>
  public class Parameter : IDisposable {
    private HandleRef swigCPtr;
    private object locker = new object();
    protected bool swigCMemOwn;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public Parameter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECSpaceFormulaCalculator.Parameter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Parameter() { Dispose(); }

    /// <summary>
    /// With no base to forward to, this ends after suppressing finalization.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECSpaceFormulaCalculator_Parameter(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Creates a fresh native Parameter and owns it.
    /// </summary>
    public Parameter() : this(CyneNix.new_AECSpaceFormulaCalculator_Parameter(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// No managed copy of the name is kept; every get asks native code again.
    /// </summary>
    public string strName {
      set {
        CyneNix.AECSpaceFormulaCalculator_Parameter_strName_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = CyneNix.AECSpaceFormulaCalculator_Parameter_strName_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public double dValue {
      set {
        CyneNix.AECSpaceFormulaCalculator_Parameter_dValue_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        double ret = CyneNix.AECSpaceFormulaCalculator_Parameter_dValue_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The comparison runs in native code on the two handles; a null sValue passes IntPtr.Zero.
    /// </summary>
    public bool IsEqual(AECSpaceFormulaCalculator.Parameter sValue) {
      bool ret = CyneNix.AECSpaceFormulaCalculator_Parameter_IsEqual(swigCPtr, AECSpaceFormulaCalculator.Parameter.getCPtr(sValue));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}

}
