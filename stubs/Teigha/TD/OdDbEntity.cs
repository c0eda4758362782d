// Stand-in for Teigha.TD.OdDbEntity of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
// In memory: see OdDbObject (the properties it keeps) and OdDbDatabase (the drawing file).
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbEntity : OdDbObject {
  private HandleRef swigCPtr;

  public OdDbEntity(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbEntity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Throws NotSupportedException here, as the other throwing members do; the wrapper runs them in
  /// the native kernel.
  /// </summary>
  public virtual CollisionType collisionType() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void gripStatus(Teigha.Core.GripStat p0) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.LineWeight lineWeight() { string w = standInGet("lineweight"); return w == null ? Teigha.Core.LineWeight.kLnWtByLayer : (Teigha.Core.LineWeight)Enum.Parse(typeof(Teigha.Core.LineWeight), w); }
  public virtual string linetype() { var record = standInGetObject("linetype") as OdDbSymbolTableRecord; return record == null ? "ByLayer" : record.getName(); }
  public virtual string material() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult subErase(bool erasing) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual uint subSetAttributes(Teigha.Core.OdGiDrawableTraits pTraits) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void subViewportDraw(Teigha.Core.OdGiViewportDraw pViewportDraw) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual bool subWorldDraw(Teigha.Core.OdGiWorldDraw pWd) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Visibility visibility() { return standInGet("visibility") == "invisible" ? Visibility.kInvisible : Visibility.kVisible; }

  public void setDatabaseDefaults(OdDbDatabase pDb) { standInDb = pDb; standInSetHandle("layer", pDb.getLayerZeroId()); standInSetHandle("linetype", pDb.getLinetypeByLayerId()); standInSet("color", new OdCmColor().standInText()); }
  public void setLayer(OdDbObjectId layerId) { standInSetHandle("layer", layerId); }
  /// <summary>
  /// doSubents is ignored here; the wrapper also sets the layer on the entity's sub-entities when
  /// it is true.
  /// </summary>
  public void setLayer(OdDbObjectId layerId, bool doSubents) { standInSetHandle("layer", layerId); }
  public void setColor(OdCmColor color) { standInSet("color", color.standInText()); }
  public void setLinetype(OdDbObjectId linetypeId) { standInSetHandle("linetype", linetypeId); }
  public void setLineWeight(Teigha.Core.LineWeight lineWeight) { standInSet("lineweight", lineWeight.ToString()); }
  public void setVisibility(Visibility visibility) { standInSet("visibility", visibility == Visibility.kInvisible ? "invisible" : "visible"); }

  // The name of the entity's layer ("0" where none was set).
  public string layer() { var record = standInGetObject("layer") as OdDbSymbolTableRecord; return record == null ? "0" : record.getName(); }
  public OdDbObjectId layerId() { OdDbObject record = standInGetObject("layer"); return record == null ? OdDbObjectId.kNull : record.objectId(); }
  public OdCmColor color() { return OdCmColor.standInParse(standInGet("color")); }

  internal static string standInPoint(Teigha.Core.OdGePoint3d p) { return standInFormat(p.x, p.y, p.z); }
  internal Teigha.Core.OdGePoint3d standInGetPoint(string key) { double[] n = standInGetNumbers(key); return n.Length < 3 ? new Teigha.Core.OdGePoint3d(0, 0, 0) : new Teigha.Core.OdGePoint3d(n[0], n[1], n[2]); }
}
}
