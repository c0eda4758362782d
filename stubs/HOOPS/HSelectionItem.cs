// Stands in for the proxy class HSelectionItem of the graphics engine's managed layer (its native library is not here).
public class HSelectionItem : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HSelectionItem(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HSelectionItem obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Drops the pointer. The native object it names belongs to the engine, which is not here to delete it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      swigCMemOwn = false;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every engine call in this stub throws NotSupportedException; the real proxy forwards the call
  /// to the native library.
  /// </summary>
  public virtual string GetName() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual int GetIncludeCount() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual System.IntPtr GetIncludeKeys() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual void GetIncludeKeys(int[] includes) {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual System.IntPtr GetFullPathKeys(HBaseView view) {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual void GetFullPathKeys(HBaseView view, int[] path) {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool Equals(HSelectionItem i2) {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool Highlight() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool UnHighlight() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool IsHighlighted() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool Delete() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool IsInstanced() {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool QueryIncludeDependency(int include_key, int[] ret_dependent_key) {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }

  public virtual bool UpdateIncludeDependency(int include_key, int dependent_key, int replacement_key) {
    throw new System.NotSupportedException("HSelectionItem: the graphics engine's native library is not here.");
  }
}
