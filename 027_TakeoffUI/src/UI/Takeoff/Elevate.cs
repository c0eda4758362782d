/*
 * Flattens a drawing entity to one elevation by testing it against each supported CAD or alignment
 * type in turn and writing the new Z into the coordinates that type stores. SetElevation returns
 * true when it changed the entity, and false for null, unsupported or rejected input. CanElevate
 * is a narrower check covering plain polylines, 3D polylines without steep steps, and linestrings
 * that accept a single elevation; both methods use the same linestring test.
 */
using System;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Surface;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Coordinates;
namespace UI.Takeoff {
public static class Elevate {
public static bool SetElevation(ISnapIn siEntity, double dElevation) {
if (null==siEntity) {
return false;
}
// The casts run in order and the first match returns, so an entity matching several types is
// handled by the earliest branch.
PolyLine polyLine = siEntity as PolyLine;
if (null!=polyLine) {
 polyLine.Elevation=dElevation;
 return true;
}
LwPolyLine lightPoly = siEntity as LwPolyLine;
if (null!=lightPoly) {
 lightPoly.Elevation=dElevation;
 return true;
}
Poly3D poly=siEntity as Poly3D;
if (null!=poly) {
 for (int i=0;i<poly.VertexCount;i=i+1) {
  Point3D point=poly[i];
  point.Z=dElevation;
  poly[i]=point;
 }
 return true;
}
Linestring stations = siEntity as Linestring;
if (null!=stations) {
 int iNum;
 // Only AllowedNoCurveIn is accepted. iNum then holds the index of an existing vertical element to
 // replace, or a negative value when there is none.
 if (Linestring.CanSetConstantElevationResult.AllowedNoCurveIn!=stations.CanSetSingleElevation(out iNum)) {
  return false;
 }
 IStationVerticalElement vert = VerticalElementFactory.Create(typeof(IVerticalNoCurve), typeof(IStationVerticalLocation));
 ((IStationVerticalLocation)vert).Elevation=dElevation;
 // The existing element's station is copied before it is removed, so the new level point takes its
 // place; otherwise the point goes at station 0.
 if (0<=iNum) {
  ((IStationVerticalLocation)vert).StationDistance=((IStationVerticalLocation)stations.VerticalElementAt(iNum)).StationDistance;
  stations.RemoveVerticalElementAt(iNum);
 } else {
  ((IStationVerticalLocation)vert).StationDistance=0.0;
 }
 stations.AddVerticalElement(vert);
 return true;
}
Line line = siEntity as Line;
if (null!=line) {
 Point3D v1=line.V1;
 v1.Z=dElevation;
 line.V1=v1;
 v1=line.V2;
 v1.Z=dElevation;
 line.V2=v1;
 return true;
}
// Arc, Circle and the block, text and point branches move one anchor point only, while Line, Solid
// and Face3D set every corner.
Brimeto.Vce.ForeignCad.Arc arc = siEntity as Brimeto.Vce.ForeignCad.Arc;
if (null!=arc) {
 Point3D v1=arc.CenterPoint;
 v1.Z=dElevation;
 arc.CenterPoint=v1;
 return true;
}
BlockReference box = siEntity as BlockReference;
if (null!=box) {
 Point3D v1=box.InsertionPoint;
 v1.Z=dElevation;
 box.InsertionPoint=v1;
 return true;
}
// Leaders are refused before the text branches and report false.
if (siEntity is Leader) {
 return false;
}
Text text = siEntity as Text;
if (null!=text) {
 Point3D v1=text.AlignmentPoint;
 v1.Z=dElevation;
 text.AlignmentPoint=v1;
 return true;
}
MText mtext = siEntity as MText;
if (null!=mtext) {
 Point3D v1=mtext.AlignmentPoint;
 v1.Z=dElevation;
 mtext.AlignmentPoint=v1;
 return true;
}
Brimeto.Vce.ForeignCad.Point point1 = siEntity as Brimeto.Vce.ForeignCad.Point;
if (null!=point1) {
 Point3D v1=point1.Point0;
 v1.Z=dElevation;
 point1.Point0=v1;
 return true;
}
Circle circle = siEntity as Circle;
if (null!=circle) {
 Point3D v1=circle.CenterPoint;
 v1.Z=dElevation;
 circle.CenterPoint=v1;
 return true;
}
Solid mysol = siEntity as Solid;
if (null!=mysol) {
 Point3D v1=mysol.Point0;
 v1.Z=dElevation;
 mysol.Point0=v1;
 v1=mysol.Point1;
 v1.Z=dElevation;
 mysol.Point1=v1;
 v1=mysol.Point2;
 v1.Z=dElevation;
 mysol.Point2=v1;
 v1=mysol.Point3;
 v1.Z=dElevation;
 mysol.Point3=v1;
 return true;
}
Face3D face = siEntity as Face3D;
if (null!=face) {
 Point3D v1=face.Point0;
 v1.Z=dElevation;
 face.Point0=v1;
 v1=face.Point1;
 v1.Z=dElevation;
 face.Point1=v1;
 v1=face.Point2;
 v1.Z=dElevation;
 face.Point2=v1;
 v1=face.Point3;
 v1.Z=dElevation;
 face.Point3=v1;
 return true;
}
Brimeto.Vce.Coordinates.Point point2 = siEntity as Brimeto.Vce.Coordinates.Point;
if (null!=point2) {
 Matrix4D aMatrix4D=new Matrix4D();
 // With the Z scale zeroed and dElevation in the Z translation slot, each transformed Z becomes
 // dElevation whatever its old value.
 aMatrix4D[2,2]=0.0;
 aMatrix4D[3,2]=dElevation;
 // Any result other than Error counts as success.
 if (TransformReturnType.Error!=point2.Transform(new TransformData(aMatrix4D,null))) {
  return true;
 }
 return false;
}
return false;
}
public static bool CanElevate(ISnapIn siEntity) {
if (null==siEntity) {
return false;
}
// Line, Arc, text and other types that SetElevation handles are not listed here, so this method
// returns false for them.
if (siEntity is PolyLine) {
return true;
}
if (siEntity is LwPolyLine) {
return true;
}
// Only neighbouring vertices are compared, each step at most 1.0 in Z: heights 10, 10.8, 11.5 pass
// although the ends differ by 1.5. Empty or single-vertex polylines pass.
Poly3D poly=siEntity as Poly3D;
if (null!=poly) {
 Point3D mystart=new Point3D();
 for (int i=0;i<poly.VertexCount;i++) {
  Point3D point=poly[i];
  if (0==i) {
   mystart=point;
  } else {
   if (Math.Abs(point.Z-mystart.Z)>1.0) {
    return false;
   }
   mystart=point;
  }
 }
 return true;
}
Linestring stations = siEntity as Linestring;
if (null!=stations) {
 int iNum;
 if (Linestring.CanSetConstantElevationResult.AllowedNoCurveIn==stations.CanSetSingleElevation(out iNum)) {
  return true;
 }
}
return false;
}
}
}
