namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
///  AECDimChainDisplay class.  Describes all display
///  settings for displaying dimension chains.
/// 
///  Settings:
/// 
///  	Wall:
/// 
///  		Overall 	ldpdOff
///  				ldpdOn
/// 
///  		Length		ldpdOff
///  				ldpdOn
/// 
///  		Width 		ldpdOff
///  				ldpdOn
///  				ldpdComponents
///  				ldpdFacingSides
///  				ldpdComponentsFromStyle
///  				ldpdStructuralComponentsFromStyle
///  				ldpdComponentsCenter
/// 
///  		Intersections	ldpdOff
///  				ldpdOn
/// 
///  		OpeningWidthMax	ldpdOff
///  				ldpdOn
/// 
///  		OpeningWidthMin	ldpdOff
///  				ldpdOn
/// 
///  		OpeningCenter	ldpdOff
///  				ldpdOn
/// 
///  	Mass Element
/// 
///  		Overall 	ldpdOff
///  				ldpdOn
/// 
///  		BoundingBox 	ldpdOff
///  				ldpdOn
/// 
///  		Edges 		ldpdOff
///  				ldpdOn
/// 
///  		Center 		ldpdOff
///  				ldpdOn
/// 
///  	Curtain Wall
/// 
///  	        Overall		ldpdOff
///  				ldpdOn
/// 
///  	        BoundingBox	ldpdOff
///  				ldpdOn
/// 
///  		Edges		ldpdOff
///  				ldpdOn
/// 
///  		Center		ldpdOff
///  				ldpdOn
/// 
///  	Window Assemlby
/// 
///  		Overall		ldpdOff
///  				ldpdOn
/// 
///  		BoundingBox	ldpdOff
///  				ldpdOn
/// 
///  		Edges		ldpdOff
///  				ldpdOn
/// 
///  		Center		ldpdOff
///  				ldpdOn
/// 
///  	Structural Member
/// 
///  		Overall		ldpdOff
///  				ldpdOn
/// 
///  		BoundingBox	ldpdOff
///  				ldpdOn
/// 
///  		Edges		ldpdOff
///  				ldpdOn
/// 
///  		Center		ldpdOff
///  				ldpdOn
/// 
///  	Standalone opening
/// 
///  		Overall		ldpdOff
///  				ldpdOn
/// 
///  		BoundingBox	ldpdOff
///  				ldpdOn
/// 
///  		Edges		ldpdOff
///  				ldpdOn
/// 
///  		Center		ldpdOff
///  				ldpdOn
/// 
///  	Other
/// 
///  		Overall		ldpdOff
///  				ldpdOn
/// 
///  		BoundingBox	ldpdOff
///  				ldpdOn
/// 
///  		Edges		ldpdOff
///  				ldpdOn
/// 
///  		Center		ldpdOff
///  				ldpdOn
/// 
///  	Layout Grid 2D
/// 
///  		Overall		ldpdOff
///  				ldpdOn
/// 
///  		BoundingBox	ldpdOff
///  				ldpdOn
/// 
///  		All Gridlines	ldpdOff
///  				ldpdOn
/// 
///  	AC Entity (Additional)
/// 
///  		Overall		ldpdOff
///  				ldpdOn
/// 
///  		Edges		ldpdOff
///  				ldpdOn
/// 
///  		Midpoints	ldpdOff
///  				ldpdOn
/// 
///  		Center		ldpdOff
///  				ldpdOn
/// 
///  		Quadrant	ldpdOff
///  				ldpdOn
/// 
/// </summary>
public class AECDimChainDisplay : IDisposable {
  /// <summary>
  /// The native instance this wrapper points to. It is zeroed on dispose and never reassigned
  /// otherwise.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Both public constructors set it,
  /// and a wrapper built from a borrowed pointer does not.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDimChainDisplay(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimChainDisplay obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same release path, so an owning wrapper that is never disposed still
  /// frees its native object.
  /// </summary>
  ~AECDimChainDisplay() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit dispose the finalizer is suppressed, because the native object is already
    // released.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops a concurrent Dispose and finalizer from deleting the same native object
    // twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimChainDisplay(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Setting and SettingValue are passed to native code as their ordinal ints. Reordering or
  /// inserting members changes which native setting is read or written.
  /// </summary>
  public enum Setting {
    ldpWallOverall,
    ldpWallLength,
    ldpWallWidth,
    ldpWallIntersections,
    ldpInWallOpeningMaxWidth,
    ldpInWallOpeningMinWidth,
    ldpInWallOpeningCenter,
    ldpMassElementOverall,
    ldpMassElementBoundingBox,
    ldpMassElementEdges,
    ldpMassElementCenter,
    ldpCurtainWallOverall,
    ldpCurtainWallBoundingBox,
    ldpCurtainWallEdges,
    ldpCurtainWallCenter,
    ldpWindowAssemblyOverall,
    ldpWindowAssemblyBoundingBox,
    ldpWindowAssemblyEdges,
    ldpWindowAssemblyCenter,
    ldpStructuralMemberOverall,
    ldpStructuralMemberBoundingBox,
    ldpStructuralMemberEdges,
    ldpStructuralMemberCenter,
    ldpStandaloneOpeningOverall,
    ldpStandaloneOpeningBoundingBox,
    ldpStandaloneOpeningEdges,
    ldpStandaloneOpeningCenter,
    ldpOtherOverall,
    ldpOtherBoundingBox,
    ldpOtherEdges,
    ldpOtherCenter,
    ldpLayoutGrid2dOverall,
    ldpLayoutGrid2dBoundingBox,
    ldpLayoutGrid2dAllGridLines,
    ldpAcEntityOverall,
    ldpAcEntityEndpoints,
    ldpAcEntityMidpoints,
    ldpAcEntityCenter,
    ldpAcEntityQuadrant
  }

  /// <summary>
  /// Not every value fits every setting. The summary above lists which values each element accepts,
  /// and the wall width setting is the only one that takes more than off and on.
  /// </summary>
  public enum SettingValue {
    ldpdOff,
    ldpdOn,
    ldpdWallOverall,
    ldpdWallLength,
    ldpdWallWidth,
    ldpdWallComponents,
    ldpdEdgesAll,
    ldpdEdgesFacingSides,
    ldpdWallComponentsFromStyle,
    ldpdWallStructuralComponentsFromStyle,
    ldpdWallCenterOfComponents
  }

  public AECDimChainDisplay() : this(CyneNix.new_AECDimChainDisplay__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds a separate copy, and this wrapper owns that copy, not
  /// rChain.
  /// </summary>
  public AECDimChainDisplay(AECDimChainDisplay rChain) : this(CyneNix.new_AECDimChainDisplay__SWIG_1(AECDimChainDisplay.getCPtr(rChain)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double chainOffset() {
    double ret = CyneNix.AECDimChainDisplay_chainOffset(swigCPtr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setChainOffset(double dOffset) {
    CyneNix.AECDimChainDisplay_setChainOffset(swigCPtr, dOffset);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SettingValue setting(Setting eSetting) {
    // The native int is cast straight to the enum, so a value outside the declared members comes
    // back as an unnamed enum value without an error.
    SettingValue ret = (SettingValue)CyneNix.AECDimChainDisplay_setting(swigCPtr, (int)eSetting);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSetting(Setting eSetting, SettingValue eValue) {
    // Both enums go out as ints. Whether an invalid pairing is rejected or stored is decided
    // natively.
    CyneNix.AECDimChainDisplay_setSetting(swigCPtr, (int)eSetting, (int)eValue);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Resets every setting at once. Which value each one returns afterwards is decided by the native
  /// side.
  /// </summary>
  public void clearAllSettings() {
    CyneNix.AECDimChainDisplay_clearAllSettings(swigCPtr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SettingValue vb_setting(Setting eSetting) { return setting(eSetting); }
}

}
