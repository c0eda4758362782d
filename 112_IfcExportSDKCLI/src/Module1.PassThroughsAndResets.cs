/*
 * Reinterprets, forwards and allocates raw native memory for the Module1 partial class. Most
 * methods either return their pointer argument unchanged or return the same address retyped, and
 * none of these read or copy anything. The Load methods dereference a block once to fetch the
 * typed pointer stored in its first field. The Allocate methods turn an element count into a byte
 * count, guard the multiplication against overflow, and choose between a large-block and an
 * ordinary allocation by size, returning null for zero bytes. The UninitCopy and Reset methods
 * forward to element-specific copy and release routines, passing the incoming block viewed as the
 * allocator or tag type those routines take. No state is kept between calls, and each method
 * stands on its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// Reinterprets the pointer only: the address stays the same and nothing is read, so the result
	/// is valid exactly as long as s is.
	/// </summary>
	internal unsafe static AggregateRef* ToAggregateRef(AggregateSource* s)
	{
		return (AggregateRef*)s;
	}

	/// <summary>
	/// Converts an element count into bytes at 24 bytes per element and obtains memory sized
	/// accordingly; s is accepted but never used.
	/// </summary>
	internal unsafe static LongBlock80* AllocateRecords(AggregateRef* s, ulong _Count)
	{
		// 768614336404564650 is 18446744073709551615 / 24 rounded down, the largest count whose
		// product with 24 still fits in a ulong, so this check keeps the multiplication below from
		// wrapping.
		if (_Count > 768614336404564650UL)
		{
			ThrowBadArrayLength();
		}
		// Example: 100 elements give 2400 bytes and go to AllocateMemory, while 200 elements give
		// 4800 bytes, which reaches the 4096-byte threshold and goes to AllocateLargeBlock.
		ulong num = _Count * 24UL;
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateLargeBlock(num);
		}
		else if (num != 0UL)
		{
			result = AllocateMemory(num);
		}
		else
		{
			// A zero count produces a null pointer instead of an allocation, so callers must
			// accept null for an empty range.
			result = null;
		}
		return (LongBlock80*)result;
	}

	/// <summary>
	/// ToListRef and ToListRefAlt are identical: both return the same address typed as Allocator32.
	/// </summary>
	internal unsafe static Allocator32* ToListRef(ListSource* s)
	{
		return (Allocator32*)s;
	}

	internal unsafe static Allocator32* ToListRefAlt(ListSource* s)
	{
		return (Allocator32*)s;
	}

	/// <summary>
	/// ToMapRef and ToMapRefAlt are identical reinterpretations of the same address as a MapRef.
	/// </summary>
	internal unsafe static MapRef* ToMapRef(MapSource* s)
	{
		return (MapRef*)s;
	}

	internal unsafe static MapRef* ToMapRefAlt(MapSource* s)
	{
		return (MapRef*)s;
	}

	/// <summary>
	/// Retypes the source as WideAllocator, the parameter type that AllocateSelectTypes and, after
	/// its own cast, CopySelectTypesUninitialized work with.
	/// </summary>
	internal unsafe static WideAllocator* ToSelectTypeRef(SelectTypeSource* s)
	{
		return (WideAllocator*)s;
	}

	/// <summary>
	/// Same allocation scheme as AllocateRecords, but with 136-byte elements; s is ignored here as
	/// well.
	/// </summary>
	internal unsafe static IfcParser.IfcSelectType* AllocateSelectTypes(WideAllocator* s, ulong _Count)
	{
		// 135637824071393761 is 18446744073709551615 / 136 rounded down, the largest count for
		// which count * 136 does not overflow; SelectTypeByteCount uses the same bound.
		if (_Count > 135637824071393761UL)
		{
			ThrowBadArrayLength();
		}
		ulong num = _Count * 136UL;
		void* result;
		// Example: 30 elements are 4080 bytes and stay on AllocateMemory, while 31 elements are
		// 4216 bytes and cross into AllocateLargeBlock.
		if (num >= 4096UL)
		{
			result = AllocateLargeBlock(num);
		}
		else if (num != 0UL)
		{
			result = AllocateMemory(num);
		}
		else
		{
			result = null;
		}
		return (IfcParser.IfcSelectType*)result;
	}

	/// <summary>
	/// Returns the same address typed as ArrayRef, without reading it.
	/// </summary>
	internal unsafe static ArrayRef* ToArrayRef(ArraySource* s)
	{
		return (ArrayRef*)s;
	}

	/// <summary>
	/// Reads the pointer stored in the first pointer-sized field of s and returns it as an
	/// IfcAsymmetricIShapeProfileDef pointer; s must be a readable address because it is
	/// dereferenced, but the value read is returned unchecked, null included.
	/// </summary>
	internal unsafe static IfcExportSDK.Profile.IfcAsymmetricIShapeProfileDef* LoadAsymmetricIShapeProfile(LongBlock28* s)
	{
		return *(IfcExportSDK.Profile.IfcAsymmetricIShapeProfileDef**)s;
	}

	/// <summary>
	/// The I, L, T, U and Z shape loaders that follow use the same single dereference, each on its
	/// own block type.
	/// </summary>
	internal unsafe static IfcExportSDK.Profile.IfcIShapeProfileDef* LoadIShapeProfile(LongBlock34* s)
	{
		return *(IfcExportSDK.Profile.IfcIShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcLShapeProfileDef* LoadLShapeProfile(LongBlock35* s)
	{
		return *(IfcExportSDK.Profile.IfcLShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcTShapeProfileDef* LoadTShapeProfile(LongBlock40* s)
	{
		return *(IfcExportSDK.Profile.IfcTShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcUShapeProfileDef* LoadUShapeProfile(LongBlock42* s)
	{
		return *(IfcExportSDK.Profile.IfcUShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcZShapeProfileDef* LoadZShapeProfile(LongBlock43* s)
	{
		return *(IfcExportSDK.Profile.IfcZShapeProfileDef**)s;
	}

	/// <summary>
	/// The attribute marshals the result as a one-byte boolean.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNonNullFlagA(NativeRecord089* _Left, void* _Right)
	{
		return *(IntPtr*)_Left != IntPtr.Zero;
	}

	/// <summary>
	/// Same non-zero test as IsNonNullFlagA, applied to the leading field of a NativeRecord055.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNonNullFlagB(NativeRecord055* _Left, void* _Right)
	{
		return *(IntPtr*)_Left != IntPtr.Zero;
	}

	/// <summary>
	/// Same non-zero test on the leading field of a NativeRecord025, the element type also handled
	/// by AllocateLe and UninitCopyLe.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNonNullFlagC(NativeRecord025* _Left, void* _Right)
	{
		return *(IntPtr*)_Left != IntPtr.Zero;
	}

	/// <summary>
	/// Identity function: this method and PassThroughBoolPtr return their argument unchanged, so
	/// nothing is checked, read or copied.
	/// </summary>
	internal unsafe static NativeRecord025* PassThroughBoolRef(NativeRecord025* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord025* PassThroughBoolPtr(NativeRecord025* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Dereferences s once to fetch the stored IfcSurfaceOfLinearExtrusion pointer;
	/// LoadSurfaceOfLinearExtrusionUc does the same from a NativeBlock075.
	/// </summary>
	internal unsafe static IfcExportSDK.IfcSurfaceOfLinearExtrusion* LoadSurfaceOfLinearExtrusion(NativeRecord082* s)
	{
		return *(IfcExportSDK.IfcSurfaceOfLinearExtrusion**)s;
	}

	/// <summary>
	/// From here through PassThroughLy, each PassThrough method returns its argument with the same
	/// type it came in with, so null comes back as null and no conversion takes place.
	/// </summary>
	internal unsafe static LongBlock51* PassThroughQm(LongBlock51* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock50* PassThroughQl(LongBlock50* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock47* PassThroughQn(LongBlock47* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock44* PassThroughQq(LongBlock44* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord091* PassThroughMp(NativeRecord091* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord059* PassThroughQa(NativeRecord059* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord043* PassThroughQb(NativeRecord043* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord037* PassThroughPs(NativeRecord037* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord031* PassThroughMo(NativeRecord031* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord039* PassThroughMl(NativeRecord039* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord016* PassThroughMn(NativeRecord016* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord030* PassThroughMq(NativeRecord030* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// PassThroughPu2 and PassThroughPuPtr are interchangeable, and so are the Jv, Jq and Lz pairs
	/// below; each member of a pair only returns the pointer it was given.
	/// </summary>
	internal unsafe static NativeRecord013* PassThroughPu2(NativeRecord013* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord013* PassThroughPuPtr(NativeRecord013* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeRecord054* PassThroughJv2(NativeRecord054* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord054* PassThroughJvPtr(NativeRecord054* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeRecord060* PassThroughJq2(NativeRecord060* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord060* PassThroughJqPtr(NativeRecord060* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeRecord007* PassThroughLz2(NativeRecord007* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord007* PassThroughLzPtr(NativeRecord007* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeRecord090* PassThroughKf(NativeRecord090* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock52* PassThroughMf(LongBlock52* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord015* PassThroughMh(NativeRecord015* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord067* PassThroughMj(NativeRecord067* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord066* PassThroughMk(NativeRecord066* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord092* PassThroughMr(NativeRecord092* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord096* PassThroughMs(NativeRecord096* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord109* PassThroughMt(NativeRecord109* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord129* PassThroughMu(NativeRecord129* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock09* PassThroughMv(LongBlock09* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock12* PassThroughMw(LongBlock12* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock20* PassThroughMx(LongBlock20* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock56* PassThroughMy(LongBlock56* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock54* PassThroughMz(LongBlock54* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord024* PassThroughNa(NativeRecord024* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock55* PassThroughNb(LongBlock55* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock57* PassThroughNc(LongBlock57* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord113* PassThroughNd(NativeRecord113* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord095* PassThroughNe(NativeRecord095* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord098* PassThroughNf(NativeRecord098* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord099* PassThroughNg(NativeRecord099* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord104* PassThroughNh(NativeRecord104* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord105* PassThroughNi(NativeRecord105* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord108* PassThroughNj(NativeRecord108* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord110* PassThroughNk(NativeRecord110* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord111* PassThroughNl(NativeRecord111* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord120* PassThroughNm(NativeRecord120* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord121* PassThroughNn(NativeRecord121* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord123* PassThroughNo(NativeRecord123* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord124* PassThroughNp(NativeRecord124* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord125* PassThroughNq(NativeRecord125* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord131* PassThroughNr(NativeRecord131* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord132* PassThroughNs(NativeRecord132* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock04* PassThroughNt(LongBlock04* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock13* PassThroughNu(LongBlock13* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock18* PassThroughNv(LongBlock18* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock19* PassThroughNw(LongBlock19* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock21* PassThroughNx(LongBlock21* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock58* PassThroughNy(LongBlock58* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock60* PassThroughNz(LongBlock60* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord049* PassThroughOa(NativeRecord049* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord094* PassThroughOb(NativeRecord094* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord112* PassThroughOc(NativeRecord112* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord118* PassThroughOd(NativeRecord118* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord122* PassThroughOe(NativeRecord122* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord130* PassThroughOf(NativeRecord130* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock08* PassThroughOg(LongBlock08* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock16* PassThroughOh(LongBlock16* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock22* PassThroughOi(LongBlock22* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord100* PassThroughOj(NativeRecord100* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord102* PassThroughOk(NativeRecord102* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord114* PassThroughOl(NativeRecord114* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord134* PassThroughOm(NativeRecord134* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock06* PassThroughOo(LongBlock06* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord107* PassThroughOp(NativeRecord107* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord126* PassThroughOq(NativeRecord126* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock10* PassThroughOt(LongBlock10* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord101* PassThroughOu(NativeRecord101* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord103* PassThroughOv(NativeRecord103* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord115* PassThroughOw(NativeRecord115* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock07* PassThroughOx(LongBlock07* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord119* PassThroughOy(NativeRecord119* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock17* PassThroughOz(LongBlock17* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord093* PassThroughPa(NativeRecord093* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord097* PassThroughPb(NativeRecord097* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord106* PassThroughPc(NativeRecord106* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord117* PassThroughPd(NativeRecord117* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord128* PassThroughPe(NativeRecord128* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock01* PassThroughPf(LongBlock01* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock02* PassThroughPg(LongBlock02* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock03* PassThroughPh(LongBlock03* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock05* PassThroughPi(LongBlock05* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock11* PassThroughPj(LongBlock11* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock14* PassThroughPk(LongBlock14* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock15* PassThroughPl(LongBlock15* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock23* PassThroughPm(LongBlock23* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord116* PassThroughPn(NativeRecord116* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord127* PassThroughPo(NativeRecord127* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord133* PassThroughPp(NativeRecord133* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock59* PassThroughPq(LongBlock59* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock61* PassThroughQd(LongBlock61* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock62* PassThroughQe(LongBlock62* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock63* PassThroughQf(LongBlock63* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock64* PassThroughQg(LongBlock64* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock66* PassThroughQh(LongBlock66* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock67* PassThroughQi(LongBlock67* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord079* PassThroughQj(NativeRecord079* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock65* PassThroughQk(LongBlock65* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock68* PassThroughQs(LongBlock68* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock69* PassThroughQt(LongBlock69* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock45* PassThroughQr(LongBlock45* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock49* PassThroughQp(LongBlock49* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock53* PassThroughMg(LongBlock53* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord036* PassThroughMe(NativeRecord036* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord050* PassThroughMd(NativeRecord050* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord052* PassThroughMc(NativeRecord052* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeRecord056* PassThroughLy(NativeRecord056* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to CopyFacesUninitialized with s viewed as a RangeTagA and the source range _First
	/// to _Last copied to _Dest, returning whatever that routine returns.
	/// </summary>
	internal unsafe static IfcExportSDK.Face3D* UninitCopyFace3D(LongBlock78* s, IfcExportSDK.Face3D* _First, IfcExportSDK.Face3D* _Last, IfcExportSDK.Face3D* _Dest)
	{
		return CopyFacesUninitialized(_First, _Last, _Dest, (RangeTagA*)s);
	}

	/// <summary>
	/// PassThroughSo2, PassThroughSoAlt and PassThroughSoPtr all return their LongBlock80 pointer
	/// unchanged.
	/// </summary>
	internal unsafe static LongBlock80* PassThroughSo2(LongBlock80* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock80* PassThroughSoAlt(LongBlock80* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock80* PassThroughSoPtr(LongBlock80* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// _Al is not used. Only the range that starts at _Ptr and ends at s is handed to DestroyRange,
	/// so here s is the end pointer and not an owner.
	/// </summary>
	internal unsafe static void DestroyRecordRange(AggregateRef* _Al, LongBlock80* _Ptr, LongBlock80* s)
	{
		DestroyRange(_Ptr, s);
	}

	/// <summary>
	/// Views s as an AggregateRef, the same type AllocateRecords takes, then passes it to
	/// CopyRecordsUninitialized together with the source range and destination, returning that
	/// routine's result.
	/// </summary>
	internal unsafe static LongBlock80* UninitCopyRecords(LongBlock98* s, LongBlock80* _First, LongBlock80* _Last, LongBlock80* _Dest)
	{
		return CopyRecordsUninitialized(_First, _Last, _Dest, (AggregateRef*)s);
	}

	internal unsafe static ProfileHolderA* PassThroughAey(ProfileHolderA* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same forwarding pattern for int elements, with s viewed as a RangeCopyState.
	/// </summary>
	internal unsafe static int* UninitCopyInts(LongBlock85* s, int* _First, int* _Last, int* _Dest)
	{
		return CopyIntsUninitialized(_First, _Last, _Dest, (RangeCopyState*)s);
	}

	/// <summary>
	/// Same forwarding pattern for double elements, with s viewed as an ElementAllocator.
	/// </summary>
	internal unsafe static double* UninitCopyDoubles(LongBlock84* s, double* _First, double* _Last, double* _Dest)
	{
		return CopyDoublesUninitialized(_First, _Last, _Dest, (ElementAllocator*)s);
	}

	/// <summary>
	/// Same forwarding pattern for NativeRecord038 elements, with s viewed as a RangeTagB.
	/// </summary>
	internal unsafe static NativeRecord038* UninitCopyPr(LongBlock92* s, NativeRecord038* _First, NativeRecord038* _Last, NativeRecord038* _Dest)
	{
		return CopyRecord038Uninitialized(_First, _Last, _Dest, (RangeTagB*)s);
	}

	/// <summary>
	/// Here LongBlock80 is the type of s, not of the elements: s is viewed as a RangeTagC, and
	/// IndexedPoint elements are copied through CopyIndexedPointsUninitialized.
	/// </summary>
	internal unsafe static IfcExportSDK.IndexedPoint* UninitCopyIndexedPoints(LongBlock80* s, IfcExportSDK.IndexedPoint* _First, IfcExportSDK.IndexedPoint* _Last, IfcExportSDK.IndexedPoint* _Dest)
	{
		return CopyIndexedPointsUninitialized(_First, _Last, _Dest, (RangeTagC*)s);
	}

	internal unsafe static LongBlock70* PassThroughVu(LongBlock70* _Arg)
	{
		return _Arg;
	}

	internal unsafe static LongBlock24* PassThroughAfe(LongBlock24* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same forwarding pattern for NativeLocaleRef elements, with s viewed as an ElementIterator.
	/// </summary>
	internal unsafe static NativeLocaleRef* UninitCopyWg(LongBlock86* s, NativeLocaleRef* _First, NativeLocaleRef* _Last, NativeLocaleRef* _Dest)
	{
		return CopyLocaleRefsUninitialized(_First, _Last, _Dest, (ElementIterator*)s);
	}

	/// <summary>
	/// Views s as a WideAllocator, matching ToSelectTypeRef and AllocateSelectTypes, before copying
	/// select types.
	/// </summary>
	internal unsafe static IfcParser.IfcSelectType* UninitCopySelectTypes(LongBlock82* s, IfcParser.IfcSelectType* _First, IfcParser.IfcSelectType* _Last, IfcParser.IfcSelectType* _Dest)
	{
		return CopySelectTypesUninitialized(_First, _Last, _Dest, (WideAllocator*)s);
	}

	/// <summary>
	/// Returns _Val unchanged; PassThroughAgl does the same for ShapeBaseC.
	/// </summary>
	internal unsafe static ShapeBaseA* PassThroughAgi(ShapeBaseA* _Val)
	{
		return _Val;
	}

	internal unsafe static ShapeBaseC* PassThroughAgl(ShapeBaseC* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Computes only the byte size for _Count select-type elements, without allocating, using the
	/// same overflow bound as AllocateSelectTypes; for example, 10 elements give 1360 bytes.
	/// </summary>
	internal static ulong SelectTypeByteCount(ulong _Count)
	{
		if (_Count > 135637824071393761UL)
		{
			ThrowBadArrayLength();
		}
		return _Count * 136UL;
	}

	/// <summary>
	/// Passes the same address as both the value view and the allocator view to ReleasePair01, so
	/// the block must begin with a layout both views can read. Each Reset method down to ResetAmg
	/// repeats this with its own numbered types.
	/// </summary>
	internal unsafe static void ResetAsh(OwnerBlock01* s)
	{
		ReleasePair01((PairValue01*)s, (PairAllocator01*)s);
	}

	internal unsafe static void ResetAse(OwnerBlock02* s)
	{
		ReleasePair02((PairValue02*)s, (PairAllocator02*)s);
	}

	internal unsafe static void ResetAsb(OwnerBlock03* s)
	{
		ReleasePair03((PairValue03*)s, (PairAllocator03*)s);
	}

	internal unsafe static void ResetAry(OwnerBlock04* s)
	{
		ReleasePair04((PairValue04*)s, (PairAllocator04*)s);
	}

	internal unsafe static void ResetArv(OwnerBlock05* s)
	{
		ReleasePair05((PairValue05*)s, (PairAllocator05*)s);
	}

	internal unsafe static void ResetArs(OwnerBlock06* s)
	{
		ReleasePair06((PairValue06*)s, (PairAllocator06*)s);
	}

	internal unsafe static void ResetAri(OwnerBlock07* s)
	{
		ReleasePair07((PairValue07*)s, (PairAllocator07*)s);
	}

	internal unsafe static void ResetArn(OwnerBlock08* s)
	{
		ReleasePair08((PairValue08*)s, (PairAllocator08*)s);
	}

	internal unsafe static void ResetArk(OwnerBlock09* s)
	{
		ReleasePair09((PairValue09*)s, (PairAllocator09*)s);
	}

	internal unsafe static void ResetArh(OwnerBlock10* s)
	{
		ReleasePair10((PairValue10*)s, (PairAllocator10*)s);
	}

	internal unsafe static void ResetAre(OwnerBlock11* s)
	{
		ReleasePair11((PairValue11*)s, (PairAllocator11*)s);
	}

	internal unsafe static void ResetArb(OwnerBlock12* s)
	{
		ReleasePair12((PairValue12*)s, (PairAllocator12*)s);
	}

	internal unsafe static void ResetAqy(OwnerBlock13* s)
	{
		ReleasePair13((PairValue13*)s, (PairAllocator13*)s);
	}

	internal unsafe static void ResetAqv(OwnerBlock14* s)
	{
		ReleasePair14((PairValue14*)s, (PairAllocator14*)s);
	}

	internal unsafe static void ResetAqs(OwnerBlock15* s)
	{
		ReleasePair15((PairValue15*)s, (PairAllocator15*)s);
	}

	internal unsafe static void ResetAqp(OwnerBlock16* s)
	{
		ReleasePair16((PairValue16*)s, (PairAllocator16*)s);
	}

	internal unsafe static void ResetAqm(OwnerBlock17* s)
	{
		ReleasePair17((PairValue17*)s, (PairAllocator17*)s);
	}

	internal unsafe static void ResetAqj(OwnerBlock18* s)
	{
		ReleasePair18((PairValue18*)s, (PairAllocator18*)s);
	}

	internal unsafe static void ResetAqg(OwnerBlock19* s)
	{
		ReleasePair19((PairValue19*)s, (PairAllocator19*)s);
	}

	internal unsafe static void ResetAqd(OwnerBlock20* s)
	{
		ReleasePair20((PairValue20*)s, (PairAllocator20*)s);
	}

	internal unsafe static void ResetAqa(OwnerBlock21* s)
	{
		ReleasePair21((PairValue21*)s, (PairAllocator21*)s);
	}

	internal unsafe static void ResetApx(OwnerBlock22* s)
	{
		ReleasePair22((PairValue22*)s, (PairAllocator22*)s);
	}

	internal unsafe static void ResetApu(OwnerBlock23* s)
	{
		ReleasePair23((PairValue23*)s, (PairAllocator23*)s);
	}

	internal unsafe static void ResetApr(OwnerBlock24* s)
	{
		ReleasePair24((PairValue24*)s, (PairAllocator24*)s);
	}

	internal unsafe static void ResetApo(OwnerBlock25* s)
	{
		ReleasePair25((PairValue25*)s, (PairAllocator25*)s);
	}

	internal unsafe static void ResetApl(OwnerBlock26* s)
	{
		ReleasePair26((PairValue26*)s, (PairAllocator26*)s);
	}

	internal unsafe static void ResetApi(OwnerBlock27* s)
	{
		ReleasePair27((PairValue27*)s, (PairAllocator27*)s);
	}

	internal unsafe static void ResetApf(OwnerBlock28* s)
	{
		ReleasePair28((PairValue28*)s, (PairAllocator28*)s);
	}

	internal unsafe static void ResetApc(OwnerBlock29* s)
	{
		ReleasePair29((PairValue29*)s, (PairAllocator29*)s);
	}

	internal unsafe static void ResetAoz(OwnerBlock30* s)
	{
		ReleasePair30((PairValue30*)s, (PairAllocator30*)s);
	}

	internal unsafe static void ResetAow(OwnerBlock31* s)
	{
		ReleasePair31((PairValue31*)s, (PairAllocator31*)s);
	}

	internal unsafe static void ResetAot(OwnerBlock32* s)
	{
		ReleasePair32((PairValue32*)s, (PairAllocator32*)s);
	}

	internal unsafe static void ResetAoq(OwnerBlock33* s)
	{
		ReleasePair33((PairValue33*)s, (PairAllocator33*)s);
	}

	internal unsafe static void ResetAon(OwnerBlock34* s)
	{
		ReleasePair34((PairValue34*)s, (PairAllocator34*)s);
	}

	internal unsafe static void ResetAok(OwnerBlock35* s)
	{
		ReleasePair35((PairValue35*)s, (PairAllocator35*)s);
	}

	internal unsafe static void ResetAoi(OwnerBlock36* s)
	{
		ReleasePair36((PairValue36*)s, (PairAllocator36*)s);
	}

	internal unsafe static void ResetAof(OwnerBlock37* s)
	{
		ReleasePair37((PairValue37*)s, (PairAllocator37*)s);
	}

	internal unsafe static void ResetAoc(OwnerBlock38* s)
	{
		ReleasePair38((PairValue38*)s, (PairAllocator38*)s);
	}

	internal unsafe static void ResetAnz(OwnerBlock39* s)
	{
		ReleasePair39((PairValue39*)s, (PairAllocator39*)s);
	}

	internal unsafe static void ResetAnw(OwnerBlock40* s)
	{
		ReleasePair40((PairValue40*)s, (PairAllocator40*)s);
	}

	internal unsafe static void ResetAnu(OwnerBlock41* s)
	{
		ReleasePair41((PairValue41*)s, (PairAllocator41*)s);
	}

	internal unsafe static void ResetAnr(OwnerBlock42* s)
	{
		ReleasePair42((PairValue42*)s, (PairAllocator42*)s);
	}

	internal unsafe static void ResetAno(OwnerBlock43* s)
	{
		ReleasePair43((PairValue43*)s, (PairAllocator43*)s);
	}

	internal unsafe static void ResetAnl(OwnerBlock44* s)
	{
		ReleasePair44((PairValue44*)s, (PairAllocator44*)s);
	}

	internal unsafe static void ResetAni(OwnerBlock45* s)
	{
		ReleasePair45((PairValue45*)s, (PairAllocator45*)s);
	}

	internal unsafe static void ResetAnf(OwnerBlock46* s)
	{
		ReleasePair46((PairValue46*)s, (PairAllocator46*)s);
	}

	/// <summary>
	/// From ResetAnb to ResetAmg, the allocator view is a size-named Allocator type instead of a
	/// numbered PairAllocator, but each call still passes the one address twice.
	/// </summary>
	internal unsafe static void ResetAnb(OwnerBlock47* s)
	{
		ReleasePair47((PairValue47*)s, (Allocator472*)s);
	}

	internal unsafe static void ResetAmy(OwnerBlock48* s)
	{
		ReleasePair48((PairValue48*)s, (Allocator136*)s);
	}

	internal unsafe static void ResetAmv(OwnerBlock49* s)
	{
		ReleasePair49((PairValue49*)s, (Allocator216*)s);
	}

	internal unsafe static void ResetAms(OwnerBlock50* s)
	{
		ReleasePair50((PairValue50*)s, (Allocator232*)s);
	}

	internal unsafe static void ResetAmp(OwnerBlock51* s)
	{
		ReleasePair51((PairValue51*)s, (Allocator200*)s);
	}

	internal unsafe static void ResetAmm(OwnerBlock52* s)
	{
		ReleasePair52((PairValue52*)s, (Allocator40*)s);
	}

	internal unsafe static void ResetAmj(OwnerBlock53* s)
	{
		ReleasePair53((PairValue53*)s, (Allocator144*)s);
	}

	internal unsafe static void ResetAmg(OwnerBlock54* s)
	{
		ReleasePair54((PairValue54*)s, (Allocator56*)s);
	}

	/// <summary>
	/// Takes s and does nothing with it, so calling this method has no effect.
	/// </summary>
	internal unsafe static void VoidMapConversion(IfcExportSDK.IfcMapConversion* s)
	{
	}

	/// <summary>
	/// Views the project as an IfcContext and releases it through DestroyContext.
	/// </summary>
	internal unsafe static void ReleaseProject(IfcExportSDK.Spatial.IfcProject* s)
	{
		DestroyContext((IfcExportSDK.IfcContext*)s);
	}

	/// <summary>
	/// Views the boundary as an IfcRoot and releases it through DestroyRoot.
	/// </summary>
	internal unsafe static void ReleaseSpaceBoundary(IfcExportSDK.Spatial.IfcRelSpaceBoundary1stLevel* s)
	{
		DestroyRoot((IfcExportSDK.IfcRoot*)s);
	}

	/// <summary>
	/// ResetAje through ResetAjh follow the same one-address pattern. The last two take
	/// NativeRecord002 and NativeRecord003 instead of owner blocks.
	/// </summary>
	internal unsafe static void ResetAje(OwnerBlock55* s)
	{
		ReleasePair55((PairValue55*)s, (PairAllocator55*)s);
	}

	internal unsafe static void ResetAjf(OwnerBlock56* s)
	{
		ReleasePair56((PairValue56*)s, (PairAllocator56*)s);
	}

	internal unsafe static void ResetAjg(NativeRecord002* s)
	{
		ReleasePair57((PairValue57*)s, (PairAllocator57*)s);
	}

	internal unsafe static void ResetAjh(NativeRecord003* s)
	{
		ReleasePair58((PairValue58*)s, (PairAllocator58*)s);
	}

	/// <summary>
	/// Like VoidMapConversion, this has an empty body, so the argument is ignored.
	/// </summary>
	internal unsafe static void VoidCoordinateOperation(IfcExportSDK.IfcCoordinateOperation* s)
	{
	}

	/// <summary>
	/// Treats the first eight bytes of s as a block address and frees it only when it is non-zero,
	/// since zero means nothing is held. The stored value is left as it was after the call.
	/// </summary>
	internal unsafe static void FreeBlock(OwnedBlock* s)
	{
		ulong block = *(ulong*)s;
		if (block != 0UL)
		{
			FreeMemory(block);
		}
	}

	/// <summary>
	/// Does the same copy as UninitCopyPuResult, with s viewed as a CurveBaseA, but discards the
	/// routine's return value.
	/// </summary>
	internal unsafe static void UninitCopyPu(LongBlock90* s, NativeRecord013* _First, NativeRecord013* _Last, NativeRecord013* _Dest)
	{
		CopyRecord013Uninitialized(_First, _Last, _Dest, (CurveBaseA*)s);
	}

	internal unsafe static NativeRecord013* UninitCopyPuResult(LongBlock90* s, NativeRecord013* _First, NativeRecord013* _Last, NativeRecord013* _Dest)
	{
		return CopyRecord013Uninitialized(_First, _Last, _Dest, (CurveBaseA*)s);
	}

	/// <summary>
	/// Returns 1152921504606846975, which is 18446744073709551615 / 16 rounded down and the largest
	/// count AllocatePu accepts for its 16-byte elements; s is ignored.
	/// </summary>
	internal unsafe static ulong MaxSizePu(LongBlock90* s)
	{
		return 1152921504606846975UL;
	}

	/// <summary>
	/// Same scheme as AllocateRecords with 16-byte elements: 255 elements (4080 bytes) use
	/// AllocateMemory, 256 elements reach 4096 bytes and use AllocateLargeBlock, and 0 returns
	/// null.
	/// </summary>
	internal unsafe static NativeRecord013* AllocatePu(CurveBaseA* s, ulong _Count)
	{
		// This bound equals the value MaxSizePu reports, so a count within that maximum never
		// makes count * 16 overflow.
		if (_Count > 1152921504606846975UL)
		{
			ThrowBadArrayLength();
		}
		ulong num = _Count * 16UL;
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateLargeBlock(num);
		}
		else if (num != 0UL)
		{
			result = AllocateMemory(num);
		}
		else
		{
			result = null;
		}
		return (NativeRecord013*)result;
	}

	/// <summary>
	/// Returns s unchanged; PassThroughAgb, PassThroughAgc, PassThroughAfj and PassThroughAge do
	/// the same for their own base types.
	/// </summary>
	internal unsafe static CurveBaseA* PassThroughAga(CurveBaseA* s)
	{
		return s;
	}

	/// <summary>
	/// The Jv group mirrors the Pu group, using CurveBaseB: a copy that discards its result, a copy
	/// that returns it, a fixed maximum count and a 16-byte allocator.
	/// </summary>
	internal unsafe static void UninitCopyJv(LongBlock93* s, NativeRecord054* _First, NativeRecord054* _Last, NativeRecord054* _Dest)
	{
		CopyRecord054Uninitialized(_First, _Last, _Dest, (CurveBaseB*)s);
	}

	internal unsafe static NativeRecord054* UninitCopyJvResult(LongBlock93* s, NativeRecord054* _First, NativeRecord054* _Last, NativeRecord054* _Dest)
	{
		return CopyRecord054Uninitialized(_First, _Last, _Dest, (CurveBaseB*)s);
	}

	internal unsafe static ulong MaxSizeJv(LongBlock93* s)
	{
		return 1152921504606846975UL;
	}

	internal unsafe static NativeRecord054* AllocateJv(CurveBaseB* s, ulong _Count)
	{
		if (_Count > 1152921504606846975UL)
		{
			ThrowBadArrayLength();
		}
		ulong num = _Count * 16UL;
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateLargeBlock(num);
		}
		else if (num != 0UL)
		{
			result = AllocateMemory(num);
		}
		else
		{
			result = null;
		}
		return (NativeRecord054*)result;
	}

	internal unsafe static CurveBaseB* PassThroughAgb(CurveBaseB* s)
	{
		return s;
	}

	/// <summary>
	/// The Jq group follows the same layout as the Pu and Jv groups, with NativeRecord060 elements
	/// and CurveBaseC as the allocator view.
	/// </summary>
	internal unsafe static void UninitCopyJq(LongBlock94* s, NativeRecord060* _First, NativeRecord060* _Last, NativeRecord060* _Dest)
	{
		CopyRecord060Uninitialized(_First, _Last, _Dest, (CurveBaseC*)s);
	}

	internal unsafe static NativeRecord060* UninitCopyJqResult(LongBlock94* s, NativeRecord060* _First, NativeRecord060* _Last, NativeRecord060* _Dest)
	{
		return CopyRecord060Uninitialized(_First, _Last, _Dest, (CurveBaseC*)s);
	}

	internal unsafe static ulong MaxSizeJq(LongBlock94* s)
	{
		return 1152921504606846975UL;
	}

	internal unsafe static NativeRecord060* AllocateJq(CurveBaseC* s, ulong _Count)
	{
		if (_Count > 1152921504606846975UL)
		{
			ThrowBadArrayLength();
		}
		ulong num = _Count * 16UL;
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateLargeBlock(num);
		}
		else if (num != 0UL)
		{
			result = AllocateMemory(num);
		}
		else
		{
			result = null;
		}
		return (NativeRecord060*)result;
	}

	internal unsafe static CurveBaseC* PassThroughAgc(CurveBaseC* s)
	{
		return s;
	}

	/// <summary>
	/// Reads the leading pointer of a NativeBlock075 as an IfcSurfaceOfLinearExtrusion, the same
	/// single dereference as LoadSurfaceOfLinearExtrusion.
	/// </summary>
	internal unsafe static IfcExportSDK.IfcSurfaceOfLinearExtrusion* LoadSurfaceOfLinearExtrusionUc(NativeBlock075* s)
	{
		return *(IfcExportSDK.IfcSurfaceOfLinearExtrusion**)s;
	}

	/// <summary>
	/// The Le group repeats the 16-byte pattern for NativeRecord025 elements, with SurfaceBaseA as
	/// the allocator view.
	/// </summary>
	internal unsafe static void UninitCopyLe(LongBlock91* s, NativeRecord025* _First, NativeRecord025* _Last, NativeRecord025* _Dest)
	{
		CopyRecord025Uninitialized(_First, _Last, _Dest, (SurfaceBaseA*)s);
	}

	internal unsafe static NativeRecord025* UninitCopyLeResult(LongBlock91* s, NativeRecord025* _First, NativeRecord025* _Last, NativeRecord025* _Dest)
	{
		return CopyRecord025Uninitialized(_First, _Last, _Dest, (SurfaceBaseA*)s);
	}

	internal unsafe static ulong MaxSizeLe(LongBlock91* s)
	{
		return 1152921504606846975UL;
	}

	internal unsafe static NativeRecord025* AllocateLe(SurfaceBaseA* s, ulong _Count)
	{
		if (_Count > 1152921504606846975UL)
		{
			ThrowBadArrayLength();
		}
		ulong num = _Count * 16UL;
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateLargeBlock(num);
		}
		else if (num != 0UL)
		{
			result = AllocateMemory(num);
		}
		else
		{
			result = null;
		}
		return (NativeRecord025*)result;
	}

	internal unsafe static SurfaceBaseA* PassThroughAfj(SurfaceBaseA* s)
	{
		return s;
	}

	/// <summary>
	/// LoadPlane and LoadCurve each return the pointer stored at the start of their block, without
	/// checking it.
	/// </summary>
	internal unsafe static IfcExportSDK.IfcPlane* LoadPlane(NativeBlock048* s)
	{
		return *(IfcExportSDK.IfcPlane**)s;
	}

	internal unsafe static IfcExportSDK.IfcCurve* LoadCurve(NativeBlock019* s)
	{
		return *(IfcExportSDK.IfcCurve**)s;
	}

	/// <summary>
	/// Rejects any capacity above 1152921504606846975, the same bound the 16-byte allocators use,
	/// before s and the new capacity are handed to ReallocateCapacity.
	/// </summary>
	internal unsafe static void GrowCapacity(LongBlock96* s, ulong _Newcapacity)
	{
		if (_Newcapacity > 1152921504606846975UL)
		{
			ThrowCapacityTooLarge();
		}
		ReallocateCapacity(s, _Newcapacity);
	}

	/// <summary>
	/// These Holder variants use the same single dereference as LoadZShapeProfile and its siblings
	/// above, but take the holder types as input.
	/// </summary>
	internal unsafe static IfcExportSDK.Profile.IfcZShapeProfileDef* LoadZShapeProfileAao(ZShapeProfileHolder* s)
	{
		return *(IfcExportSDK.Profile.IfcZShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcUShapeProfileDef* LoadUShapeProfileAap(UShapeProfileHolder* s)
	{
		return *(IfcExportSDK.Profile.IfcUShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcTShapeProfileDef* LoadTShapeProfileAar(TShapeProfileHolder* s)
	{
		return *(IfcExportSDK.Profile.IfcTShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcLShapeProfileDef* LoadLShapeProfileAas(LShapeProfileHolder* s)
	{
		return *(IfcExportSDK.Profile.IfcLShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcIShapeProfileDef* LoadIShapeProfileAat(IShapeProfileHolder* s)
	{
		return *(IfcExportSDK.Profile.IfcIShapeProfileDef**)s;
	}

	internal unsafe static IfcExportSDK.Profile.IfcAsymmetricIShapeProfileDef* LoadAsymmetricIShapeProfileAba(AsymmetricIShapeProfileHolder* s)
	{
		return *(IfcExportSDK.Profile.IfcAsymmetricIShapeProfileDef**)s;
	}

	/// <summary>
	/// The Lz group repeats the 16-byte copy, maximum and allocation pattern for NativeRecord007
	/// elements, with CurveBaseD as the allocator view.
	/// </summary>
	internal unsafe static void UninitCopyLz(LongBlock89* s, NativeRecord007* _First, NativeRecord007* _Last, NativeRecord007* _Dest)
	{
		CopyRecord007Uninitialized(_First, _Last, _Dest, (CurveBaseD*)s);
	}

	internal unsafe static NativeRecord007* UninitCopyLzResult(LongBlock89* s, NativeRecord007* _First, NativeRecord007* _Last, NativeRecord007* _Dest)
	{
		return CopyRecord007Uninitialized(_First, _Last, _Dest, (CurveBaseD*)s);
	}

	internal unsafe static ulong MaxSizeLz(LongBlock89* s)
	{
		return 1152921504606846975UL;
	}

	internal unsafe static NativeRecord007* AllocateLz(CurveBaseD* s, ulong _Count)
	{
		if (_Count > 1152921504606846975UL)
		{
			ThrowBadArrayLength();
		}
		ulong num = _Count * 16UL;
		void* result;
		if (num >= 4096UL)
		{
			result = AllocateLargeBlock(num);
		}
		else if (num != 0UL)
		{
			result = AllocateMemory(num);
		}
		else
		{
			result = null;
		}
		return (NativeRecord007*)result;
	}

	internal unsafe static CurveBaseD* PassThroughAge(CurveBaseD* s)
	{
		return s;
	}

	/// <summary>
	/// Returns the IfcVector pointer stored at the start of s.
	/// </summary>
	internal unsafe static IfcExportSDK.IfcVector* LoadVector(NativeBlock082* s)
	{
		return *(IfcExportSDK.IfcVector**)s;
	}

	/// <summary>
	/// Copies LongBlock80 elements through CopyBlock80Uninitialized with s viewed as an
	/// AggregateRef and discards the result. UninitCopyRecords handles the same types but calls
	/// CopyRecordsUninitialized instead.
	/// </summary>
	internal unsafe static void UninitCopySo(LongBlock98* s, LongBlock80* _First, LongBlock80* _Last, LongBlock80* _Dest)
	{
		CopyBlock80Uninitialized(_First, _Last, _Dest, (AggregateRef*)s);
	}

	/// <summary>
	/// Same call as UninitCopySo, except that the pointer returned by CopyBlock80Uninitialized is
	/// passed back to the caller.
	/// </summary>
	internal unsafe static LongBlock80* UninitCopySoResult(LongBlock98* s, LongBlock80* _First, LongBlock80* _Last, LongBlock80* _Dest)
	{
		return CopyBlock80Uninitialized(_First, _Last, _Dest, (AggregateRef*)s);
	}
}
