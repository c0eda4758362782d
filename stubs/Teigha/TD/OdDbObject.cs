// Stand-in for Teigha.TD.OdDbObject of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: the object keeps its drawing, handle, owner and properties (what the stand-in's drawing file holds).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbObject : Teigha.Core.OdGiDrawable {
  private HandleRef swigCPtr;

  public OdDbObject(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public virtual void audit(OdDbAuditInfo pAuditInfo) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult dwgInFields(OdDbDwgFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dwgOutFields(OdDbDwgFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult dxfInFields(OdDbDxfFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dxfOutFields(OdDbDxfFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void dxfOut(OdDbDxfFiler pFiler) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void subClose() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }

  public OdDbObjectId objectId() { return standInId ?? OdDbObjectId.kNull; }

  // The stand-in's in-memory state: the drawing that holds the object, its handle and owner, and its
  // properties by name (the stand-in's drawing file writes and reads them).
  internal OdDbDatabase standInDb;
  internal OdDbObjectId standInId;
  internal long standInHandle;
  internal long standInOwner;
  internal readonly System.Collections.Generic.SortedDictionary<string, string> standInProps = new System.Collections.Generic.SortedDictionary<string, string>(StringComparer.Ordinal);

  internal string standInGet(string key) {
    string value;
    return standInProps.TryGetValue(key, out value) ? value : null;
  }

  internal void standInSet(string key, string value) {
    if (value == null) standInProps.Remove(key); else standInProps[key] = value;
  }

  internal long standInGetHandle(string key) {
    string value = standInGet(key);
    return string.IsNullOrEmpty(value) ? 0 : long.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
  }

  internal void standInSetHandle(string key, OdDbObjectId id) {
    standInSet(key, id == null || id.standInTarget == null ? null : id.standInTarget.standInHandle.ToString(System.Globalization.CultureInfo.InvariantCulture));
  }

  // The object a handle property names, or null.
  internal OdDbObject standInGetObject(string key) {
    long handle = standInGetHandle(key);
    return handle == 0 || standInDb == null ? null : standInDb.standInLookup(handle);
  }

  internal System.Collections.Generic.List<long> standInGetList(string key) {
    var list = new System.Collections.Generic.List<long>();
    string value = standInGet(key);
    if (!string.IsNullOrEmpty(value))
      foreach (string part in value.Split(','))
        list.Add(long.Parse(part, System.Globalization.CultureInfo.InvariantCulture));
    return list;
  }

  internal void standInAppendToList(string key, long handle) {
    string value = standInGet(key);
    string item = handle.ToString(System.Globalization.CultureInfo.InvariantCulture);
    standInSet(key, string.IsNullOrEmpty(value) ? item : value + "," + item);
  }

  internal static string standInFormat(params double[] values) {
    var parts = new string[values.Length];
    for (int i = 0; i < values.Length; i++) parts[i] = values[i].ToString("R", System.Globalization.CultureInfo.InvariantCulture);
    return string.Join(",", parts);
  }

  internal double[] standInGetNumbers(string key) {
    string value = standInGet(key);
    if (string.IsNullOrEmpty(value)) return new double[0];
    string[] parts = value.Split(',');
    var numbers = new double[parts.Length];
    for (int i = 0; i < parts.Length; i++) numbers[i] = double.Parse(parts[i], System.Globalization.CultureInfo.InvariantCulture);
    return numbers;
  }

  // The drawing the object belongs to; an object not yet in one can't take part in it.
  internal OdDbDatabase standInRequireDb() {
    if (standInDb == null) throw new Teigha.Core.OdError("eNoDatabase: the object is not in a drawing.");
    return standInDb;
  }
}
}
