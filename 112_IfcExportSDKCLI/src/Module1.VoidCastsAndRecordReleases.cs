/*
 * Supplies plain pointer views and cleanup entry points for many native record kinds, and keeps no
 * state of its own. The AsVoid and As methods reinterpret a pointer as void* or as another record
 * type at the same address. The ReturnSame methods hand their argument straight back. For many
 * kinds the cleanup comes as a trio: Finalize runs the kind's cleanup call, Release runs that same
 * call and ignores its allocator, and Destroy runs it and then, if bit 0 of its flags is set,
 * passes the pointer with a fixed byte count to delete. A few forwarders reorder arguments, or
 * read a leading 64-bit field, before calling on.
 */
using IfcExportSDK;
using IfcExportSDK.Infra;
using IfcExportSDK.MEP;
using IfcExportSDK.Profile;
using IfcExportSDK.Spatial;
using IfcParser;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// Every AsVoid method returns its argument unchanged as void*. The conversion is implicit, so
	/// no address arithmetic takes place and a null pointer comes back as null.
	/// </summary>
	internal unsafe static void* AsVoidFilter(IfcFilter* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidFireSuppressionTerminal(IfcFireSuppressionTerminal* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidFlowInstrument(IfcFlowInstrument* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidFlowMeter(IfcFlowMeter* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidJunctionBox(IfcJunctionBox* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidHeatExchanger(IfcHeatExchanger* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidHumidifier(IfcHumidifier* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidInterceptor(IfcInterceptor* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidLamp(IfcLamp* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidLightFixture(IfcLightFixture* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidMedicalDevice(IfcMedicalDevice* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidMotorConnection(IfcMotorConnection* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidOutlet(IfcOutlet* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidPipeFitting(IfcPipeFitting* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidPipeSegment(IfcPipeSegment* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidProtectiveDevice(IfcProtectiveDevice* _It)
	{
		return _It;
	}

	/// <summary>
	/// The parameter type is IfcProtectiveDeviceTrippingUnit, although the method name uses only
	/// the shorter TrippingUnit.
	/// </summary>
	internal unsafe static void* AsVoidTrippingUnit(IfcProtectiveDeviceTrippingUnit* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidPump(IfcPump* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSanitaryTerminal(IfcSanitaryTerminal* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSensor(IfcSensor* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSolarDevice(IfcSolarDevice* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSpaceHeater(IfcSpaceHeater* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidStackTerminal(IfcStackTerminal* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSwitchingDevice(IfcSwitchingDevice* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidTank(IfcTank* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidTransformer(IfcTransformer* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidTubeBundle(IfcTubeBundle* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidUnitaryControlElement(IfcUnitaryControlElement* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidUnitaryEquipment(IfcUnitaryEquipment* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidValve(IfcValve* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidWasteTerminal(IfcWasteTerminal* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidShapeRepresentation(IfcShapeRepresentation* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidBuilding(IfcBuilding* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidBuildingStorey(IfcBuildingStorey* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidProject(IfcProject* _It)
	{
		return _It;
	}

	/// <summary>
	/// The parameter type is IfcRelSpaceBoundary1stLevel, although the method name says only
	/// SpaceBoundary.
	/// </summary>
	internal unsafe static void* AsVoidSpaceBoundary(IfcRelSpaceBoundary1stLevel* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSite(IfcSite* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSpace(IfcSpace* _It)
	{
		return _It;
	}

	internal unsafe static void* AsVoidSpatialZone(IfcSpatialZone* _It)
	{
		return _It;
	}

	/// <summary>
	/// Identity pass-through: it returns the same NativeRecord084 pointer without reading the
	/// record, so code that needs a function of this shape can use it as is.
	/// </summary>
	internal unsafe static NativeRecord084* ReturnSameListHandle(NativeRecord084* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the first 8 bytes at s as a long. It then passes s, viewed as Allocator32*, together
	/// with that long and t to aggq, and returns aggq's result unchanged. s must be non-null and
	/// point to at least 8 readable bytes; t is not read here.
	/// </summary>
	internal unsafe static NativeIteratorResult* RangeToEnumHandle(NativeRangeSource* s, IfcEnumID* t)
	{
		return aggq((Allocator32*)s, *(long*)s, t);
	}

	/// <summary>
	/// Same shape as RangeToEnumHandle: the first 8 bytes at s are read as a long, and s is then
	/// passed to aggr as MapRef* along with that value and t. The same non-null, 8-readable-byte
	/// precondition on s applies.
	/// </summary>
	internal unsafe static NativeIteratorResultAlt* RangeToLocaleHandle(NativeRangeSourceAlt* s, NativeLocaleRef* t)
	{
		return aggr((MapRef*)s, *(long*)s, t);
	}

	internal unsafe static void* AsVoidSelectType(IfcSelectType* _It)
	{
		return _It;
	}

	/// <summary>
	/// Every ReturnSame method here has matching parameter and return types and returns its
	/// argument untouched, so no cast or dereference takes place.
	/// </summary>
	internal unsafe static bqf* ReturnSameRecordF(bqf* _Val)
	{
		return _Val;
	}

	internal unsafe static PlainRecord112* ReturnSamePlainRecord112(PlainRecord112* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty body. PlainRecord112 has no cleanup call, which matches FinalizePlainRecord112 and
	/// DestroyPlainRecord112; both arguments are ignored.
	/// </summary>
	internal unsafe static void ReleasePlainRecord112Context(Allocator144* allocator, PlainRecord112* _Ptr)
	{
	}

	internal unsafe static bqh* ReturnSameRecordH(bqh* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty, like the PlainRecord releases: bqh gets no cleanup call, and the allocator is not
	/// used.
	/// </summary>
	internal unsafe static void ReleaseRecordHContext(Allocator40* allocator, bqh* _Ptr)
	{
	}

	internal unsafe static PhysicalSimpleQuantityHandle* ReturnSamePhysicalSimpleQuantity(PhysicalSimpleQuantityHandle* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Views the handle as IfcPhysicalSimpleQuantity and passes it to xmf, the same call that
	/// FinalizePhysicalSimpleQuantity and DestroyPhysicalSimpleQuantity make. The allocator
	/// argument is never read, so the effect does not depend on which allocator is passed.
	/// </summary>
	internal unsafe static void ReleasePhysicalSimpleQuantity(Allocator200* allocator, PhysicalSimpleQuantityHandle* _Ptr)
	{
		xmf((IfcPhysicalSimpleQuantity*)_Ptr);
	}

	internal unsafe static bqj* ReturnSameRecordJ(bqj* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Calls agbf with the record and a fixed 0 as its second argument; the allocator parameter is
	/// unused.
	/// </summary>
	internal unsafe static void ReleaseRecordJ(Allocator232* allocator, bqj* _Ptr)
	{
		agbf(_Ptr, 0u);
	}

	internal unsafe static PropertySetHandle* ReturnSamePropertySet(PropertySetHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleasePropertySet(Allocator216* allocator, PropertySetHandle* _Ptr)
	{
		// Casts to IfcPropertySet and hands the pointer to xlu, which FinalizePropertySet and
		// DestroyPropertySet also call. This keeps all three cleanup paths for this kind
		// identical.
		xlu((IfcPropertySet*)_Ptr);
	}

	internal unsafe static PlainRecord104* ReturnSamePlainRecord104(PlainRecord104* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty: PlainRecord104 has no cleanup call, and its Destroy method only decides whether to
	/// call delete.
	/// </summary>
	internal unsafe static void ReleasePlainRecord104Context(Allocator136* allocator, PlainRecord104* _Ptr)
	{
	}

	internal unsafe static PropertyTableValueHandle* ReturnSamePropertyTableValue(PropertyTableValueHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleasePropertyTableValue(Allocator472* allocator, PropertyTableValueHandle* _Ptr)
	{
		// Routes to xlr through an IfcPropertyTableValue view; the same call opens
		// DestroyPropertyTableValue.
		xlr((IfcPropertyTableValue*)_Ptr);
	}

	internal unsafe static bqn* ReturnSameRecordN(bqn* _Val)
	{
		return _Val;
	}

	internal unsafe static bqo* ReturnSameRecordO(bqo* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Calls agbk with a fixed 0 as the second argument; the allocator is not used.
	/// </summary>
	internal unsafe static void ReleaseRecordO(anj* allocator, bqo* _Ptr)
	{
		agbk(_Ptr, 0u);
	}

	internal unsafe static PropertyBoundedValueHandle* ReturnSamePropertyBoundedValue(PropertyBoundedValueHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleasePropertyBoundedValue(anm* allocator, PropertyBoundedValueHandle* _Ptr)
	{
		// Routes to xky through an IfcPropertyBoundedValue view, matching
		// FinalizePropertyBoundedValue.
		xky((IfcPropertyBoundedValue*)_Ptr);
	}

	internal unsafe static PropertySingleValueHandle* ReturnSamePropertySingleValue(PropertySingleValueHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleasePropertySingleValue(anp* allocator, PropertySingleValueHandle* _Ptr)
	{
		// Routes to xlo through an IfcPropertySingleValue view, matching
		// FinalizePropertySingleValue.
		xlo((IfcPropertySingleValue*)_Ptr);
	}

	internal unsafe static bqr* ReturnSameRecordR(bqr* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty: bqr gets no cleanup call, and the allocator is ignored.
	/// </summary>
	internal unsafe static void ReleaseRecordR(ans* allocator, bqr* _Ptr)
	{
	}

	internal unsafe static bqs* ReturnSameRecordS(bqs* _Val)
	{
		return _Val;
	}

	internal unsafe static ExtendedPropertiesHandle* ReturnSameExtendedProperties(ExtendedPropertiesHandle* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Routes to agfw through an IfcExtendedProperties view. FinalizeMaterialProperties also
	/// reaches agfw, so both kinds share this cleanup.
	/// </summary>
	internal unsafe static void ReleaseExtendedProperties(anx* allocator, ExtendedPropertiesHandle* _Ptr)
	{
		agfw((IfcExtendedProperties*)_Ptr);
	}

	internal unsafe static MaterialLayerSetHandle* ReturnSameMaterialLayerSet(MaterialLayerSetHandle* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Material set, layer and material each have their own call (agfh, agfi and agfj
	/// respectively), and each Release, Finalize and Destroy for a kind uses that kind's call.
	/// </summary>
	internal unsafe static void ReleaseMaterialLayerSet(aoa* allocator, MaterialLayerSetHandle* _Ptr)
	{
		agfh((IfcMaterialLayerSet*)_Ptr);
	}

	internal unsafe static MaterialLayerHandle* ReturnSameMaterialLayer(MaterialLayerHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseMaterialLayer(aod* allocator, MaterialLayerHandle* _Ptr)
	{
		agfi((IfcMaterialLayer*)_Ptr);
	}

	internal unsafe static MaterialHandle* ReturnSameMaterial(MaterialHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseMaterial(aog* allocator, MaterialHandle* _Ptr)
	{
		agfj((IfcMaterial*)_Ptr);
	}

	internal unsafe static bqx* ReturnSameRecordX(bqx* _Val)
	{
		return _Val;
	}

	internal unsafe static bqy* ReturnSameRecordY(bqy* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Calls agbt with a fixed 0 as the second argument; the allocator is unused.
	/// </summary>
	internal unsafe static void ReleaseRecordY(aol* allocator, bqy* _Ptr)
	{
		agbt(_Ptr, 0u);
	}

	internal unsafe static bqz* ReturnSameRecordZ(bqz* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Calls agbu with a fixed 0 as the second argument; the allocator is unused.
	/// </summary>
	internal unsafe static void ReleaseRecordZ(aoo* allocator, bqz* _Ptr)
	{
		agbu(_Ptr, 0u);
	}

	internal unsafe static CartesianOperatorHandle* ReturnSameCartesianOperator(CartesianOperatorHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseCartesianOperator(aor* allocator, CartesianOperatorHandle* _Ptr)
	{
		// Routes to xkn through an IfcCartesianTransformationOperator view.
		// FinalizeCartesianOperator2D reaches the same call.
		xkn((IfcCartesianTransformationOperator*)_Ptr);
	}

	internal unsafe static brb* ReturnSameRecordB(brb* _Val)
	{
		return _Val;
	}

	internal unsafe static brc* ReturnSameRecordC(brc* _Val)
	{
		return _Val;
	}

	internal unsafe static PlainRecord136* ReturnSamePlainRecord136(PlainRecord136* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty: PlainRecord136 has no cleanup call.
	/// </summary>
	internal unsafe static void ReleasePlainRecord136Context(apa* allocator, PlainRecord136* _Ptr)
	{
	}

	internal unsafe static bre* ReturnSameRecordE(bre* _Val)
	{
		return _Val;
	}

	internal unsafe static PlainRecord80* ReturnSamePlainRecord80(PlainRecord80* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty: PlainRecord80 has no cleanup call.
	/// </summary>
	internal unsafe static void ReleasePlainRecord80Context(apg* allocator, PlainRecord80* _Ptr)
	{
	}

	internal unsafe static RevolvedSolidHandle* ReturnSameRevolvedSolid(RevolvedSolidHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseRevolvedSolid(apj* allocator, RevolvedSolidHandle* _Ptr)
	{
		// RevolvedSolidHandle, RevolvedSolidAltHandle and IfcRevolvedAreaSolidTapered all reach
		// xod through an IfcRevolvedAreaSolid view. The two handle kinds differ only in the size
		// their Destroy methods give to delete: 152 and 144 bytes.
		xod((IfcRevolvedAreaSolid*)_Ptr);
	}

	internal unsafe static RevolvedSolidAltHandle* ReturnSameRevolvedSolidAlt(RevolvedSolidAltHandle* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseRevolvedSolidAlt(apm* allocator, RevolvedSolidAltHandle* _Ptr)
	{
		// Same xod call as ReleaseRevolvedSolid; only the handle type differs.
		xod((IfcRevolvedAreaSolid*)_Ptr);
	}

	internal unsafe static bri* ReturnSameRecordI(bri* _Val)
	{
		return _Val;
	}

	internal unsafe static brj* ReturnSameRecordJ2(brj* _Val)
	{
		return _Val;
	}

	internal unsafe static brk* ReturnSameRecordK(brk* _Val)
	{
		return _Val;
	}

	internal unsafe static brl* ReturnSameRecordL(brl* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseRecordL(apy* allocator, brl* _Ptr)
	{
		// Calls agcg with a fixed 0 as the second argument; the allocator is unused.
		agcg(_Ptr, 0u);
	}

	internal unsafe static brm* ReturnSameRecordM(brm* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseRecordM(aqb* allocator, brm* _Ptr)
	{
		// Calls agch with a fixed 0 as the second argument; the allocator is unused.
		agch(_Ptr, 0u);
	}

	internal unsafe static brn* ReturnSameRecordN2(brn* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseRecordN2(aqe* allocator, brn* _Ptr)
	{
		// Calls agci with a fixed 0 as the second argument; the allocator is unused.
		agci(_Ptr, 0u);
	}

	internal unsafe static bro* ReturnSameRecordO2(bro* _Val)
	{
		return _Val;
	}

	internal unsafe static brp* ReturnSameRecordP(brp* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseRecordP(aqk* allocator, brp* _Ptr)
	{
		// Calls agck with a fixed 0 as the second argument; the allocator is unused.
		agck(_Ptr, 0u);
	}

	internal unsafe static ProfileHandleA* ReturnSameProfileHandleA(ProfileHandleA* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleA(aqn* allocator, ProfileHandleA* _Ptr)
	{
		// All fourteen ProfileHandle kinds, A through N, are cleaned up by passing them to xfp as
		// IfcParameterizedProfileDef. Their Release, Finalize and Destroy methods therefore share
		// one cleanup path and differ only in the byte count that Destroy gives to delete.
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleB* ReturnSameProfileHandleB(ProfileHandleB* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleB(aqq* allocator, ProfileHandleB* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleC* ReturnSameProfileHandleC(ProfileHandleC* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleC(aqt* allocator, ProfileHandleC* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleD* ReturnSameProfileHandleD(ProfileHandleD* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleD(aqw* allocator, ProfileHandleD* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleE* ReturnSameProfileHandleE(ProfileHandleE* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleE(aqz* allocator, ProfileHandleE* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleF* ReturnSameProfileHandleF(ProfileHandleF* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleF(arc* allocator, ProfileHandleF* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleG* ReturnSameProfileHandleG(ProfileHandleG* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleG(arf* allocator, ProfileHandleG* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleH* ReturnSameProfileHandleH(ProfileHandleH* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleH(ari* allocator, ProfileHandleH* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static bry* ReturnSameRecordY2(bry* _Val)
	{
		return _Val;
	}

	internal unsafe static ProfileHandleI* ReturnSameProfileHandleI(ProfileHandleI* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleI(aro* allocator, ProfileHandleI* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static bsa* ReturnSameRecordSA(bsa* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty: bsa gets no cleanup call, and the allocator is ignored.
	/// </summary>
	internal unsafe static void ReleaseRecordSA(arr* allocator, bsa* _Ptr)
	{
	}

	internal unsafe static ProfileHandleJ* ReturnSameProfileHandleJ(ProfileHandleJ* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleJ(art* allocator, ProfileHandleJ* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleK* ReturnSameProfileHandleK(ProfileHandleK* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleK(arw* allocator, ProfileHandleK* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleL* ReturnSameProfileHandleL(ProfileHandleL* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleL(arz* allocator, ProfileHandleL* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleM* ReturnSameProfileHandleM(ProfileHandleM* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleM(asc* allocator, ProfileHandleM* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static ProfileHandleN* ReturnSameProfileHandleN(ProfileHandleN* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleaseProfileHandleN(asf* allocator, ProfileHandleN* _Ptr)
	{
		xfp((IfcParameterizedProfileDef*)_Ptr);
	}

	internal unsafe static bsg* ReturnSameRecordG(bsg* _Val)
	{
		return _Val;
	}

	internal unsafe static bsh* ReturnSameRecordH2(bsh* _Val)
	{
		return _Val;
	}

	internal unsafe static bsi* ReturnSameRecordI2(bsi* _Val)
	{
		return _Val;
	}

	internal unsafe static SweptDiskSolid* ReturnSameSweptDiskSolid(SweptDiskSolid* _Val)
	{
		return _Val;
	}

	internal unsafe static InstanceReal* ReturnSameInstanceReal(InstanceReal* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Forwards to aggt with the range pointers first, in the order received, and s moved to the
	/// last position as avd*. The result of aggt is returned unchanged.
	/// </summary>
	internal unsafe static ave* CopyRangeToDestination(LongBlock87* s, ave* _First, ave* _Last, ave* _Dest)
	{
		return aggt(_First, _Last, _Dest, (avd*)s);
	}

	/// <summary>
	/// Each Destroy method follows one order: first the kind's cleanup call, if it has one, then
	/// delete only when bit 0 of flags is set, then the original pointer is returned. Here there is
	/// no cleanup. For example, flags 1 or 3 gives 3 &amp; 1 = 1, so delete receives s and 112.
	/// Flags 0 or 2 gives 0, so delete is skipped.
	/// </summary>
	internal unsafe static void* DestroyPlainRecord112(PlainRecord112* s, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			delete(s, 112uL);
		}
		// The same pointer is returned on both branches, including after it has been given to
		// delete.
		return s;
	}

	internal unsafe static void* DestroyPhysicalSimpleQuantity(PhysicalSimpleQuantityHandle* s, uint flags)
	{
		// The cleanup call runs before the flag test, so it happens whether or not delete follows.
		// With flags = 1, xmf runs first and delete then receives s and 168.
		xmf((IfcPhysicalSimpleQuantity*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 168uL);
		}
		return s;
	}

	internal unsafe static void* DestroyPropertySet(PropertySetHandle* s, uint flags)
	{
		xlu((IfcPropertySet*)s);
		if ((flags & 1u) != 0u)
		{
			// A property set is passed to delete with 184 bytes, but only after xlu has run on it.
			delete(s, 184uL);
		}
		return s;
	}

	internal unsafe static void* DestroyPlainRecord104(PlainRecord104* s, uint flags)
	{
		// No cleanup precedes the test: delete receives 104 when bit 0 is set, the same number
		// that appears in the type name.
		if ((flags & 1u) != 0u)
		{
			delete(s, 104uL);
		}
		return s;
	}

	internal unsafe static void* DestroyPropertyTableValue(PropertyTableValueHandle* s, uint flags)
	{
		xlr((IfcPropertyTableValue*)s);
		if ((flags & 1u) != 0u)
		{
			// 440 bytes for a table value. With flags = 0, xlr still runs but delete does not.
			delete(s, 440uL);
		}
		return s;
	}

	internal unsafe static void* DestroyPropertyBoundedValue(PropertyBoundedValueHandle* s, uint flags)
	{
		xky((IfcPropertyBoundedValue*)s);
		if ((flags & 1u) != 0u)
		{
			// 752 bytes, the largest count in this group, follows the xky call when bit 0 is set.
			delete(s, 752uL);
		}
		return s;
	}

	internal unsafe static void* DestroyPropertySingleValue(PropertySingleValueHandle* s, uint flags)
	{
		xlo((IfcPropertySingleValue*)s);
		if ((flags & 1u) != 0u)
		{
			// 336 bytes follow the xlo call when bit 0 is set.
			delete(s, 336uL);
		}
		return s;
	}

	internal unsafe static void* DestroyExtendedProperties(ExtendedPropertiesHandle* s, uint flags)
	{
		agfw((IfcExtendedProperties*)s);
		if ((flags & 1u) != 0u)
		{
			// 144 bytes, the same count DestroyMaterial uses, follows agfw.
			delete(s, 144uL);
		}
		return s;
	}

	internal unsafe static void* DestroyMaterialLayerSet(MaterialLayerSetHandle* s, uint flags)
	{
		agfh((IfcMaterialLayerSet*)s);
		if ((flags & 1u) != 0u)
		{
			// 136 bytes follow agfh. The material layer and the material pass 176 and 144 bytes
			// after agfi and agfj.
			delete(s, 136uL);
		}
		return s;
	}

	internal unsafe static void* DestroyMaterialLayer(MaterialLayerHandle* s, uint flags)
	{
		agfi((IfcMaterialLayer*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 176uL);
		}
		return s;
	}

	internal unsafe static void* DestroyMaterial(MaterialHandle* s, uint flags)
	{
		agfj((IfcMaterial*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 144uL);
		}
		return s;
	}

	internal unsafe static void* DestroyCartesianOperator(CartesianOperatorHandle* s, uint flags)
	{
		xkn((IfcCartesianTransformationOperator*)s);
		if ((flags & 1u) != 0u)
		{
			// 112 bytes follow xkn; the count matches DestroyPlainRecord112 and
			// DestroyProfileHandleK.
			delete(s, 112uL);
		}
		return s;
	}

	internal unsafe static void* DestroyPlainRecord136(PlainRecord136* s, uint flags)
	{
		// No cleanup call here: bit 0 alone decides whether delete receives 136.
		if ((flags & 1u) != 0u)
		{
			delete(s, 136uL);
		}
		return s;
	}

	internal unsafe static void* DestroyPlainRecord80(PlainRecord80* s, uint flags)
	{
		// No cleanup call here: bit 0 alone decides whether delete receives 80.
		if ((flags & 1u) != 0u)
		{
			delete(s, 80uL);
		}
		return s;
	}

	internal unsafe static void* DestroyRevolvedSolid(RevolvedSolidHandle* s, uint flags)
	{
		xod((IfcRevolvedAreaSolid*)s);
		if ((flags & 1u) != 0u)
		{
			// 152 bytes for RevolvedSolidHandle, compared with 144 in DestroyRevolvedSolidAlt,
			// even though both run xod first.
			delete(s, 152uL);
		}
		return s;
	}

	internal unsafe static void* DestroyRevolvedSolidAlt(RevolvedSolidAltHandle* s, uint flags)
	{
		xod((IfcRevolvedAreaSolid*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 144uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleA(ProfileHandleA* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			// The profile byte counts are A 152, B 160, C 176, D 136, E 152, F 160, G 120, H 144,
			// I 200, J 128, K 112, L 120, M 120 and N 144. Every one of these Destroy methods runs
			// xfp first.
			delete(s, 152uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleB(ProfileHandleB* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 160uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleC(ProfileHandleC* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 176uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleD(ProfileHandleD* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 136uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleE(ProfileHandleE* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 152uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleF(ProfileHandleF* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 160uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleG(ProfileHandleG* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 120uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleH(ProfileHandleH* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 144uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleI(ProfileHandleI* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			// 200 bytes, the largest of the profile counts, follows the shared xfp call.
			delete(s, 200uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleJ(ProfileHandleJ* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 128uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleK(ProfileHandleK* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 112uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleL(ProfileHandleL* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 120uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleM(ProfileHandleM* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 120uL);
		}
		return s;
	}

	internal unsafe static void* DestroyProfileHandleN(ProfileHandleN* s, uint flags)
	{
		xfp((IfcParameterizedProfileDef*)s);
		if ((flags & 1u) != 0u)
		{
			delete(s, 144uL);
		}
		return s;
	}

	/// <summary>
	/// Each Finalize method runs only the cleanup step that the matching Destroy performs before
	/// its flag test, and never calls delete. PlainRecord112 has no such step, so this one is
	/// empty.
	/// </summary>
	internal unsafe static void FinalizePlainRecord112(PlainRecord112* s)
	{
	}

	internal unsafe static void FinalizePhysicalSimpleQuantity(PhysicalSimpleQuantityHandle* s)
	{
		// Same xmf call as the Release and Destroy methods for this kind. No memory is handed
		// back.
		xmf((IfcPhysicalSimpleQuantity*)s);
	}

	internal unsafe static void FinalizePropertySet(PropertySetHandle* s)
	{
		xlu((IfcPropertySet*)s);
	}

	internal unsafe static void FinalizePlainRecord104(PlainRecord104* s)
	{
	}

	internal unsafe static void FinalizePropertyTableValue(PropertyTableValueHandle* s)
	{
		xlr((IfcPropertyTableValue*)s);
	}

	internal unsafe static void FinalizePropertyBoundedValue(PropertyBoundedValueHandle* s)
	{
		xky((IfcPropertyBoundedValue*)s);
	}

	internal unsafe static void FinalizePropertySingleValue(PropertySingleValueHandle* s)
	{
		xlo((IfcPropertySingleValue*)s);
	}

	internal unsafe static void FinalizeExtendedProperties(ExtendedPropertiesHandle* s)
	{
		agfw((IfcExtendedProperties*)s);
	}

	internal unsafe static void FinalizeMaterialLayerSet(MaterialLayerSetHandle* s)
	{
		agfh((IfcMaterialLayerSet*)s);
	}

	internal unsafe static void FinalizeMaterialLayer(MaterialLayerHandle* s)
	{
		agfi((IfcMaterialLayer*)s);
	}

	internal unsafe static void FinalizeMaterial(MaterialHandle* s)
	{
		agfj((IfcMaterial*)s);
	}

	internal unsafe static void FinalizeCartesianOperator(CartesianOperatorHandle* s)
	{
		xkn((IfcCartesianTransformationOperator*)s);
	}

	internal unsafe static void FinalizePlainRecord136(PlainRecord136* s)
	{
	}

	internal unsafe static void FinalizePlainRecord80(PlainRecord80* s)
	{
	}

	internal unsafe static void FinalizeRevolvedSolid(RevolvedSolidHandle* s)
	{
		xod((IfcRevolvedAreaSolid*)s);
	}

	internal unsafe static void FinalizeRevolvedSolidAlt(RevolvedSolidAltHandle* s)
	{
		xod((IfcRevolvedAreaSolid*)s);
	}

	internal unsafe static void FinalizeProfileHandleA(ProfileHandleA* s)
	{
		// Only the shared xfp step runs; the memory stays allocated, whatever the profile letter.
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleB(ProfileHandleB* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleC(ProfileHandleC* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleD(ProfileHandleD* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleE(ProfileHandleE* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleF(ProfileHandleF* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleG(ProfileHandleG* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleH(ProfileHandleH* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleI(ProfileHandleI* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleJ(ProfileHandleJ* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleK(ProfileHandleK* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleL(ProfileHandleL* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleM(ProfileHandleM* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	internal unsafe static void FinalizeProfileHandleN(ProfileHandleN* s)
	{
		xfp((IfcParameterizedProfileDef*)s);
	}

	/// <summary>
	/// Empty: nothing is run for IfcPointByDistanceExpression.
	/// </summary>
	internal unsafe static void FinalizePointByDistance(IfcPointByDistanceExpression* s)
	{
	}

	/// <summary>
	/// IfcMaterialProperties is viewed as IfcExtendedProperties and sent to agfw, the same cleanup
	/// used for ExtendedPropertiesHandle.
	/// </summary>
	internal unsafe static void FinalizeMaterialProperties(IfcMaterialProperties* s)
	{
		agfw((IfcExtendedProperties*)s);
	}

	/// <summary>
	/// The 2D operator reaches xkn through the general IfcCartesianTransformationOperator view,
	/// like CartesianOperatorHandle does.
	/// </summary>
	internal unsafe static void FinalizeCartesianOperator2D(IfcCartesianTransformationOperator2D* s)
	{
		xkn((IfcCartesianTransformationOperator*)s);
	}

	/// <summary>
	/// The tapered solid reaches xod through the IfcRevolvedAreaSolid view, the same as both
	/// revolved-solid handle kinds.
	/// </summary>
	internal unsafe static void FinalizeRevolvedSolidTapered(IfcRevolvedAreaSolidTapered* s)
	{
		xod((IfcRevolvedAreaSolid*)s);
	}

	/// <summary>
	/// Empty, as are the finalizers for Node, IfcCurveMeasureSelect, IfcMaterialDefinition and the
	/// alignment segment Data that follow.
	/// </summary>
	internal unsafe static void FinalizeTwinNode(TwinNode* s)
	{
	}

	internal unsafe static void FinalizeNode(Node* s)
	{
	}

	internal unsafe static void FinalizeCurveMeasureSelect(IfcCurveMeasureSelect* s)
	{
	}

	internal unsafe static void FinalizeMaterialDefinition(IfcMaterialDefinition* s)
	{
	}

	internal unsafe static void FinalizeAlignmentSegmentData(IfcAlignmentHorizontalSegment.Data* s)
	{
	}

	/// <summary>
	/// The same address is passed twice, once as bsn* and once as bso*. No offset separates the two
	/// views, so aggv receives two pointers to the start of the record.
	/// </summary>
	internal unsafe static void FinalizeRecordJ(NativeRecord005* s)
	{
		aggv((bsn*)s, (bso*)s);
	}

	/// <summary>
	/// Same double pass as FinalizeRecordJ. It matches AsBaseRecordK and AsSecondRecordK, which
	/// also return the unadjusted address of a bsk.
	/// </summary>
	internal unsafe static void FinalizeRecordK(bsk* s)
	{
		aggv((bsn*)s, (bso*)s);
	}

	/// <summary>
	/// Passes the LongBlock79 pointer to aggi as is, with no cast.
	/// </summary>
	internal unsafe static void FinalizeRecordL(LongBlock79* s)
	{
		aggi(s);
	}

	/// <summary>
	/// Returns the address of s viewed as bsn*. Since AsSecondRecordK also applies no offset, both
	/// views begin at the same byte.
	/// </summary>
	internal unsafe static bsn* AsBaseRecordK(bsk* s)
	{
		return (bsn*)s;
	}

	/// <summary>
	/// Same-address view of a bsk as bso*. It makes no size or layout check, so the caller must
	/// know the record really holds a bso at offset 0.
	/// </summary>
	internal unsafe static bso* AsSecondRecordK(bsk* s)
	{
		return (bso*)s;
	}

	/// <summary>
	/// Same-address view of a bsp as bso*; no offset is applied.
	/// </summary>
	internal unsafe static bso* AsSecondRecordP(bsp* s)
	{
		return (bso*)s;
	}

	/// <summary>
	/// Same-address view of a LongBlock79 as bsq*. FinalizeRecordL passes that same address to
	/// aggi.
	/// </summary>
	internal unsafe static bsq* AsProfileRecordL(LongBlock79* s)
	{
		return (bsq*)s;
	}

	/// <summary>
	/// Same-address view of a bsr as bsq*; no offset is applied.
	/// </summary>
	internal unsafe static bsq* AsProfileRecordR(bsr* s)
	{
		return (bsq*)s;
	}

	/// <summary>
	/// Pairs with ReturnSameListHandle: together they give a NativeRecord084 pointer both as a
	/// typed and as an untyped value.
	/// </summary>
	internal unsafe static void* AsVoidListHandle(NativeRecord084* _It)
	{
		return _It;
	}

	/// <summary>
	/// Identity pass-through for IfcEnumID*, the same type that RangeToEnumHandle forwards unread
	/// as its second argument.
	/// </summary>
	internal unsafe static IfcEnumID* ReturnSameEnumId(IfcEnumID* _Arg)
	{
		return _Arg;
	}
}
