/*
 * Holds a native tagged value behind a managed wrapper. It can hold an integer, real, string, bool
 * or array, or be empty or undefined. Each public constructor creates a new native value that the
 * wrapper owns. Setters change the stored kind and value in place, and GetType reports the current
 * kind. Add, Sub, Mul and Div return newly owned results, whereas Assign and GetArray return
 * non-owning wrappers over storage this object already owns. Dispose or the finalizer deletes the
 * native value at most once, and only when owned.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  /**
   * <group AEC_Module>
   */
  public class AECVariant : IDisposable {
    /// <summary>
    /// Native value pointer; zeroed after release, so any later call passes a null pointer to the
    /// native side.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native value; cleared before the delete so deletion
    /// happens only once.
    /// </summary>
    protected bool swigCMemOwn;
    private Object locker = new Object();

    /// <summary>
    /// Wraps an existing pointer: the public constructors pass true, while Assign and GetArray pass
    /// false because they return references into native storage.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECVariant(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, which is what native calls receive for a null
    /// argument.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECVariant obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was never called; passes false because other managed objects may
    /// already have been finalized.
    /// </summary>
    ~AECVariant() {
      Dispose(false);
    }

    /// <summary>
    /// Suppressing finalization after the release stops the finalizer from running a redundant
    /// Dispose later.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The zero-handle check makes repeated calls do nothing. Non-owning wrappers only drop their
    /// handle and leave the native value alive.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECVariant(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /**
      <name>type</name>
    */
    public enum Type {
      /// <summary>
      /// GetType casts the native integer directly, so these values must match the native type
      /// codes. An unlisted code yields an unnamed enum value.
      /// </summary>
      eUndefined  = -2,
      eEmpty = -1,
      eInt32 = 3,
      eReal = 5,
      eString = 8,
      eBool = 11,
      eUInt32 = 19,
      eVariantArray = 8204
    }

    /**
      <name>Constructor</name>
      <declaration>AECVariant()</declaration>
    */
    public AECVariant() : this(CyneNix.new_AECVariant__SWIG_0(), true) {
      // Each constructor first stores the owning pointer through the wrapping constructor, then
      // rethrows any native construction error.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>Constructor</name>
      <declaration>AECVariant(const AECVariant &vValue)</declaration>
    */
    public AECVariant(AECVariant vValue) : this(CyneNix.new_AECVariant__SWIG_1(AECVariant.getCPtr(vValue)), true) {
      // Creates a separate native variant from vValue; the new wrapper owns it independently of
      // vValue's lifetime.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>Constructor</name>
      <declaration>AECVariant(OdInt32 iValue)</declaration>
    */
    public AECVariant(int iValue) : this(CyneNix.new_AECVariant__SWIG_2(iValue), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>Constructor</name>
      <declaration>AECVariant(OdString strValue, bool bProcessEscapeSequences)</declaration>
      <attributes>{bProcessEscapeSequences=true}</attributes>
    */
    public AECVariant(string strValue, bool bProcessEscapeSequences) : this(CyneNix.new_AECVariant__SWIG_3(strValue, bProcessEscapeSequences), true) {
      // bProcessEscapeSequences is passed straight through; the one-argument string constructor
      // below calls a separate native overload instead of passing a default here.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>Constructor</name>
      <declaration>AECVariant(OdString strValue)</declaration>
    */
    public AECVariant(string strValue) : this(CyneNix.new_AECVariant__SWIG_4(strValue), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>Constructor</name>
      <declaration>AECVariant(bool bValue)</declaration>
    */
    public AECVariant(bool bValue) : this(CyneNix.new_AECVariant__SWIG_5(bValue), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>Constructor</name>
      <declaration>AECVariant(double dValue)</declaration>
    */
    public AECVariant(double dValue) : this(CyneNix.new_AECVariant__SWIG_6(dValue), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>IsEqual</name>
      <declaration>bool IsEqual(const AECVariant &vtValue) const</declaration>
    */
    public bool IsEqual(AECVariant vtValue) {
      // Comparison happens natively; IsNotEqual is its own native call, not the negation of this
      // result.
      bool ret = CyneNix.AECVariant_IsEqual(swigCPtr, AECVariant.getCPtr(vtValue));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>IsNotEqual</name>
      <declaration>bool IsNotEqual(const AECVariant &vtValue) const</declaration>
    */
    public bool IsNotEqual(AECVariant vtValue) {
      bool ret = CyneNix.AECVariant_IsNotEqual(swigCPtr, AECVariant.getCPtr(vtValue));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>Assign</name>
      <declaration>AECVariant &Assign(const AECVariant &vtValue)</declaration>
    */
    public AECVariant Assign(AECVariant vtValue) {
      // The result wraps a native reference rather than a new object, so ownership is false and
      // disposing it leaves the native value alive.
      AECVariant ret = new AECVariant(CyneNix.AECVariant_Assign(swigCPtr, AECVariant.getCPtr(vtValue)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>Add</name>
      <declaration>AECVariant Add(const AECVariant &vtValue) const</declaration>
    */
    public AECVariant Add(AECVariant vtValue) {
      // Each arithmetic call returns a fresh native value, so the result wrapper owns it and the
      // caller should dispose it.
      AECVariant ret = new AECVariant(CyneNix.AECVariant_Add__SWIG_0(swigCPtr, AECVariant.getCPtr(vtValue)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>Sub</name>
      <declaration>AECVariant Sub(const AECVariant &vtValue) const</declaration>
    */
    public AECVariant Sub(AECVariant vtValue) {
      AECVariant ret = new AECVariant(CyneNix.AECVariant_Sub(swigCPtr, AECVariant.getCPtr(vtValue)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>Mul</name>
      <declaration>AECVariant Mul(const AECVariant &vtValue) const</declaration>
    */
    public AECVariant Mul(AECVariant vtValue) {
      AECVariant ret = new AECVariant(CyneNix.AECVariant_Mul(swigCPtr, AECVariant.getCPtr(vtValue)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>Div</name>
      <declaration>AECVariant Div(const AECVariant &vtValue) const</declaration>
    */
    public AECVariant Div(AECVariant vtValue) {
      AECVariant ret = new AECVariant(CyneNix.AECVariant_Div(swigCPtr, AECVariant.getCPtr(vtValue)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetType</name>
      <declaration>Type GetType() const</declaration>
    */
    public new Type GetType() {
      // new hides object.GetType; to get the managed runtime type, cast the variant to object
      // first.
      Type ret = (Type)CyneNix.AECVariant_GetType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetInt32</name>
      <declaration>OdInt32 GetInt32() const</declaration>
    */
    public int GetInt32() {
      // Getters read the native value as stored; nothing here compares GetType against the
      // requested kind first.
      int ret = CyneNix.AECVariant_GetInt32(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetString</name>
      <declaration>OdString GetString() const</declaration>
    */
    public string GetString() {
      string ret = CyneNix.AECVariant_GetString(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetBool</name>
      <declaration>bool GetBool() const</declaration>
    */
    public bool GetBool() {
      bool ret = CyneNix.AECVariant_GetBool(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetDouble</name>
      <declaration>double GetDouble() const</declaration>
    */
    public double GetDouble() {
      double ret = CyneNix.AECVariant_GetDouble(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetArray</name>
      <declaration>const AECVariantArray &GetArray() const</declaration>
    */
    public AECVariantArray GetArray() {
      // Non-owning view of the array held inside this variant; disposing it does not free the
      // array, which belongs to this variant's native storage.
      AECVariantArray ret = new AECVariantArray(CyneNix.AECVariant_GetArray(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>SetInt32</name>
      <declaration>void SetInt32(OdInt32 uValue)</declaration>
    */
    public void SetInt32(int uValue) {
      // Setters change the stored value of this same native object rather than creating a new one.
      CyneNix.AECVariant_SetInt32(swigCPtr, uValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>SetString</name>
      <declaration>void SetString(const OdString &strValue)</declaration>
    */
    public void SetString(string strValue) {
      CyneNix.AECVariant_SetString(swigCPtr, strValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>SetBool</name>
      <declaration>void SetBool(bool bValue)</declaration>
    */
    public void SetBool(bool bValue) {
      CyneNix.AECVariant_SetBool(swigCPtr, bValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>SetDouble</name>
      <declaration>void SetDouble(double dValue)</declaration>
    */
    public void SetDouble(double dValue) {
      CyneNix.AECVariant_SetDouble(swigCPtr, dValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>SetArray</name>
      <declaration>void SetArray(const AECVariantArray &arr)</declaration>
    */
    public void SetArray(AECVariantArray arr) {
      // Passes the array by handle; a null array reaches native code as a zero pointer.
      CyneNix.AECVariant_SetArray(swigCPtr, AECVariantArray.getCPtr(arr));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>SetEmpty</name>
      <declaration>void SetEmpty()</declaration>
    */
    public void SetEmpty() {
      CyneNix.AECVariant_SetEmpty(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>SetUndefined</name>
      <declaration>void SetUndefined()</declaration>
    */
    public void SetUndefined() {
      // SetEmpty and SetUndefined are separate native calls, matching the distinct eEmpty and
      // eUndefined kinds.
      CyneNix.AECVariant_SetUndefined(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
