/*
 * Gives the exporter low-level helpers over raw native memory: pass-through functions that hand
 * back a typed pointer unchanged, readers that load an entity pointer from the first slot of a
 * wrapper block, and allocators for arrays of fixed-size elements. Every AllocateArrayStride
 * method follows one path: a count too large for its byte size to fit in 64 bits goes to uif
 * before the multiply, the count is scaled by the element stride, requests of 4096 bytes or more
 * go to uig, smaller non-zero requests go to AllocateMemory, and a zero count yields null. No
 * allocator reads its s argument, so the result depends only on the count. DeallocateObject and
 * FreeIfRequested release fixed-size blocks through delete only when the caller's flag asks for
 * it.
 */
using System.Runtime.InteropServices;
using IfcExportSDK;
using IfcExportSDK.Profile;
using IfcExportSDK.Spatial;
using NativeLayouts;

internal unsafe partial class Module1
{
    #region Methods
    /// <summary>
    /// Returns the pointer it is given, with no null check and no copy, so the caller gets back the
    /// same address and null comes back as null. The pass-through methods that follow, up to
    /// PassThroughAsq, apply the same rule to their own pointer types.
    /// </summary>
    internal static apu* PassThroughApu(apu* _Val)
    {
        return _Val;
    }

    internal static apx* PassThroughApx(apx* _Val)
    {
        return _Val;
    }

    internal static aqa* PassThroughAqa(aqa* _Val)
    {
        return _Val;
    }

    internal static aqd* PassThroughAqd(aqd* _Val)
    {
        return _Val;
    }

    internal static aqg* PassThroughAqg(aqg* _Val)
    {
        return _Val;
    }

    internal static aqj* PassThroughAqj(aqj* _Val)
    {
        return _Val;
    }

    internal static aqm* PassThroughAqm(aqm* _Val)
    {
        return _Val;
    }

    internal static aqp* PassThroughAqp(aqp* _Val)
    {
        return _Val;
    }

    internal static aqs* PassThroughAqs(aqs* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Identity on an aqv pointer; nothing is read through it, so it accepts a dangling or null
    /// pointer and hands it back unchanged.
    /// </summary>
    internal static aqv* PassThroughAqv(aqv* _Val)
    {
        return _Val;
    }

    internal static aqy* PassThroughAqy(aqy* _Val)
    {
        return _Val;
    }

    internal static arb* PassThroughArb(arb* _Val)
    {
        return _Val;
    }

    internal static are* PassThroughAre(are* _Val)
    {
        return _Val;
    }

    internal static arh* PassThroughArh(arh* _Val)
    {
        return _Val;
    }

    internal static ark* PassThroughArk(ark* _Val)
    {
        return _Val;
    }

    internal static arn* PassThroughArn(arn* _Val)
    {
        return _Val;
    }

    internal static arq* PassThroughArq(arq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same identity rule for ars; the argument comes back as the result, so it adds no lifetime or
    /// ownership change.
    /// </summary>
    internal static ars* PassThroughArs(ars* _Val)
    {
        return _Val;
    }

    internal static arv* PassThroughArv(arv* _Val)
    {
        return _Val;
    }

    internal static ary* PassThroughAry(ary* _Val)
    {
        return _Val;
    }

    internal static asb* PassThroughAsb(asb* _Val)
    {
        return _Val;
    }

    internal static ase* PassThroughAse(ase* _Val)
    {
        return _Val;
    }

    internal static ash* PassThroughAsh(ash* _Val)
    {
        return _Val;
    }

    internal static ask* PassThroughAsk(ask* _Val)
    {
        return _Val;
    }

    internal static asm* PassThroughAsm(asm* _Val)
    {
        return _Val;
    }

    internal static aso* PassThroughAso(aso* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Last of this run of identity helpers; like the others, it only returns its argument.
    /// </summary>
    internal static asq* PassThroughAsq(asq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The body is empty: nothing is done to the elements from _First to _Last or to _Al, so any
    /// range, including an empty or reversed one, passes through with no effect.
    /// </summary>
    internal static void DestroyRange(ave* _First, ave* _Last, avd* _Al)
    {
    }

    /// <summary>
    /// Calls udq on s first, then frees the 24-byte block only when bit 0 of flags is set; other
    /// bits are ignored. For flags 1 or 3 the block is deleted, for 0 or 2 it is kept. s is
    /// returned in both cases, so after a delete the result points at released memory and must not
    /// be dereferenced.
    /// </summary>
    internal static void* DeallocateObject(LongBlock80* s, uint flags)
    {
        // udq runs before any release, so whatever it does to the block happens while the memory
        // is still owned.
        udq(s);
        if ((flags & 1u) != 0u)
        {
            // The 24 passed to delete must match the size the block was allocated with; this
            // method handles only 24-byte objects.
            delete(s, 24UL);
        }
        return s;
    }

    /// <summary>
    /// Deletes the 16-byte block at s only when _Dealloc is true; when it is false, s is left alone
    /// and ownership stays with the caller. The U1 attribute makes the flag a one-byte boolean at
    /// the native boundary.
    /// </summary>
    internal static void FreeIfRequested(bnm* s, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(s, 16UL);
        }
    }

    /// <summary>
    /// Treats s as a slot that holds a pointer and returns the pointer stored in its first eight
    /// bytes. It expects a non-null s, because the load happens with no check. Every Read method
    /// that follows uses this same single load, differing only in the wrapper and result types.
    /// </summary>
    internal static IfcRelSpaceBoundary1stLevel* ReadIfcRelSpaceBoundary1stLevel(aef* s)
    {
        // The cast reinterprets the wrapper's leading field; it does not check that the stored
        // pointer really refers to an object of the result type.
        return *((IfcRelSpaceBoundary1stLevel**)s);
    }

    internal static IfcRevolvedAreaSolid* ReadIfcRevolvedAreaSolid(NativeBlock069* s)
    {
        return *((IfcRevolvedAreaSolid**)s);
    }

    internal static IfcHalfSpaceSolid* ReadIfcHalfSpaceSolid(NativeBlock034* s)
    {
        return *((IfcHalfSpaceSolid**)s);
    }

    internal static IfcExtrudedAreaSolid* ReadIfcExtrudedAreaSolid(NativeBlock028* s)
    {
        return *((IfcExtrudedAreaSolid**)s);
    }

    internal static IfcClosedShell* ReadIfcClosedShell(NativeBlock015* s)
    {
        return *((IfcClosedShell**)s);
    }

    internal static IfcOpenShell* ReadIfcOpenShell(NativeBlock041* s)
    {
        return *((IfcOpenShell**)s);
    }

    internal static IfcGeometricCurveSet* ReadIfcGeometricCurveSet(NativeBlock029* s)
    {
        return *((IfcGeometricCurveSet**)s);
    }

    /// <summary>
    /// Same first-slot load as the other readers, for a weight quantity; the stored value is
    /// returned as is, so it may be null if the wrapper holds null.
    /// </summary>
    internal static IfcQuantityWeight* ReadIfcQuantityWeight(NativeBlock066* s)
    {
        return *((IfcQuantityWeight**)s);
    }

    internal static IfcQuantityTime* ReadIfcQuantityTime(NativeBlock064* s)
    {
        return *((IfcQuantityTime**)s);
    }

    internal static IfcQuantityLength* ReadIfcQuantityLength(NativeBlock063* s)
    {
        return *((IfcQuantityLength**)s);
    }

    internal static IfcQuantityCount* ReadIfcQuantityCount(NativeBlock062* s)
    {
        return *((IfcQuantityCount**)s);
    }

    internal static IfcQuantityVolume* ReadIfcQuantityVolume(NativeBlock065* s)
    {
        return *((IfcQuantityVolume**)s);
    }

    internal static IfcQuantityArea* ReadIfcQuantityArea(NativeBlock061* s)
    {
        return *((IfcQuantityArea**)s);
    }

    /// <summary>
    /// Reads the entity pointer at offset zero of the wrapper; the wrapper must remain valid until
    /// this load finishes, but the returned pointer is not tied to it afterwards.
    /// </summary>
    internal static IfcPropertyTableValue* ReadIfcPropertyTableValue(NativeBlock058* s)
    {
        return *((IfcPropertyTableValue**)s);
    }

    internal static IfcPropertySingleValue* ReadIfcPropertySingleValue(NativeBlock057* s)
    {
        return *((IfcPropertySingleValue**)s);
    }

    internal static IfcPropertyListValue* ReadIfcPropertyListValue(NativeBlock055* s)
    {
        return *((IfcPropertyListValue**)s);
    }

    internal static IfcPropertyBoundedValue* ReadIfcPropertyBoundedValue(NativeBlock054* s)
    {
        return *((IfcPropertyBoundedValue**)s);
    }

    /// <summary>
    /// Loads the leading pointer of the block; the method name and the returned type differ only in
    /// capitalization, and no conversion happens between them.
    /// </summary>
    internal static IfcCartesianTransformationOperator3DnonUniform* ReadIfcCartesianTransformationOperator3DNonUniform(NativeBlock013* s)
    {
        return *((IfcCartesianTransformationOperator3DnonUniform**)s);
    }

    internal static IfcCartesianTransformationOperator3D* ReadIfcCartesianTransformationOperator3D(NativeBlock012* s)
    {
        return *((IfcCartesianTransformationOperator3D**)s);
    }

    internal static IfcMappedItem* ReadIfcMappedItem(NativeBlock038* s)
    {
        return *((IfcMappedItem**)s);
    }

    internal static IfcSweptDiskSolid* ReadIfcSweptDiskSolid(NativeBlock079* s)
    {
        return *((IfcSweptDiskSolid**)s);
    }

    internal static IfcCurveBoundedPlane* ReadIfcCurveBoundedPlane(NativeBlock020* s)
    {
        return *((IfcCurveBoundedPlane**)s);
    }

    internal static IfcLine* ReadIfcLine(NativeBlock035* s)
    {
        return *((IfcLine**)s);
    }

    /// <summary>
    /// Single pointer load from offset zero, as in the readers above; s must not be null.
    /// </summary>
    internal static IfcSIUnit* ReadIfcSIUnit(NativeBlock071* s)
    {
        return *((IfcSIUnit**)s);
    }

    /// <summary>
    /// The profile-definition readers from here on use the same offset-zero load, taking
    /// short-named wrapper types instead of NativeBlock types.
    /// </summary>
    internal static IfcRoundedRectangleProfileDef* ReadIfcRoundedRectangleProfileDef(aav* s)
    {
        return *((IfcRoundedRectangleProfileDef**)s);
    }

    internal static IfcRectangleHollowProfileDef* ReadIfcRectangleHollowProfileDef(aax* s)
    {
        return *((IfcRectangleHollowProfileDef**)s);
    }

    internal static IfcCompositeProfileDef* ReadIfcCompositeProfileDef(aam* s)
    {
        return *((IfcCompositeProfileDef**)s);
    }

    internal static IfcEllipseProfileDef* ReadIfcEllipseProfileDef(aan* s)
    {
        return *((IfcEllipseProfileDef**)s);
    }

    internal static IfcRectangleProfileDef* ReadIfcRectangleProfileDef(aaw* s)
    {
        return *((IfcRectangleProfileDef**)s);
    }

    internal static IfcCShapeProfileDef* ReadIfcCShapeProfileDef(aau* s)
    {
        return *((IfcCShapeProfileDef**)s);
    }

    internal static IfcTrapeziumProfileDef* ReadIfcTrapeziumProfileDef(aaq* s)
    {
        return *((IfcTrapeziumProfileDef**)s);
    }

    internal static IfcCircleProfileDef* ReadIfcCircleProfileDef(aay* s)
    {
        return *((IfcCircleProfileDef**)s);
    }

    internal static IfcCircleHollowProfileDef* ReadIfcCircleHollowProfileDef(aaz* s)
    {
        return *((IfcCircleHollowProfileDef**)s);
    }

    internal static IfcArbitraryOpenProfileDef* ReadIfcArbitraryOpenProfileDef(abb* s)
    {
        return *((IfcArbitraryOpenProfileDef**)s);
    }

    internal static IfcArbitraryProfileDefWithVoids* ReadIfcArbitraryProfileDefWithVoids(abc* s)
    {
        return *((IfcArbitraryProfileDefWithVoids**)s);
    }

    /// <summary>
    /// Last reader in this group; it returns whatever pointer sits in the wrapper's first slot,
    /// with no type or null validation.
    /// </summary>
    internal static IfcArbitraryClosedProfileDef* ReadIfcArbitraryClosedProfileDef(abd* s)
    {
        return *((IfcArbitraryClosedProfileDef**)s);
    }

    /// <summary>
    /// Allocates room for _Count elements of 56 bytes. 329406144173384850 is the largest count
    /// whose byte size fits in 64 bits, so larger counts are routed to uif before the multiply.
    /// Worked example: 73 elements make 4088 bytes and go to AllocateMemory, while 74 make 4144
    /// bytes and go to uig.
    /// </summary>
    internal static Block56* AllocateArrayStride56(Allocator56* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 329406144173384850UL)
        {
            uif();
        }

        // The guard above keeps this product from wrapping, so byteCount stays exactly _Count
        // times the stride.
        byteCount = _Count * 56UL;
        // 4096 is the split point: sizes at or above it take the uig path, and a size of exactly
        // 4096 counts as large.
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            // A zero count allocates nothing and returns null, so callers must treat null as the
            // valid empty result.
            memory = null;
        }

        return (Block56*)(memory);
    }

    /// <summary>
    /// Stride 144. With a count of 28 the size is 4032 bytes, which goes to AllocateMemory; 29
    /// gives 4176 bytes, which goes to uig. 128102389400760775 times 144 is 18446744073709551600,
    /// just under the 64-bit maximum, so one more element would wrap.
    /// </summary>
    internal static Block144* AllocateArrayStride144(Allocator144* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 128102389400760775UL)
        {
            uif();
        }

        byteCount = _Count * 144UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (Block144*)(memory);
    }

    /// <summary>
    /// Stride 40: 102 elements make 4080 bytes and take the small path, and 103 make 4120 bytes and
    /// take uig. The limit 461168601842738790 is the 64-bit maximum divided by 40, rounded down.
    /// </summary>
    internal static Block40* AllocateArrayStride40(Allocator40* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 461168601842738790UL)
        {
            uif();
        }

        byteCount = _Count * 40UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (Block40*)(memory);
    }

    /// <summary>
    /// Returns s unchanged; unlike the neighboring allocators, it allocates nothing.
    /// </summary>
    internal static asw* PassThroughAsw(asw* s)
    {
        return s;
    }

    /// <summary>
    /// Stride 200. 92233720368547758 times 200 is 18446744073709551600, below the 64-bit maximum of
    /// 18446744073709551615, while one more element would add 200 and wrap, so that count is the
    /// limit. Example: 20 elements give 4000 bytes through AllocateMemory, and 21 give 4200 bytes
    /// through uig.
    /// </summary>
    internal static Block200* AllocateArrayStride200(Allocator200* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 92233720368547758UL)
        {
            uif();
        }

        byteCount = _Count * 200UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (Block200*)(memory);
    }

    /// <summary>
    /// Stride 232: 17 elements give 3944 bytes and take the small path, while 18 give 4176 bytes
    /// and take uig. Counts above 79511827903920481 go to uif first.
    /// </summary>
    internal static Block232* AllocateArrayStride232(Allocator232* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 79511827903920481UL)
        {
            uif();
        }

        byteCount = _Count * 232UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (Block232*)(memory);
    }

    /// <summary>
    /// Stride 216: 18 elements give 3888 bytes and go to AllocateMemory, while 19 give 4104 bytes
    /// and go to uig. The limit 85401592933840516 keeps the product within 64 bits.
    /// </summary>
    internal static Block216* AllocateArrayStride216(Allocator216* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 85401592933840516UL)
        {
            uif();
        }

        byteCount = _Count * 216UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (Block216*)(memory);
    }

    /// <summary>
    /// Stride 136: 30 elements make 4080 bytes and take the small path, while 31 make 4216 bytes
    /// and take uig. The count limit is 135637824071393761.
    /// </summary>
    internal static Block136* AllocateArrayStride136(Allocator136* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 135637824071393761UL)
        {
            uif();
        }

        byteCount = _Count * 136UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (Block136*)(memory);
    }

    /// <summary>
    /// Stride 472, the second largest here, so the large path comes early: 8 elements give 3776
    /// bytes through AllocateMemory, but 9 give 4248 bytes through uig.
    /// </summary>
    internal static Block472* AllocateArrayStride472(Allocator472* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 39082084901927016UL)
        {
            uif();
        }

        byteCount = _Count * 472UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (Block472*)(memory);
    }

    /// <summary>
    /// Stride 296, returning axt. 13 elements give 3848 bytes and take the small path, while 14
    /// give 4144 bytes and take uig. The ang argument is not used.
    /// </summary>
    internal static axt* AllocateArrayStride296(ang* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 62320081330099836UL)
        {
            uif();
        }

        byteCount = _Count * 296UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (axt*)(memory);
    }

    /// <summary>
    /// Same 216-byte sizing and limit as AllocateArrayStride216, but the result is typed as axu; 19
    /// elements already reach the uig path at 4104 bytes.
    /// </summary>
    internal static axu* AllocateArrayStride216B(anj* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 85401592933840516UL)
        {
            uif();
        }

        byteCount = _Count * 216UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (axu*)(memory);
    }

    /// <summary>
    /// Stride 784, the largest here: 5 elements give 3920 bytes through AllocateMemory, and 6 give
    /// 4704 bytes through uig. The count limit is 23529010298098917.
    /// </summary>
    internal static axv* AllocateArrayStride784(anm* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 23529010298098917UL)
        {
            uif();
        }

        byteCount = _Count * 784UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (axv*)(memory);
    }

    /// <summary>
    /// Stride 368: 11 elements make 4048 bytes and take the small path, while 12 make 4416 bytes
    /// and take uig.
    /// </summary>
    internal static axw* AllocateArrayStride368(anp* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 50127021939428129UL)
        {
            uif();
        }

        byteCount = _Count * 368UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (axw*)(memory);
    }

    /// <summary>
    /// Same 40-byte arithmetic as AllocateArrayStride40, typed as axx; the split falls between 102
    /// and 103 elements.
    /// </summary>
    internal static axx* AllocateArrayStride40B(ans* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 461168601842738790UL)
        {
            uif();
        }

        byteCount = _Count * 40UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (axx*)(memory);
    }

    /// <summary>
    /// Stride 64: 63 elements make 4032 bytes and go to AllocateMemory, while 64 make exactly 4096
    /// bytes, which meets the at-or-above test and goes to uig. 288230376151711743 times 64 is 64
    /// less than 2 to the 64th.
    /// </summary>
    internal static axy* AllocateArrayStride64(anv* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 288230376151711743UL)
        {
            uif();
        }

        byteCount = _Count * 64UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (axy*)(memory);
    }

    /// <summary>
    /// Stride 176: 23 elements make 4048 bytes on the small path, while 24 make 4224 bytes through
    /// uig. Counts above 104811045873349725 go to uif.
    /// </summary>
    internal static axz* AllocateArrayStride176(anx* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (axz*)(memory);
    }

    /// <summary>
    /// Stride 168: 24 elements give 4032 bytes through AllocateMemory, while 25 give 4200 bytes
    /// through uig. The limit is 109802048057794950.
    /// </summary>
    internal static aya* AllocateArrayStride168(aoa* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 109802048057794950UL)
        {
            uif();
        }

        byteCount = _Count * 168UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (aya*)(memory);
    }

    /// <summary>
    /// Stride 208: 19 elements make 3952 bytes on the small path, while 20 make 4160 bytes through
    /// uig.
    /// </summary>
    internal static ayb* AllocateArrayStride208(aod* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 88686269585142075UL)
        {
            uif();
        }

        byteCount = _Count * 208UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayb*)(memory);
    }

    /// <summary>
    /// 176-byte variant typed as ayc; sizing and limit match AllocateArrayStride176, with the split
    /// between 23 and 24 elements.
    /// </summary>
    internal static ayc* AllocateArrayStride176B(aog* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayc*)(memory);
    }

    /// <summary>
    /// Stride 88: 46 elements make 4048 bytes on the small path, while 47 make 4136 bytes through
    /// uig. The limit 209622091746699450 is the 64-bit maximum divided by 88.
    /// </summary>
    internal static ayd* AllocateArrayStride88(aoj* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 209622091746699450UL)
        {
            uif();
        }

        byteCount = _Count * 88UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayd*)(memory);
    }

    /// <summary>
    /// Another 176-byte allocator, typed as aye; zero elements return null, and 24 or more take
    /// uig.
    /// </summary>
    internal static aye* AllocateArrayStride176C(aol* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (aye*)(memory);
    }

    /// <summary>
    /// Stride 160: 25 elements make 4000 bytes through AllocateMemory, while 26 make 4160 bytes
    /// through uig. The limit is 115292150460684697.
    /// </summary>
    internal static ayf* AllocateArrayStride160(aoo* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 115292150460684697UL)
        {
            uif();
        }

        byteCount = _Count * 160UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayf*)(memory);
    }

    /// <summary>
    /// 144-byte variant typed as ayg; 28 elements stay under 4096 bytes, and 29 cross it.
    /// </summary>
    internal static ayg* AllocateArrayStride144B(aor* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 128102389400760775UL)
        {
            uif();
        }

        byteCount = _Count * 144UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayg*)(memory);
    }

    /// <summary>
    /// Stride 152: 26 elements make 3952 bytes on the small path, while 27 make 4104 bytes through
    /// uig. Counts above 121360158379668102 go to uif.
    /// </summary>
    internal static ayh* AllocateArrayStride152(aou* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 121360158379668102UL)
        {
            uif();
        }

        byteCount = _Count * 152UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayh*)(memory);
    }

    /// <summary>
    /// 136-byte variant typed as ayi; the split sits between 30 and 31 elements, as in
    /// AllocateArrayStride136.
    /// </summary>
    internal static ayi* AllocateArrayStride136B(aox* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 135637824071393761UL)
        {
            uif();
        }

        byteCount = _Count * 136UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayi*)(memory);
    }

    /// <summary>
    /// 168-byte variant typed as ayj; 24 elements use AllocateMemory and 25 use uig.
    /// </summary>
    internal static ayj* AllocateArrayStride168B(apa* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 109802048057794950UL)
        {
            uif();
        }

        byteCount = _Count * 168UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayj*)(memory);
    }

    /// <summary>
    /// 144-byte variant typed as ayk; the apd argument is ignored, and only _Count shapes the
    /// result.
    /// </summary>
    internal static ayk* AllocateArrayStride144C(apd* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 128102389400760775UL)
        {
            uif();
        }

        byteCount = _Count * 144UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayk*)(memory);
    }

    /// <summary>
    /// Stride 112: 36 elements make 4032 bytes on the small path, while 37 make 4144 bytes through
    /// uig. The limit is 164703072086692425.
    /// </summary>
    internal static ayl* AllocateArrayStride112(apg* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 164703072086692425UL)
        {
            uif();
        }

        byteCount = _Count * 112UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayl*)(memory);
    }

    /// <summary>
    /// Stride 184: 22 elements make 4048 bytes through AllocateMemory, while 23 make 4232 bytes
    /// through uig. Counts above 100254043878856258 go to uif.
    /// </summary>
    internal static aym* AllocateArrayStride184(apj* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 100254043878856258UL)
        {
            uif();
        }

        byteCount = _Count * 184UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (aym*)(memory);
    }

    /// <summary>
    /// 176-byte variant typed as ayn, with the same limit and the same split at 24 elements.
    /// </summary>
    internal static ayn* AllocateArrayStride176D(apm* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayn*)(memory);
    }

    /// <summary>
    /// 176-byte variant typed as ayo; a zero count returns null without calling either allocator.
    /// </summary>
    internal static ayo* AllocateArrayStride176E(app* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayo*)(memory);
    }

    /// <summary>
    /// 168-byte variant typed as ayp, with the small-to-large split between 24 and 25 elements.
    /// </summary>
    internal static ayp* AllocateArrayStride168C(aps* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 109802048057794950UL)
        {
            uif();
        }

        byteCount = _Count * 168UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayp*)(memory);
    }

    /// <summary>
    /// 176-byte variant typed as ayq; the apv argument is not read.
    /// </summary>
    internal static ayq* AllocateArrayStride176F(apv* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayq*)(memory);
    }

    /// <summary>
    /// 200-byte variant typed as ayr; 21 elements at 4200 bytes are the first count to take uig.
    /// </summary>
    internal static ayr* AllocateArrayStride200B(apy* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 92233720368547758UL)
        {
            uif();
        }

        byteCount = _Count * 200UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayr*)(memory);
    }

    /// <summary>
    /// Stride 264: 15 elements make 3960 bytes on the small path, while 16 make 4224 bytes through
    /// uig. The limit is 69874030582233150.
    /// </summary>
    internal static ays* AllocateArrayStride264(aqb* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 69874030582233150UL)
        {
            uif();
        }

        byteCount = _Count * 264UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ays*)(memory);
    }

    /// <summary>
    /// 200-byte variant typed as ayt, with the same 92233720368547758 count limit as the other
    /// 200-byte allocators.
    /// </summary>
    internal static ayt* AllocateArrayStride200C(aqe* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 92233720368547758UL)
        {
            uif();
        }

        byteCount = _Count * 200UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayt*)(memory);
    }

    /// <summary>
    /// 112-byte variant typed as ayu; 37 elements are the first count to reach 4096 bytes or more.
    /// </summary>
    internal static ayu* AllocateArrayStride112B(aqh* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 164703072086692425UL)
        {
            uif();
        }

        byteCount = _Count * 112UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayu*)(memory);
    }

    /// <summary>
    /// 168-byte variant typed as ayv, with the same arithmetic as AllocateArrayStride168.
    /// </summary>
    internal static ayv* AllocateArrayStride168D(aqk* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 109802048057794950UL)
        {
            uif();
        }

        byteCount = _Count * 168UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayv*)(memory);
    }

    /// <summary>
    /// 184-byte variant typed as ayw; 23 elements at 4232 bytes go to uig.
    /// </summary>
    internal static ayw* AllocateArrayStride184B(aqn* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 100254043878856258UL)
        {
            uif();
        }

        byteCount = _Count * 184UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayw*)(memory);
    }

    /// <summary>
    /// Stride 192: 21 elements make 4032 bytes through AllocateMemory, while 22 make 4224 bytes
    /// through uig. The limit is 96076792050570581.
    /// </summary>
    internal static ayx* AllocateArrayStride192(aqq* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 96076792050570581UL)
        {
            uif();
        }

        byteCount = _Count * 192UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayx*)(memory);
    }

    /// <summary>
    /// 208-byte variant typed as ayy; the split falls between 19 and 20 elements.
    /// </summary>
    internal static ayy* AllocateArrayStride208B(aqt* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 88686269585142075UL)
        {
            uif();
        }

        byteCount = _Count * 208UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayy*)(memory);
    }

    /// <summary>
    /// 168-byte variant typed as ayz; counts above 109802048057794950 go to uif before sizing.
    /// </summary>
    internal static ayz* AllocateArrayStride168E(aqw* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 109802048057794950UL)
        {
            uif();
        }

        byteCount = _Count * 168UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (ayz*)(memory);
    }

    /// <summary>
    /// 184-byte variant typed as aza, with the same limit and split as the other 184-byte
    /// allocators.
    /// </summary>
    internal static aza* AllocateArrayStride184C(aqz* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 100254043878856258UL)
        {
            uif();
        }

        byteCount = _Count * 184UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (aza*)(memory);
    }

    /// <summary>
    /// 192-byte variant typed as azb; 22 elements are the first count to take uig.
    /// </summary>
    internal static azb* AllocateArrayStride192B(arc* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 96076792050570581UL)
        {
            uif();
        }

        byteCount = _Count * 192UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azb*)(memory);
    }

    /// <summary>
    /// 152-byte variant typed as azc; 27 elements at 4104 bytes cross the 4096 threshold.
    /// </summary>
    internal static azc* AllocateArrayStride152B(arf* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 121360158379668102UL)
        {
            uif();
        }

        byteCount = _Count * 152UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azc*)(memory);
    }

    /// <summary>
    /// 176-byte variant typed as azd; a zero count still returns null.
    /// </summary>
    internal static azd* AllocateArrayStride176G(ari* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azd*)(memory);
    }

    /// <summary>
    /// 152-byte variant typed as aze, with the same limit as AllocateArrayStride152.
    /// </summary>
    internal static aze* AllocateArrayStride152C(arl* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 121360158379668102UL)
        {
            uif();
        }

        byteCount = _Count * 152UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (aze*)(memory);
    }

    /// <summary>
    /// 232-byte variant typed as azf; 18 elements at 4176 bytes take uig.
    /// </summary>
    internal static azf* AllocateArrayStride232B(aro* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 79511827903920481UL)
        {
            uif();
        }

        byteCount = _Count * 232UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azf*)(memory);
    }

    /// <summary>
    /// 40-byte variant typed as azg; the 461168601842738790 limit and the 102/103 split are
    /// unchanged.
    /// </summary>
    internal static azg* AllocateArrayStride40C(arr* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 461168601842738790UL)
        {
            uif();
        }

        byteCount = _Count * 40UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azg*)(memory);
    }

    /// <summary>
    /// 160-byte variant typed as azh; 26 elements are the first count on the large path.
    /// </summary>
    internal static azh* AllocateArrayStride160B(art* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 115292150460684697UL)
        {
            uif();
        }

        byteCount = _Count * 160UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azh*)(memory);
    }

    /// <summary>
    /// 144-byte variant typed as azi; the arw argument is not used.
    /// </summary>
    internal static azi* AllocateArrayStride144D(arw* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 128102389400760775UL)
        {
            uif();
        }

        byteCount = _Count * 144UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azi*)(memory);
    }

    /// <summary>
    /// 152-byte variant typed as azj; it follows the same three-way size choice as every other
    /// allocator.
    /// </summary>
    internal static azj* AllocateArrayStride152D(arz* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 121360158379668102UL)
        {
            uif();
        }

        byteCount = _Count * 152UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azj*)(memory);
    }

    /// <summary>
    /// 152-byte variant typed as azk; 26 elements use AllocateMemory and 27 use uig.
    /// </summary>
    internal static azk* AllocateArrayStride152E(asc* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 121360158379668102UL)
        {
            uif();
        }

        byteCount = _Count * 152UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azk*)(memory);
    }

    /// <summary>
    /// 176-byte variant typed as azl; counts above 104811045873349725 go to uif first.
    /// </summary>
    internal static azl* AllocateArrayStride176H(asf* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 104811045873349725UL)
        {
            uif();
        }

        byteCount = _Count * 176UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azl*)(memory);
    }

    /// <summary>
    /// 144-byte variant typed as azm, the last 144-byte allocator here; the split is still between
    /// 28 and 29 elements.
    /// </summary>
    internal static azm* AllocateArrayStride144E(asi* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 128102389400760775UL)
        {
            uif();
        }

        byteCount = _Count * 144UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (azm*)(memory);
    }

    /// <summary>
    /// Only reinterprets the pointer type; the address is unchanged and no layout or null check
    /// happens.
    /// </summary>
    internal static ShapeBaseA* CastToAgi(NativeRangeSource* s)
    {
        return (ShapeBaseA*)s;
    }

    /// <summary>
    /// Stride 32: 127 elements make 4064 bytes through AllocateMemory, while 128 make exactly 4096
    /// bytes and take uig. 576460752303423487 times 32 is 32 less than 2 to the 64th.
    /// </summary>
    internal static NativeIteratorResult* AllocateArrayStride32(Allocator32* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 576460752303423487UL)
        {
            uif();
        }

        byteCount = _Count * 32UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (NativeIteratorResult*)(memory);
    }

    /// <summary>
    /// Same plain pointer reinterpretation as CastToAgi, for the alternate range source type.
    /// </summary>
    internal static ShapeBaseC* CastToAgl(NativeRangeSourceAlt* s)
    {
        return (ShapeBaseC*)s;
    }

    /// <summary>
    /// 64-byte allocator typed as NativeIteratorResultAlt; 64 elements make exactly 4096 bytes and
    /// go to uig. The MapRef argument is unused.
    /// </summary>
    internal static NativeIteratorResultAlt* AllocateArrayStride64B(MapRef* s, ulong _Count)
    {
        void* memory;
        ulong byteCount;

        if (_Count > 288230376151711743UL)
        {
            uif();
        }

        byteCount = _Count * 64UL;
        if (byteCount >= 4096UL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0UL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }

        return (NativeIteratorResultAlt*)(memory);
    }

    /// <summary>
    /// Returns the argument pointer unchanged; the Arg and Val forms for each type behave
    /// identically.
    /// </summary>
    internal static IfcActorRole* PassThroughIfcActorRoleArg(IfcActorRole* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Value form of the actor-role identity; it gives back the same address it receives.
    /// </summary>
    internal static IfcActorRole* PassThroughIfcActorRoleVal(IfcActorRole* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Identity for an axis-1 placement pointer; no fields are read, so null passes through.
    /// </summary>
    internal static IfcAxis1Placement* PassThroughIfcAxis1PlacementArg(IfcAxis1Placement* _Arg)
    {
        return _Arg;
    }

    internal static IfcAxis1Placement* PassThroughIfcAxis1PlacementVal(IfcAxis1Placement* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Identity for a 2D placement pointer; the Arg and Val variants differ only in the parameter
    /// name.
    /// </summary>
    internal static IfcAxis2Placement2D* PassThroughIfcAxis2Placement2DArg(IfcAxis2Placement2D* _Arg)
    {
        return _Arg;
    }

    internal static IfcAxis2Placement2D* PassThroughIfcAxis2Placement2DVal(IfcAxis2Placement2D* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Identity for a 3D placement pointer; the caller keeps ownership of the pointed-to object.
    /// </summary>
    internal static IfcAxis2Placement3D* PassThroughIfcAxis2Placement3DArg(IfcAxis2Placement3D* _Arg)
    {
        return _Arg;
    }

    internal static IfcAxis2Placement3D* PassThroughIfcAxis2Placement3DVal(IfcAxis2Placement3D* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Identity for an owner-history pointer; returning it makes no copy of the history record.
    /// </summary>
    internal static IfcOwnerHistory* PassThroughIfcOwnerHistoryArg(IfcOwnerHistory* _Arg)
    {
        return _Arg;
    }

    internal static IfcOwnerHistory* PassThroughIfcOwnerHistoryVal(IfcOwnerHistory* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Identity for an application pointer, matching the other Arg helpers.
    /// </summary>
    internal static IfcApplication* PassThroughIfcApplicationArg(IfcApplication* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Value form of the application identity, the last helper here; it returns _Val unchanged.
    /// </summary>
    internal static IfcApplication* PassThroughIfcApplicationVal(IfcApplication* _Val)
    {
        return _Val;
    }
    #endregion
}
