/*
 * Exposes a native text-style object to managed code: each accessor passes swigCPtr to a matching
 * TV_GlobalsPINVOKE entry point, then checks the pending-exception slot and rethrows whatever the
 * native call recorded before handing back the value. Most properties come as three members: a
 * getter that reports status through a ref OdTvResult, a getter without one, and a setter that
 * returns OdTvResult. Whether Dispose releases the native object depends on the ownership flag
 * given to the constructor. Enum values such as AlignmentType cross the boundary as plain ints.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvTextStyle : OdTvHandledIObject {
  /// <summary>
  /// Pointer to the native object typed as a text style. The base class is given the upcast pointer
  /// from OdTvTextStyle_SWIGUpcast instead, so this field is where the pointer in its own type is
  /// kept, and every call below passes it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer. Pass false for cMemoryOwn when something else releases the
  /// object, otherwise it would be deleted twice.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvTextStyle(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvTextStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    // Pairing the pointer with this keeps the wrapper alive until each platform invoke call that
    // uses the HandleRef returns, so the finalizer cannot run mid-call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle,
  /// which the native side receives as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvTextStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvTextStyle() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means this wrapper was already disposed or never held an object, so the
    // deletion block is skipped.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked inside the lock because another thread may have finished disposing between
          // the outer test and acquiring locker; clearing swigCMemOwn before the delete keeps a
          // second caller from deleting the same object.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvTextStyle(swigCPtr);
          }
        }
        // Cleared here as well as inside the lock, so the flag is false whenever this branch ran,
        // including when another thread did the delete. swigCMemOwn is not declared in this class,
        // so it is inherited and the base class sees the cleared value.
        swigCMemOwn = false;
      }
      // Zeroing the handle makes any later Dispose call, such as the finalizer's, skip the native
      // release.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The typeface is copied into a COM task-memory buffer whose address is passed by ref; the
  /// native call may swap in a different address to return a new name. The other four values come
  /// back through out parameters.
  /// </summary>
  public virtual OdTvResult getFont(ref string typeface, out bool bold, out bool italic, out int charset, out int pitchAndFamily) {
	IntPtr string_ptrtypeface = Marshal.StringToCoTaskMemUni(typeface) ;
	// The original address is kept so the copy can be freed and so a change made by the native
	// side can be detected.
	IntPtr string_ptrtypeface_save = string_ptrtypeface ;

	try {
		OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_getFont(swigCPtr, ref string_ptrtypeface, out bold, out italic, out charset, out pitchAndFamily);

		// The check sits inside try so the finally block still frees the buffer and updates
		// typeface when an exception is rethrown.
		if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();

		return ret;
	} finally {
		// Read back only when the address changed. For example, if the native side leaves the
		// pointer as passed, typeface keeps the caller's own string.
		if (string_ptrtypeface != string_ptrtypeface_save) { 
			typeface = Marshal.PtrToStringUni(string_ptrtypeface);
		}
		// Frees the buffer allocated above whether or not the native side replaced the pointer.
		Marshal.FreeCoTaskMem(string_ptrtypeface_save);
	}
  }

  public virtual OdTvResult setFont(string typeface, bool bold, bool italic, int charset, int pitchAndFamily) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setFont(swigCPtr, typeface, bold, italic, charset, pitchAndFamily);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status is written into rc by the native call; the file name is the return value.
  /// </summary>
  public virtual string getFileName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getFileName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as the rc overload, for callers that do not need the status code.
  /// </summary>
  public virtual string getFileName() {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getFileName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFileName(string sUniFont) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setFileName(swigCPtr, sUniFont);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors getFileName for the big-font file, with the same split between a status-reporting
  /// overload and a plain one.
  /// </summary>
  public virtual string getBigFontFileName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getBigFontFileName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getBigFontFileName() {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getBigFontFileName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setBigFontFileName(string sBigFont) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setBigFontFileName(swigCPtr, sBigFont);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rc receives the native status; a caller who needs to tell a false result from a failed read
  /// should use this overload, since the one below returns only the bool.
  /// </summary>
  public virtual bool getShapeStatus(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getShapeStatus__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getShapeStatus() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getShapeStatus__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setShapeStatus(bool bShapeFile) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setShapeStatus(swigCPtr, bShapeFile);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getBackwards(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getBackwards__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getBackwards() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getBackwards__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each bool setter here, like setUpsideDown and setVertical below, forwards the value unchanged
  /// and returns the native status.
  /// </summary>
  public virtual OdTvResult setBackwards(bool bBackwards) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setBackwards(swigCPtr, bBackwards);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUpsideDown(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getUpsideDown__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUpsideDown() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getUpsideDown__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setUpsideDown(bool bUpsideDown) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setUpsideDown(swigCPtr, bUpsideDown);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getVertical(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getVertical__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getVertical() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getVertical__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setVertical(bool bVertical) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setVertical(swigCPtr, bVertical);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getObliquingAngle(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvTextStyle_getObliquingAngle__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getObliquingAngle() {
    double ret = TV_GlobalsPINVOKE.OdTvTextStyle_getObliquingAngle__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setObliquingAngle(double dAngle) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setObliquingAngle(swigCPtr, dAngle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters this one has no get prefix, but it follows the same pair of
  /// overloads: one reporting status in rc, one not.
  /// </summary>
  public virtual double widthFactor(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvTextStyle_widthFactor__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double widthFactor() {
    double ret = TV_GlobalsPINVOKE.OdTvTextStyle_widthFactor__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setWidthFactor(double widthFactor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setWidthFactor(swigCPtr, widthFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double textSize(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvTextStyle_textSize__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double textSize() {
    double ret = TV_GlobalsPINVOKE.OdTvTextStyle_textSize__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setTextSize(double dSize) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setTextSize(swigCPtr, dSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyle.AlignmentType getAlignmentMode(ref OdTvResult rc) {
    // The native int is cast without validation, so a value outside 0 to 14 comes back as an
    // AlignmentType that matches none of the named members.
    OdTvTextStyle.AlignmentType ret = (OdTvTextStyle.AlignmentType)TV_GlobalsPINVOKE.OdTvTextStyle_getAlignmentMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyle.AlignmentType getAlignmentMode() {
    OdTvTextStyle.AlignmentType ret = (OdTvTextStyle.AlignmentType)TV_GlobalsPINVOKE.OdTvTextStyle_getAlignmentMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setAlignmentMode(OdTvTextStyle.AlignmentType alignMode) {
    // The enum is sent as its int value, for example kMiddleCenter as 10; an undefined value cast
    // to AlignmentType is passed on unchecked.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setAlignmentMode(swigCPtr, (int)alignMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setUnderlined(bool bUnderlined) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setUnderlined(swigCPtr, bUnderlined);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUnderlined(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getUnderlined__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getUnderlined() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getUnderlined__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setOverlined(bool bOverlined) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setOverlined(swigCPtr, bOverlined);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getOverlined(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getOverlined__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getOverlined() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getOverlined__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setStriked(bool bStriked) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setStriked(swigCPtr, bStriked);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getStriked(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getStriked__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getStriked() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextStyle_getStriked__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name is passed as given; whether an empty or duplicate name is refused is decided natively
  /// and shows up in the returned status.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setCustomFontFolder(string strFolderPath) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextStyle_setCustomFontFolder(swigCPtr, strFolderPath);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getCustomFontFolder(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getCustomFontFolder__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getCustomFontFolder() {
    string ret = TV_GlobalsPINVOKE.OdTvTextStyle_getCustomFontFolder__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values are explicit because they cross the native boundary as ints; changing one would change
  /// which alignment the native side applies. They run from 0 to 14 with no gaps.
  /// </summary>
  public enum AlignmentType {
    kLeft = 0,
    kCenter = 1,
    kRight = 2,
    kAligned = 3,
    kMiddle = 4,
    kFit = 5,
    kTopLeft = 6,
    kTopCenter = 7,
    kTopRight = 8,
    kMiddleLeft = 9,
    kMiddleCenter = 10,
    kMiddleRight = 11,
    kBottomLeft = 12,
    kBottomCenter = 13,
    kBottomRight = 14
  }

  /// <summary>
  /// kMirroredInXAndY is 3, the sum of the X value 1 and the Y value 2.
  /// </summary>
  public enum MirrorType {
    kNone = 0,
    kMirroredInX = 1,
    kMirroredInY = 2,
    kMirroredInXAndY = 3
  }

  /// <summary>
  /// Per-instance lock used by Dispose; it serialises disposal of this wrapper only, not calls to
  /// other members.
  /// </summary>
  private object locker = new object() ;
}

}
