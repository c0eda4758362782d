/*
 * Exposes native Civil and Architecture values and switches to managed code through static members
 * of TA_Globals. Two pairs of methods read and set a mode flag through a database handle, one pair
 * for Arch and one for Civil. A long run of read-only uint properties each fetch one value from
 * the native side. Every member takes the same path: call the matching CyneNix entry point, check
 * CyneNix.SWIGPendingException.Pending, and throw the exception from Retrieve() before returning
 * anything if it is set. No managed state is kept and nothing is cached, so the members can be
 * called in any order.
 */
namespace Teigha.Civil {
/// <summary>
/// Has no fields and only static members, so an instance would carry no data; callers use the
/// members directly on the type.
/// </summary>
public class TA_Globals {
  /// <summary>
  /// Returns the Arch mode flag the native side reports for pDb. The database crosses the boundary
  /// as its native handle, not as the wrapper object.
  /// </summary>
  public static bool IsArchVerticalApplicationsModeEnabled(Teigha.TD.OdDbDatabase pDb) {
    // getCPtr turns the managed wrapper into the handle reference that the CyneNix entry point
    // takes. The result is held in ret so it can be returned after the error check passes.
    bool ret = CyneNix.IsArchVerticalApplicationsModeEnabled(Teigha.TD.OdDbDatabase.getCPtr(pDb));
    // Errors from the native call reach managed code only through this pending flag. Checking it
    // right after the call turns a recorded error into an exception, so a caller never receives
    // ret from a failed call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // Reached only when no exception was pending after the native call.
    return ret;
  }

  /// <summary>
  /// Passes bEnabled unchanged to the native setter, together with the handle for pDb.
  /// </summary>
  public static void SetArchVerticalApplicationsMode(Teigha.TD.OdDbDatabase pDb, bool bEnabled) {
    // The call has no return value, so nothing here tells the caller whether the mode actually
    // changed.
    CyneNix.SetArchVerticalApplicationsMode(Teigha.TD.OdDbDatabase.getCPtr(pDb), bEnabled);
    // This check is the only way a failed set reaches the caller. Without it, the method would
    // return normally and the caller would assume the mode was applied.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read-only, with no setter. The value comes from CyneNix on every read rather than from a
  /// managed field, so repeated reads repeat the native call. Store it in a local when it is used
  /// inside a loop.
  /// </summary>
  public static uint kRoot {
    get {
      // This getter body is the template for each uint property below: fetch from the matching
      // _get function, check the pending flag, then return.
      uint ret = CyneNix.kRoot_get();
      // Checked after every fetch, even for a value that looks constant, because the getter
      // reports failure only through the pending flag.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// These are properties, not const fields, so none of them can appear as a switch case label or
  /// an attribute argument. Compare against them with if/else, or load them into a dictionary at
  /// run time.
  /// </summary>
  public static uint kClassNode {
    get {
      uint ret = CyneNix.kClassNode_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kStandard {
    get {
      uint ret = CyneNix.kStandard_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kStyles {
    get {
      uint ret = CyneNix.kStyles_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDrawingSettings {
    get {
      uint ret = CyneNix.kDrawingSettings_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each property wraps its own CyneNix function named after it with a _get suffix. Renaming one
  /// side without the other breaks the binding.
  /// </summary>
  public static uint kQueryStatement {
    get {
      uint ret = CyneNix.kQueryStatement_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kNameTemplates {
    get {
      uint ret = CyneNix.kNameTemplates_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The values are unsigned, so arithmetic between two of them wraps instead of going negative.
  /// For example, 3u minus 5u yields 4294967294 in the default unchecked context. Use a signed type
  /// if you need differences.
  /// </summary>
  public static uint kOverallFeatureDistance {
    get {
      uint ret = CyneNix.kOverallFeatureDistance_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kCurrentSurfaceElevation {
    get {
      uint ret = CyneNix.kCurrentSurfaceElevation_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kName {
    get {
      uint ret = CyneNix.kName_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kParentName {
    get {
      uint ret = CyneNix.kParentName_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDescription {
    get {
      uint ret = CyneNix.kDescription_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The getter neither validates nor transforms the value. Whatever the native side returns is
  /// passed through as is.
  /// </summary>
  public static uint kSegmentCount {
    get {
      uint ret = CyneNix.kSegmentCount_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each getter is independent: reading one does not change another, and no order among them is
  /// required.
  /// </summary>
  public static uint kType {
    get {
      uint ret = CyneNix.kType_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kCreatedBy {
    get {
      uint ret = CyneNix.kCreatedBy_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// kDateCreatedText and kDateCreated, further down, are read through separate native getters.
  /// Nothing in this class links or derives one value from the other.
  /// </summary>
  public static uint kDateCreatedText {
    get {
      uint ret = CyneNix.kDateCreatedText_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kModifiedBy {
    get {
      uint ret = CyneNix.kModifiedBy_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDateModifiedText {
    get {
      uint ret = CyneNix.kDateModifiedText_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kNumber {
    get {
      uint ret = CyneNix.kNumber_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDisplayName {
    get {
      uint ret = CyneNix.kDisplayName_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDescendents {
    get {
      uint ret = CyneNix.kDescendents_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kNestedItems {
    get {
      uint ret = CyneNix.kNestedItems_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kParentId {
    get {
      uint ret = CyneNix.kParentId_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like every property here, this takes no OdDbDatabase argument, unlike the four mode methods,
  /// so no database handle is needed to read it.
  /// </summary>
  public static uint kClassificationNode {
    get {
      uint ret = CyneNix.kClassificationNode_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDrawingExchange {
    get {
      uint ret = CyneNix.kDrawingExchange_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kCollector {
    get {
      uint ret = CyneNix.kCollector_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kRxClassName {
    get {
      uint ret = CyneNix.kRxClassName_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Ids, flags and counters in this run are all exposed with the same uint type. The type alone
  /// does not tell them apart, so keep each value tied to the property it came from.
  /// </summary>
  public static uint kGeneralStyleId {
    get {
      uint ret = CyneNix.kGeneralStyleId_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kIsLocked {
    get {
      uint ret = CyneNix.kIsLocked_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kIsProjectObject {
    get {
      uint ret = CyneNix.kIsProjectObject_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kNextCounter {
    get {
      uint ret = CyneNix.kNextCounter_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDateCreated {
    get {
      uint ret = CyneNix.kDateCreated_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kLayerId {
    get {
      uint ret = CyneNix.kLayerId_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kDateModified {
    get {
      uint ret = CyneNix.kDateModified_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kLayerName {
    get {
      uint ret = CyneNix.kLayerName_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A read that throws leaves no partial value behind, because the throw happens before the return
  /// statement.
  /// </summary>
  public static uint kSiteId {
    get {
      uint ret = CyneNix.kSiteId_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kStartingNumber {
    get {
      uint ret = CyneNix.kStartingNumber_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kIncrement {
    get {
      uint ret = CyneNix.kIncrement_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Exceptions thrown here are whatever Retrieve() produces for the recorded native error. A
  /// caller that catches only one narrow exception type may let others through.
  /// </summary>
  public static uint kGenericInteger {
    get {
      uint ret = CyneNix.kGenericInteger_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericDouble {
    get {
      uint ret = CyneNix.kGenericDouble_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericAngle {
    get {
      uint ret = CyneNix.kGenericAngle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericPositiveDouble {
    get {
      uint ret = CyneNix.kGenericPositiveDouble_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericPoint2d {
    get {
      uint ret = CyneNix.kGenericPoint2d_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericPoint3d {
    get {
      uint ret = CyneNix.kGenericPoint3d_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericPoint2dUnknown {
    get {
      uint ret = CyneNix.kGenericPoint2dUnknown_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericAnnotationInfinity {
    get {
      uint ret = CyneNix.kGenericAnnotationInfinity_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericAnnotationLeft {
    get {
      uint ret = CyneNix.kGenericAnnotationLeft_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericAnnotationRight {
    get {
      uint ret = CyneNix.kGenericAnnotationRight_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// kGenericSoftPointerId and kGenericHardPointerId come from separate native getters. This code
  /// does not compare them or assume they differ.
  /// </summary>
  public static uint kGenericSoftPointerId {
    get {
      uint ret = CyneNix.kGenericSoftPointerId_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericHardPointerId {
    get {
      uint ret = CyneNix.kGenericHardPointerId_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericVector3d {
    get {
      uint ret = CyneNix.kGenericVector3d_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericGraphId {
    get {
      uint ret = CyneNix.kGenericGraphId_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGenericSide {
    get {
      uint ret = CyneNix.kGenericSide_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same fetch-check-return body as above. The name is used only to pick the native getter.
  /// </summary>
  public static uint kGeneralUnknown {
    get {
      uint ret = CyneNix.kGeneralUnknown_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same shape as the Arch query, but it calls its own native entry point. The Arch and Civil
  /// flags are read separately, and this class never combines or compares them.
  /// </summary>
  public static bool IsCivilVerticalApplicationsModeEnabled(Teigha.TD.OdDbDatabase pDb) {
    bool ret = CyneNix.IsCivilVerticalApplicationsModeEnabled(Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the Arch setter, it reports failure only by exception. It does not read the flag back to
  /// confirm the change, so call IsCivilVerticalApplicationsModeEnabled if confirmation is needed.
  /// </summary>
  public static void SetCivilVerticalApplicationsMode(Teigha.TD.OdDbDatabase pDb, bool bEnabled) {
    CyneNix.SetCivilVerticalApplicationsMode(Teigha.TD.OdDbDatabase.getCPtr(pDb), bEnabled);
    // Must stay directly after the native call, so that a pending error is raised before control
    // returns to the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The properties resume here with the same template. A new entry only needs a matching CyneNix
  /// _get function and this three-step body.
  /// </summary>
  public static uint kLabelsNode {
    get {
      uint ret = CyneNix.kLabelsNode_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kStylesNode {
    get {
      uint ret = CyneNix.kStylesNode_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kPointGroupsNode {
    get {
      uint ret = CyneNix.kPointGroupsNode_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read on demand like the rest. If the native side can change this value, a local copy taken
  /// earlier may no longer match a fresh read.
  /// </summary>
  public static uint kAllPointsGroup {
    get {
      uint ret = CyneNix.kAllPointsGroup_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kPointsNode {
    get {
      uint ret = CyneNix.kPointsNode_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kPointDescKeySetsNode {
    get {
      uint ret = CyneNix.kPointDescKeySetsNode_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Properties and methods share one pending-exception mechanism. An error left pending by one
  /// call is raised by the check that directly follows that call.
  /// </summary>
  public static uint kLocalCoordinateSystem {
    get {
      uint ret = CyneNix.kLocalCoordinateSystem_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kTagManager {
    get {
      uint ret = CyneNix.kTagManager_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kProfileStyle {
    get {
      uint ret = CyneNix.kProfileStyle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kSampleLineStyles {
    get {
      uint ret = CyneNix.kSampleLineStyles_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kSectionStyle {
    get {
      uint ret = CyneNix.kSectionStyle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kShapeStyle {
    get {
      uint ret = CyneNix.kShapeStyle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returned as uint with no range check, so zero and the maximum value pass through unchanged.
  /// </summary>
  public static uint kTables {
    get {
      uint ret = CyneNix.kTables_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kPointStyleRoot {
    get {
      uint ret = CyneNix.kPointStyleRoot_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kProfileViewStyle {
    get {
      uint ret = CyneNix.kProfileViewStyle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kSurfaceStyle {
    get {
      uint ret = CyneNix.kSurfaceStyle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Declared uint like the others, and its getter returns the native value unchanged; there is no
  /// string conversion here.
  /// </summary>
  public static uint kAlignmentStyleStr {
    get {
      uint ret = CyneNix.kAlignmentStyleStr_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kProfileLabelSet {
    get {
      uint ret = CyneNix.kProfileLabelSet_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGradingStyle {
    get {
      uint ret = CyneNix.kGradingStyle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// kGradingCriteriaSet and kGradingCriteria are separate getters with separate native calls, so
  /// reading one gives no information about the other.
  /// </summary>
  public static uint kGradingCriteriaSet {
    get {
      uint ret = CyneNix.kGradingCriteriaSet_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kGradingCriteria {
    get {
      uint ret = CyneNix.kGradingCriteria_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kFeatureLineStyles {
    get {
      uint ret = CyneNix.kFeatureLineStyles_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kMarkerStyle {
    get {
      uint ret = CyneNix.kMarkerStyle_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The same check-before-return order applies: reordering these two lines would return a value
  /// from a failed call before the error is raised.
  /// </summary>
  public static uint kCatchmentGroup {
    get {
      uint ret = CyneNix.kCatchmentGroup_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kProfileViewBandSet {
    get {
      uint ret = CyneNix.kProfileViewBandSet_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static uint kAlignmentLabelSet {
    get {
      uint ret = CyneNix.kAlignmentLabelSet_get();
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // Last member of the class. All values above are reached through TA_Globals directly,
      // without creating an instance.
      return ret;
    } 
  }
}

}
