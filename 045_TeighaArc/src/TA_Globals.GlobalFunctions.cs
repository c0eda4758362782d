/*
 * Exposes a flat set of static entry points into the native helper library: database mode flags,
 * point and vector conversions, grip handling, unit conversion, equality tests, reactor
 * registration and facet-modeler body construction. Each method turns its managed arguments into
 * native handles or plain integers and makes a single forwarding call. It then checks
 * CyneNix.SWIGPendingException and only returns once that check passes. Object results come back
 * as new managed wrappers built around the returned native pointer, and enum results travel as int
 * and are cast back on return. The class has no instance state, and its static readonly fields are
 * read from the native library once, when the type initializes.
 */
using System;

namespace Teigha.Arc
{
    /// <summary>
    /// Static facade over the native helper library. Every method forwards to CyneNix and
    /// then rethrows any exception the native side left pending, so a native error surfaces as a
    /// managed exception rather than as a garbage return value.
    /// </summary>
    public class TA_Globals
    {
        /// <summary>
        /// This is a const, so its value is copied into every calling assembly when that assembly
        /// is compiled. Changing it here has no effect on an already built caller until that caller
        /// is rebuilt.
        /// </summary>
        public const double DEFAULT_SURFACE_TOL = 0.17453292519943295;

        /// <summary>
        /// The database goes across as its native handle, so the answer is read from that database
        /// object. The pending check runs after the native call, so if the native side flagged an
        /// error, the bool it returned is discarded and the exception is thrown instead.
        /// </summary>
        public static bool IsArchVerticalApplicationsModeEnabled(Teigha.TD.OdDbDatabase pDb)
        {
            bool r = CyneNix.IsArchVerticalApplicationsModeEnabled(Teigha.TD.OdDbDatabase.getCPtr(pDb));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Write counterpart of IsArchVerticalApplicationsModeEnabled, taking the same database
        /// handle. It returns nothing, so a native failure can only surface through the
        /// pending-exception check that follows.
        /// </summary>
        public static void SetArchVerticalApplicationsMode(Teigha.TD.OdDbDatabase pDb, bool bEnabled)
        {
            CyneNix.SetArchVerticalApplicationsMode(Teigha.TD.OdDbDatabase.getCPtr(pDb), bEnabled);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Overload resolution on the static type of the second argument picks the native entry: a
        /// point goes to Mul__SWIG_10 and a vector to Mul__SWIG_11. The result is a new OdGePoint3d
        /// wrapper built with true as its second constructor argument, separate from the point
        /// passed in.
        /// </summary>
        public static Teigha.Core.OdGePoint3d Mul(AECECS matrix, Teigha.Core.OdGePoint3d point)
        {
            Teigha.Core.OdGePoint3d p = new Teigha.Core.OdGePoint3d(CyneNix.Mul__SWIG_10(AECECS.getCPtr(matrix), Teigha.Core.OdGePoint3d.getCPtr(point)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return p;
        }

        /// <summary>
        /// Same matrix type as the point overload but a different native entry. The same three
        /// coordinates held as an OdGeVector3d instead of an OdGePoint3d therefore take the other
        /// path.
        /// </summary>
        public static Teigha.Core.OdGeVector3d Mul(AECECS matrix, Teigha.Core.OdGeVector3d vector)
        {
            Teigha.Core.OdGeVector3d v = new Teigha.Core.OdGeVector3d(CyneNix.Mul__SWIG_11(AECECS.getCPtr(matrix), Teigha.Core.OdGeVector3d.getCPtr(vector).Handle), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return v;
        }

        /// <summary>
        /// The result is a new AECVariant wrapper around the pointer the native call returns. aVar
        /// is passed only as a handle and is not reassigned on the managed side.
        /// </summary>
        public static AECVariant ConvertDoubleToIntIfInteger(AECVariant aVar)
        {
            AECVariant r = new AECVariant(CyneNix.ConvertDoubleToIntIfInteger(AECVariant.getCPtr(aVar)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Takes no arguments, so it acts on state held inside the native library. Nothing in this
        /// class records whether registration has already happened, so pairing it with
        /// UnregisterObjectsGr and avoiding repeated calls is left to the caller.
        /// </summary>
        public static void RegisterObjectsGr()
        {
            CyneNix.RegisterObjectsGr();
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Counterpart of RegisterObjectsGr. Like it, this method has no managed bookkeeping and
        /// relies on the native side for whatever registration state exists.
        /// </summary>
        public static void UnregisterObjectsGr()
        {
            CyneNix.UnregisterObjectsGr();
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The enum crosses the boundary as its int value and the returned int is cast straight
        /// back. C# enum casts never fail, so a native value with no named RelType member still
        /// comes back as a RelType, and callers switching on it should handle unnamed values.
        /// </summary>
        public static RelType backwardRel(RelType eType)
        {
            int r = CyneNix.backwardRel((int)eType);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (RelType)r;
        }

        /// <summary>
        /// The comparison runs natively on the two handles. The overloads below for EntityReference
        /// and BoundingEnt each map to their own native entry, selected by the static argument
        /// types.
        /// </summary>
        public static bool IsEqual(BlockRefPath rA, BlockRefPath rB)
        {
            bool r = CyneNix.IsEqual__SWIG_0(BlockRefPath.getCPtr(rA), BlockRefPath.getCPtr(rB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// This is a separate native call, not the negation of IsEqual computed here. The two agree
        /// only as far as the native implementations agree.
        /// </summary>
        public static bool IsNotEqual(BlockRefPath rA, BlockRefPath rB)
        {
            bool r = CyneNix.IsNotEqual__SWIG_0(BlockRefPath.getCPtr(rA), BlockRefPath.getCPtr(rB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// EntityReference overload; it follows the same pattern as the BlockRefPath one but calls
        /// IsEqual__SWIG_1.
        /// </summary>
        public static bool IsEqual(EntityReference rA, EntityReference rB)
        {
            bool r = CyneNix.IsEqual__SWIG_1(EntityReference.getCPtr(rA), EntityReference.getCPtr(rB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool IsNotEqual(EntityReference rA, EntityReference rB)
        {
            bool r = CyneNix.IsNotEqual__SWIG_1(EntityReference.getCPtr(rA), EntityReference.getCPtr(rB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// BoundingEnt overload, calling IsEqual__SWIG_2; BoundingEnt is also the first parameter
        /// type of the rules delegates at the end of the class.
        /// </summary>
        public static bool IsEqual(BoundingEnt rA, BoundingEnt rB)
        {
            bool r = CyneNix.IsEqual__SWIG_2(BoundingEnt.getCPtr(rA), BoundingEnt.getCPtr(rB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool IsNotEqual(BoundingEnt rA, BoundingEnt rB)
        {
            bool r = CyneNix.IsNotEqual__SWIG_2(BoundingEnt.getCPtr(rA), BoundingEnt.getCPtr(rB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Only the native handle of pReactor is sent. This method keeps no managed reference to
        /// the reactor wrapper, so nothing here holds that wrapper alive while it is registered.
        /// </summary>
        public static void addReactor(AECEvReactor pReactor)
        {
            CyneNix.addReactor(AECEvReactor.getCPtr(pReactor));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Sends the native handle of pReactor in the same form addReactor does. To undo a
        /// registration, pass a wrapper for the same native object that was added.
        /// </summary>
        public static void removeReactor(AECEvReactor pReactor)
        {
            CyneNix.removeReactor(AECEvReactor.getCPtr(pReactor));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A property, not a field, so every read calls into the native library and runs the
        /// pending check again. The static readonly fields further down are instead fetched once.
        /// </summary>
        public static byte kAGFFullGripSet
        {
            get
            {
                byte r = CyneNix.kAGFFullGripSet_get();
                if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
                return r;
            }
        }

        /// <summary>
        /// aGrips is passed as a native pointer, so anything the native call writes into that
        /// vector is visible afterwards through the caller's same StdVectorAECGrPoint wrapper. The
        /// int result is cast to AECGr_Result without validation. The view size, grip size, view
        /// direction and flag byte are forwarded unchanged.
        /// </summary>
        public static AECGr_Result getGripPoints(AECDbEntity pEntity, StdVectorAECGrPoint aGrips, double dCurViewUnitSize, byte iGripSize, Teigha.Core.OdGeVector3d vViewDir, byte iBitFlags)
        {
            int r = CyneNix.getGripPoints(AECDbEntity.getCPtr(pEntity), StdVectorAECGrPoint.getCPtr(aGrips), dCurViewUnitSize, iGripSize, Teigha.Core.OdGeVector3d.getCPtr(vViewDir), iBitFlags);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (AECGr_Result)r;
        }

        /// <summary>
        /// The grip app data and mode arrays are sent as handles to the caller's own containers
        /// rather than as copies made here. The offset vector and flag byte go through as given,
        /// and the int result is cast to AECGr_Result like getGripPoints.
        /// </summary>
        public static AECGr_Result moveGripPointsAt(AECDbEntity pEntity, Teigha.Core.OdDbVoidPtrArray aGripAppData, Teigha.Core.StdVectorOdUInt32 aModes, Teigha.Core.OdGeVector3d vOffset, byte iBitFlags)
        {
            int r = CyneNix.moveGripPointsAt(AECDbEntity.getCPtr(pEntity), Teigha.Core.OdDbVoidPtrArray.getCPtr(aGripAppData), Teigha.Core.StdVectorOdUInt32.getCPtr(aModes), Teigha.Core.OdGeVector3d.getCPtr(vOffset), iBitFlags);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (AECGr_Result)r;
        }

        /// <summary>
        /// The target unit is sent as its int value and the result is a plain double. No wrapper is
        /// created, so there is nothing to dispose. The database handle is the only input besides
        /// the number and the target unit.
        /// </summary>
        public static double DrawingUnitsTo(Units eTargetUnits, double dUnits, Teigha.TD.OdDbDatabase pDb)
        {
            double r = CyneNix.DrawingUnitsTo((int)eTargetUnits, dUnits, Teigha.TD.OdDbDatabase.getCPtr(pDb));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Same argument order and pattern as DrawingUnitsTo (target unit, value, database) but a
        /// separate native entry for area values.
        /// </summary>
        public static double AreaUnitsTo(Units eTargetUnits, double dUnits, Teigha.TD.OdDbDatabase pDb)
        {
            double r = CyneNix.AreaUnitsTo((int)eTargetUnits, dUnits, Teigha.TD.OdDbDatabase.getCPtr(pDb));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Volume counterpart of DrawingUnitsTo and AreaUnitsTo, again a distinct native entry with
        /// the same argument order.
        /// </summary>
        public static double VolumeUnitsTo(Units eTargetUnits, double dUnits, Teigha.TD.OdDbDatabase pDb)
        {
            double r = CyneNix.VolumeUnitsTo((int)eTargetUnits, dUnits, Teigha.TD.OdDbDatabase.getCPtr(pDb));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Returns a new OdGeVector3d wrapper; pt is sent only as a handle.
        /// </summary>
        public static Teigha.Core.OdGeVector3d toVector(Teigha.Core.OdGePoint3d pt)
        {
            Teigha.Core.OdGeVector3d v = new Teigha.Core.OdGeVector3d(CyneNix.toVector(Teigha.Core.OdGePoint3d.getCPtr(pt)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return v;
        }

        /// <summary>
        /// The to3d overloads are chosen by argument type. A 2D vector goes to to3d__SWIG_0 and
        /// yields an OdGeVector3d, while a 2D point goes to to3d__SWIG_1 and yields an OdGePoint3d.
        /// </summary>
        public static Teigha.Core.OdGeVector3d to3d(Teigha.Core.OdGeVector2d v)
        {
            Teigha.Core.OdGeVector3d r = new Teigha.Core.OdGeVector3d(CyneNix.to3d__SWIG_0(Teigha.Core.OdGeVector2d.getCPtr(v).Handle), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// The point overload passes the HandleRef from getCPtr directly, while the vector overload
        /// above passes its Handle property.
        /// </summary>
        public static Teigha.Core.OdGePoint3d to3d(Teigha.Core.OdGePoint2d v)
        {
            Teigha.Core.OdGePoint3d r = new Teigha.Core.OdGePoint3d(CyneNix.to3d__SWIG_1(Teigha.Core.OdGePoint2d.getCPtr(v)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Full form of the four checkValueInsideRange overloads. Each shorter overload calls its
        /// own native entry instead of forwarding to this one in C#, so the values used for an
        /// omitted dTol, bIncludeMax or bIncludeMin are set in the native library and cannot be
        /// read from this class.
        /// </summary>
        public static bool checkValueInsideRange(double dMin, double dMax, double dValue, bool bIncludeMin, bool bIncludeMax, double dTol)
        {
            bool r = CyneNix.checkValueInsideRange__SWIG_0(dMin, dMax, dValue, bIncludeMin, bIncludeMax, dTol);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Omits only dTol and calls checkValueInsideRange__SWIG_1.
        /// </summary>
        public static bool checkValueInsideRange(double dMin, double dMax, double dValue, bool bIncludeMin, bool bIncludeMax)
        {
            bool r = CyneNix.checkValueInsideRange__SWIG_1(dMin, dMax, dValue, bIncludeMin, bIncludeMax);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Omits dTol and bIncludeMax and calls checkValueInsideRange__SWIG_2.
        /// </summary>
        public static bool checkValueInsideRange(double dMin, double dMax, double dValue, bool bIncludeMin)
        {
            bool r = CyneNix.checkValueInsideRange__SWIG_2(dMin, dMax, dValue, bIncludeMin);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Bounds and value only, calling checkValueInsideRange__SWIG_3. The inclusivity of both
        /// ends and the tolerance are whatever that native entry uses.
        /// </summary>
        public static bool checkValueInsideRange(double dMin, double dMax, double dValue)
        {
            bool r = CyneNix.checkValueInsideRange__SWIG_3(dMin, dMax, dValue);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Acts on the whole database in one call, with toUnits sent as its int value. It returns
        /// nothing, so failure shows only as the pending exception.
        /// </summary>
        public static void AECRescaleDatabase(Teigha.TD.OdDbDatabase pDb, Units toUnits)
        {
            CyneNix.AECRescaleDatabase(Teigha.TD.OdDbDatabase.getCPtr(pDb), (int)toUnits);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The returned pointer is tested against IntPtr.Zero and mapped to null. Otherwise it is
        /// wrapped with false as the second constructor argument, unlike the other object results
        /// in this class, which pass true. The wrapper is built before the pending check, so when
        /// an exception is pending that wrapper is dropped and never reaches the caller.
        /// </summary>
        public static ObjectReadResultProcessor aecSetObjectReadResultProcessor(ObjectReadResultProcessor readResultProcessor)
        {
            IntPtr r = CyneNix.aecSetObjectReadResultProcessor(ObjectReadResultProcessor.getCPtr(readResultProcessor));
            ObjectReadResultProcessor ret = (r == IntPtr.Zero) ? null : new ObjectReadResultProcessor(r, false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Sends the object handle and the OdResult as its int value. It returns nothing, so only
        /// the pending check reports a native failure.
        /// </summary>
        public static void AecObjectReadResultProcess(Teigha.TD.OdDbObject obj, Teigha.Core.OdResult eResult)
        {
            CyneNix.AecObjectReadResultProcess(Teigha.TD.OdDbObject.getCPtr(obj), (int)eResult);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// CallOldBooleanOp and BooleanOpWithOld take identical arguments but reach different
        /// native entries. The operation enum crosses as int, and both operands go as handles. Each
        /// returns a new Body wrapper built with true.
        /// </summary>
        public static Teigha.FacetModeler.Body CallOldBooleanOp(Teigha.FacetModeler.BooleanOperation operation, Teigha.FacetModeler.Body rOperandA, Teigha.FacetModeler.Body rOperandB)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.CallOldBooleanOp((int)operation, Teigha.FacetModeler.Body.getCPtr(rOperandA), Teigha.FacetModeler.Body.getCPtr(rOperandB)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Same signature as CallOldBooleanOp, calling the BooleanOpWithOld native entry instead.
        /// </summary>
        public static Teigha.FacetModeler.Body BooleanOpWithOld(Teigha.FacetModeler.BooleanOperation operation, Teigha.FacetModeler.Body rOperandA, Teigha.FacetModeler.Body rOperandB)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.BooleanOpWithOld((int)operation, Teigha.FacetModeler.Body.getCPtr(rOperandA), Teigha.FacetModeler.Body.getCPtr(rOperandB)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Sends the base body and the cutting plane as handles and wraps the returned pointer in a
        /// new Body.
        /// </summary>
        public static Teigha.FacetModeler.Body section(Teigha.FacetModeler.Body rBase, Teigha.Core.OdGePlane rCutter)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.section(Teigha.FacetModeler.Body.getCPtr(rBase), Teigha.Core.OdGePlane.getCPtr(rCutter)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Longest of six customRemoveTJ overloads. Each shorter one drops one trailing argument,
        /// from mergeOnlyWithDiffrentFlags back to aEdgeFlags, and calls its own numbered native
        /// entry. The handling of an omitted argument therefore lives on the native side. The input
        /// vectors are passed as handles, and the result is a new Body.
        /// </summary>
        public static Teigha.FacetModeler.Body customRemoveTJ(Teigha.Core.StdVectorOdGePoint3d aVertices, Teigha.Core.IntVectorStd aFaceData,
            Teigha.Core.StdVectorOdUInt32 aEdgeFlags, Teigha.Core.StdVectorOdUInt32 aFaceFlags, Teigha.Core.StdVectorOdUInt32 aVertexFlags,
            Teigha.FacetModeler.FacetModeler_SurfaceVectorStd aSurfaces, bool mergeOnlyWithDiffrentFlags)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.customRemoveTJ__SWIG_0(Teigha.Core.StdVectorOdGePoint3d.getCPtr(aVertices), Teigha.Core.IntVectorStd.getCPtr(aFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(aEdgeFlags), Teigha.Core.StdVectorOdUInt32.getCPtr(aFaceFlags), Teigha.Core.StdVectorOdUInt32.getCPtr(aVertexFlags), Teigha.FacetModeler.FacetModeler_SurfaceVectorStd.getCPtr(aSurfaces), mergeOnlyWithDiffrentFlags), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Omits only mergeOnlyWithDiffrentFlags and calls customRemoveTJ__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body customRemoveTJ(Teigha.Core.StdVectorOdGePoint3d aVertices, Teigha.Core.IntVectorStd aFaceData,
            Teigha.Core.StdVectorOdUInt32 aEdgeFlags, Teigha.Core.StdVectorOdUInt32 aFaceFlags, Teigha.Core.StdVectorOdUInt32 aVertexFlags,
            Teigha.FacetModeler.FacetModeler_SurfaceVectorStd aSurfaces)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.customRemoveTJ__SWIG_1(Teigha.Core.StdVectorOdGePoint3d.getCPtr(aVertices), Teigha.Core.IntVectorStd.getCPtr(aFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(aEdgeFlags), Teigha.Core.StdVectorOdUInt32.getCPtr(aFaceFlags), Teigha.Core.StdVectorOdUInt32.getCPtr(aVertexFlags), Teigha.FacetModeler.FacetModeler_SurfaceVectorStd.getCPtr(aSurfaces)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Drops aSurfaces as well and calls customRemoveTJ__SWIG_2.
        /// </summary>
        public static Teigha.FacetModeler.Body customRemoveTJ(Teigha.Core.StdVectorOdGePoint3d aVertices, Teigha.Core.IntVectorStd aFaceData,
            Teigha.Core.StdVectorOdUInt32 aEdgeFlags, Teigha.Core.StdVectorOdUInt32 aFaceFlags, Teigha.Core.StdVectorOdUInt32 aVertexFlags)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.customRemoveTJ__SWIG_2(Teigha.Core.StdVectorOdGePoint3d.getCPtr(aVertices), Teigha.Core.IntVectorStd.getCPtr(aFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(aEdgeFlags), Teigha.Core.StdVectorOdUInt32.getCPtr(aFaceFlags), Teigha.Core.StdVectorOdUInt32.getCPtr(aVertexFlags)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Drops aVertexFlags as well and calls customRemoveTJ__SWIG_3.
        /// </summary>
        public static Teigha.FacetModeler.Body customRemoveTJ(Teigha.Core.StdVectorOdGePoint3d aVertices, Teigha.Core.IntVectorStd aFaceData,
            Teigha.Core.StdVectorOdUInt32 aEdgeFlags, Teigha.Core.StdVectorOdUInt32 aFaceFlags)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.customRemoveTJ__SWIG_3(Teigha.Core.StdVectorOdGePoint3d.getCPtr(aVertices), Teigha.Core.IntVectorStd.getCPtr(aFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(aEdgeFlags), Teigha.Core.StdVectorOdUInt32.getCPtr(aFaceFlags)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Keeps only vertices, face data and edge flags, calling customRemoveTJ__SWIG_4.
        /// </summary>
        public static Teigha.FacetModeler.Body customRemoveTJ(Teigha.Core.StdVectorOdGePoint3d aVertices, Teigha.Core.IntVectorStd aFaceData, Teigha.Core.StdVectorOdUInt32 aEdgeFlags)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.customRemoveTJ__SWIG_4(Teigha.Core.StdVectorOdGePoint3d.getCPtr(aVertices), Teigha.Core.IntVectorStd.getCPtr(aFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(aEdgeFlags)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Vertices and face data only, calling customRemoveTJ__SWIG_5.
        /// </summary>
        public static Teigha.FacetModeler.Body customRemoveTJ(Teigha.Core.StdVectorOdGePoint3d aVertices, Teigha.Core.IntVectorStd aFaceData)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.customRemoveTJ__SWIG_5(Teigha.Core.StdVectorOdGePoint3d.getCPtr(aVertices), Teigha.Core.IntVectorStd.getCPtr(aFaceData)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// devDeviation is passed straight through as an out argument of the native call, so it is
        /// assigned by that call, before the pending check runs. The overload without it calls a
        /// different native entry rather than discarding a value here.
        /// </summary>
        public static Teigha.FacetModeler.Body Temporary_Extension_extrusionByTrs(Teigha.FacetModeler.Profile2D rBase, Teigha.Core.StdVectorOdGeMatrix3d rPath, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.Temporary_Extension_extrusionByTrs__SWIG_0(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.Core.StdVectorOdGeMatrix3d.getCPtr(rPath), out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Two-argument form calling Temporary_Extension_extrusionByTrs__SWIG_1; the path is a
        /// vector of matrices rather than a contour.
        /// </summary>
        public static Teigha.FacetModeler.Body Temporary_Extension_extrusionByTrs(Teigha.FacetModeler.Profile2D rBase, Teigha.Core.StdVectorOdGeMatrix3d rPath)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.Temporary_Extension_extrusionByTrs__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.Core.StdVectorOdGeMatrix3d.getCPtr(rPath)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// The extrusion overloads differ by path type. The first pair takes a Contour3D, and the
        /// second pair takes a list of points plus a normal vector. Each pair has an out-deviation
        /// form and a plain form, four native entries in all.
        /// </summary>
        public static Teigha.FacetModeler.Body extrusion(Teigha.FacetModeler.Profile2D rBase, Teigha.FacetModeler.Contour3D rPath, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.extrusion__SWIG_0(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.FacetModeler.Contour3D.getCPtr(rPath), out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Contour path without the out deviation, calling extrusion__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body extrusion(Teigha.FacetModeler.Profile2D rBase, Teigha.FacetModeler.Contour3D rPath)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.extrusion__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.FacetModeler.Contour3D.getCPtr(rPath)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Point-list path; vNormal is sent alongside the points as a separate handle.
        /// </summary>
        public static Teigha.FacetModeler.Body extrusion(Teigha.FacetModeler.Profile2D rBase, Teigha.Core.StdVectorOdGePoint3d rPath, Teigha.Core.OdGeVector3d vNormal, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.extrusion__SWIG_2(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.Core.StdVectorOdGePoint3d.getCPtr(rPath), Teigha.Core.OdGeVector3d.getCPtr(vNormal), out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Point-list path without the out deviation, calling extrusion__SWIG_3.
        /// </summary>
        public static Teigha.FacetModeler.Body extrusion(Teigha.FacetModeler.Profile2D rBase, Teigha.Core.StdVectorOdGePoint3d rPath, Teigha.Core.OdGeVector3d vNormal)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.extrusion__SWIG_3(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.Core.StdVectorOdGePoint3d.getCPtr(rPath), Teigha.Core.OdGeVector3d.getCPtr(vNormal)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Takes two Contour3D handles and returns a new Body from the native result.
        /// </summary>
        public static Teigha.FacetModeler.Body Temporary_Extension_byTwoContours(Teigha.FacetModeler.Contour3D rBase1, Teigha.FacetModeler.Contour3D rBase2)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.Temporary_Extension_byTwoContours(Teigha.FacetModeler.Contour3D.getCPtr(rBase1), Teigha.FacetModeler.Contour3D.getCPtr(rBase2)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Same shape as Temporary_Extension_byTwoContours but for two Profile3D inputs.
        /// </summary>
        public static Teigha.FacetModeler.Body Temporary_Extension_byTwoProfiles(Teigha.FacetModeler.Profile3D rBase1, Teigha.FacetModeler.Profile3D rBase2)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.Temporary_Extension_byTwoProfiles(Teigha.FacetModeler.Profile3D.getCPtr(rBase1), Teigha.FacetModeler.Profile3D.getCPtr(rBase2)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Only an object id is sent; any opening of the entity it names happens natively. The
        /// result is a new Body wrapper.
        /// </summary>
        public static Teigha.FacetModeler.Body Body_convertFromEntity(Teigha.TD.OdDbObjectId idEntity)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.Body_convertFromEntity(Teigha.TD.OdDbObjectId.getCPtr(idEntity)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// dDepth and dDepthOrigin are forwarded unchanged, with no range checks on the managed
        /// side. The out form assigns devDeviation through the native call.
        /// </summary>
        public static Teigha.FacetModeler.Body insideBody(Teigha.FacetModeler.Profile2D rBase, double dDepth, double dDepthOrigin, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.insideBody__SWIG_0(Teigha.FacetModeler.Profile2D.getCPtr(rBase), dDepth, dDepthOrigin, out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Same inputs without the out deviation, calling insideBody__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body insideBody(Teigha.FacetModeler.Profile2D rBase, double dDepth, double dDepthOrigin)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.insideBody__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rBase), dDepth, dDepthOrigin), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Like insideBody with dWidth sent ahead of the two depth values. The order dWidth,
        /// dDepth, dDepthOrigin is fixed positionally across the boundary.
        /// </summary>
        public static Teigha.FacetModeler.Body insideFrame(Teigha.FacetModeler.Profile2D rBase, double dWidth, double dDepth, double dDepthOrigin, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.insideFrame__SWIG_0(Teigha.FacetModeler.Profile2D.getCPtr(rBase), dWidth, dDepth, dDepthOrigin, out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Without the out deviation, calling insideFrame__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body insideFrame(Teigha.FacetModeler.Profile2D rBase, double dWidth, double dDepth, double dDepthOrigin)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.insideFrame__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rBase), dWidth, dDepth, dDepthOrigin), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Base body and cutter profile go as handles. This form also receives the deviation
        /// through its out parameter.
        /// </summary>
        public static Teigha.FacetModeler.Body infExtrusion(Teigha.FacetModeler.Body rBase, Teigha.FacetModeler.Profile3D rCutter, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.infExtrusion__SWIG_0(Teigha.FacetModeler.Body.getCPtr(rBase), Teigha.FacetModeler.Profile3D.getCPtr(rCutter), out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Same inputs without the out deviation, calling infExtrusion__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body infExtrusion(Teigha.FacetModeler.Body rBase, Teigha.FacetModeler.Profile3D rCutter)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.infExtrusion__SWIG_1(Teigha.FacetModeler.Body.getCPtr(rBase), Teigha.FacetModeler.Profile3D.getCPtr(rCutter)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// bInside and dDepth are forwarded as given. The out form and the plain form below use
        /// separate native entries.
        /// </summary>
        public static Teigha.FacetModeler.Body cutWithExtrusion(Teigha.FacetModeler.Body rBase, Teigha.FacetModeler.Profile3D rCutter, bool bInside, double dDepth, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.cutWithExtrusion__SWIG_0(Teigha.FacetModeler.Body.getCPtr(rBase), Teigha.FacetModeler.Profile3D.getCPtr(rCutter), bInside, dDepth, out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Without the out deviation, calling cutWithExtrusion__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body cutWithExtrusion(Teigha.FacetModeler.Body rBase, Teigha.FacetModeler.Profile3D rCutter, bool bInside, double dDepth)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.cutWithExtrusion__SWIG_1(Teigha.FacetModeler.Body.getCPtr(rBase), Teigha.FacetModeler.Profile3D.getCPtr(rCutter), bInside, dDepth), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Like cutWithExtrusion but with no depth argument, so only the base, the cutter and
        /// bInside are sent.
        /// </summary>
        public static Teigha.FacetModeler.Body cutWithInfExtrusion(Teigha.FacetModeler.Body rBase, Teigha.FacetModeler.Profile3D rCutter, bool bInside, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.cutWithInfExtrusion__SWIG_0(Teigha.FacetModeler.Body.getCPtr(rBase), Teigha.FacetModeler.Profile3D.getCPtr(rCutter), bInside, out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Without the out deviation, calling cutWithInfExtrusion__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body cutWithInfExtrusion(Teigha.FacetModeler.Body rBase, Teigha.FacetModeler.Profile3D rCutter, bool bInside)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.cutWithInfExtrusion__SWIG_1(Teigha.FacetModeler.Body.getCPtr(rBase), Teigha.FacetModeler.Profile3D.getCPtr(rCutter), bInside), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Builds a Body from a single Profile2D and hands back the deviation through its out
        /// parameter.
        /// </summary>
        public static Teigha.FacetModeler.Body singleFace(Teigha.FacetModeler.Profile2D rBase, out Teigha.FacetModeler.DeviationParams devDeviation)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.singleFace__SWIG_0(Teigha.FacetModeler.Profile2D.getCPtr(rBase), out devDeviation), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Profile-only form, calling singleFace__SWIG_1.
        /// </summary>
        public static Teigha.FacetModeler.Body singleFace(Teigha.FacetModeler.Profile2D rBase)
        {
            Teigha.FacetModeler.Body r = new Teigha.FacetModeler.Body(CyneNix.singleFace__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rBase)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// Returns a new StdVectorOdUInt32 wrapper built with true around the native result,
        /// separate from rProfile.
        /// </summary>
        public static Teigha.Core.StdVectorOdUInt32 getAllMetadata(Teigha.FacetModeler.Profile2D rProfile)
        {
            Teigha.Core.StdVectorOdUInt32 r = new Teigha.Core.StdVectorOdUInt32(CyneNix.getAllMetadata(Teigha.FacetModeler.Profile2D.getCPtr(rProfile)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// These static readonly fields are filled from native getters during type initialization,
        /// not on each read. The class has no static constructor, so the runtime may run these
        /// initializers at any time up to the first static field access. If any getter throws,
        /// later access to the type's static fields raises TypeInitializationException.
        /// </summary>
        public static readonly uint UINT_MAX = CyneNix.UINT_MAX_get();
        public static readonly uint ULONG_MAX = CyneNix.ULONG_MAX_get();
        public static readonly int _MSC_VER = CyneNix._MSC_VER_get();
        public static readonly int ODCHAR_IS_INT16LE = CyneNix.ODCHAR_IS_INT16LE_get();
        public static readonly int OD_SIZEOF_INT = CyneNix.OD_SIZEOF_INT_get();
        public static readonly int OD_SIZEOF_LONG = CyneNix.OD_SIZEOF_LONG_get();
        /// <summary>
        /// The string fields are read once from the native side and keep that value for the life of
        /// the process.
        /// </summary>
        public static readonly string PERCENT18LONG = CyneNix.PERCENT18LONG_get();
        public static readonly string HANDLEFORMAT = CyneNix.HANDLEFORMAT_get();
        public static readonly string PRId64 = CyneNix.PRId64_get();
        public static readonly string PRIu64 = CyneNix.PRIu64_get();
        public static readonly string PRIx64 = CyneNix.PRIx64_get();
        public static readonly string PRIX64 = CyneNix.PRIX64_get();
        /// <summary>
        /// Pointer size as reported by the native library, fetched once like the fields above it.
        /// </summary>
        public static readonly int OD_SIZEOF_PTR = CyneNix.OD_SIZEOF_PTR_get();

        /// <summary>
        /// Managed-facing signature using wrapper types, with parameters in the same positions as
        /// RULES_FUNCTIONDelegateNative below.
        /// </summary>
        public delegate void RULES_FUNCTIONDelegate(BoundingEnt be, bool isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D curSeg, AECDbSpace __ptrSpace, AECDbSpace ptrAdjacentSpace);

        /// <summary>
        /// Native-facing form: cdecl calling convention, with IntPtr in each slot where the managed
        /// delegate has a wrapper type. Any instance handed to native code must stay referenced
        /// from managed code for as long as the native side may call it, because the garbage
        /// collector does not see native references. The bool parameter uses the default interop
        /// marshaling for bool.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public delegate void RULES_FUNCTIONDelegateNative(IntPtr be, bool isAdjacentToOtherSpace, IntPtr curSeg, IntPtr __ptrSpace, IntPtr ptrAdjacentSpace);
    }
}
