internal partial class Module1
{
    internal static unsafe NativeLayouts.Block472** PassThroughPointerGroup01Arg(NativeLayouts.Block472** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.axt** PassThroughPointerGroup02(NativeLayouts.axt** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup02ToVoid(NativeLayouts.axt** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.axt** PassThroughPointerGroup02Arg(NativeLayouts.axt** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.axu** PassThroughPointerGroup03(NativeLayouts.axu** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup03ToVoid(NativeLayouts.axu** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.axu** PassThroughPointerGroup03Arg(NativeLayouts.axu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.axv** PassThroughPointerGroup04(NativeLayouts.axv** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup04ToVoid(NativeLayouts.axv** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.axv** PassThroughPointerGroup04Arg(NativeLayouts.axv** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.axw** PassThroughPointerGroup05(NativeLayouts.axw** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup05ToVoid(NativeLayouts.axw** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.axw** PassThroughPointerGroup05Arg(NativeLayouts.axw** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.axx** PassThroughPointerGroup06(NativeLayouts.axx** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup06ToVoid(NativeLayouts.axx** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.axx** PassThroughPointerGroup06Arg(NativeLayouts.axx** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.axy** PassThroughPointerGroup07(NativeLayouts.axy** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup07ToVoid(NativeLayouts.axy** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.axy** PassThroughPointerGroup07Arg(NativeLayouts.axy** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.axz** PassThroughPointerGroup08(NativeLayouts.axz** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup08ToVoid(NativeLayouts.axz** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.axz** PassThroughPointerGroup08Arg(NativeLayouts.axz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.aya** PassThroughPointerGroup09(NativeLayouts.aya** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup09ToVoid(NativeLayouts.aya** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.aya** PassThroughPointerGroup09Arg(NativeLayouts.aya** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayb** PassThroughPointerGroup10(NativeLayouts.ayb** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup10ToVoid(NativeLayouts.ayb** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayb** PassThroughPointerGroup10Arg(NativeLayouts.ayb** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayc** PassThroughPointerGroup11(NativeLayouts.ayc** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup11ToVoid(NativeLayouts.ayc** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayc** PassThroughPointerGroup11Arg(NativeLayouts.ayc** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayd** PassThroughPointerGroup12(NativeLayouts.ayd** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup12ToVoid(NativeLayouts.ayd** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayd** PassThroughPointerGroup12Arg(NativeLayouts.ayd** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.aye** PassThroughPointerGroup13(NativeLayouts.aye** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup13ToVoid(NativeLayouts.aye** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.aye** PassThroughPointerGroup13Arg(NativeLayouts.aye** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayf** PassThroughPointerGroup14(NativeLayouts.ayf** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup14ToVoid(NativeLayouts.ayf** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayf** PassThroughPointerGroup14Arg(NativeLayouts.ayf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayg** PassThroughPointerGroup15(NativeLayouts.ayg** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup15ToVoid(NativeLayouts.ayg** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayg** PassThroughPointerGroup15Arg(NativeLayouts.ayg** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayh** PassThroughPointerGroup16(NativeLayouts.ayh** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup16ToVoid(NativeLayouts.ayh** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayh** PassThroughPointerGroup16Arg(NativeLayouts.ayh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayi** PassThroughPointerGroup17(NativeLayouts.ayi** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup17ToVoid(NativeLayouts.ayi** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayi** PassThroughPointerGroup17Arg(NativeLayouts.ayi** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayj** PassThroughPointerGroup18(NativeLayouts.ayj** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup18ToVoid(NativeLayouts.ayj** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayj** PassThroughPointerGroup18Arg(NativeLayouts.ayj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayk** PassThroughPointerGroup19(NativeLayouts.ayk** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup19ToVoid(NativeLayouts.ayk** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayk** PassThroughPointerGroup19Arg(NativeLayouts.ayk** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayl** PassThroughPointerGroup20(NativeLayouts.ayl** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup20ToVoid(NativeLayouts.ayl** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayl** PassThroughPointerGroup20Arg(NativeLayouts.ayl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.aym** PassThroughPointerGroup21(NativeLayouts.aym** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup21ToVoid(NativeLayouts.aym** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.aym** PassThroughPointerGroup21Arg(NativeLayouts.aym** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayn** PassThroughPointerGroup22(NativeLayouts.ayn** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup22ToVoid(NativeLayouts.ayn** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayn** PassThroughPointerGroup22Arg(NativeLayouts.ayn** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayo** PassThroughPointerGroup23(NativeLayouts.ayo** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup23ToVoid(NativeLayouts.ayo** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayo** PassThroughPointerGroup23Arg(NativeLayouts.ayo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayp** PassThroughPointerGroup24(NativeLayouts.ayp** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup24ToVoid(NativeLayouts.ayp** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayp** PassThroughPointerGroup24Arg(NativeLayouts.ayp** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayq** PassThroughPointerGroup25(NativeLayouts.ayq** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup25ToVoid(NativeLayouts.ayq** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayq** PassThroughPointerGroup25Arg(NativeLayouts.ayq** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayr** PassThroughPointerGroup26(NativeLayouts.ayr** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup26ToVoid(NativeLayouts.ayr** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayr** PassThroughPointerGroup26Arg(NativeLayouts.ayr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ays** PassThroughPointerGroup27(NativeLayouts.ays** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup27ToVoid(NativeLayouts.ays** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ays** PassThroughPointerGroup27Arg(NativeLayouts.ays** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayt** PassThroughPointerGroup28(NativeLayouts.ayt** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup28ToVoid(NativeLayouts.ayt** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayt** PassThroughPointerGroup28Arg(NativeLayouts.ayt** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayu** PassThroughPointerGroup29(NativeLayouts.ayu** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup29ToVoid(NativeLayouts.ayu** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayu** PassThroughPointerGroup29Arg(NativeLayouts.ayu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayv** PassThroughPointerGroup30(NativeLayouts.ayv** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup30ToVoid(NativeLayouts.ayv** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayv** PassThroughPointerGroup30Arg(NativeLayouts.ayv** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayw** PassThroughPointerGroup31(NativeLayouts.ayw** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup31ToVoid(NativeLayouts.ayw** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayw** PassThroughPointerGroup31Arg(NativeLayouts.ayw** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayx** PassThroughPointerGroup32(NativeLayouts.ayx** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup32ToVoid(NativeLayouts.ayx** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayx** PassThroughPointerGroup32Arg(NativeLayouts.ayx** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayy** PassThroughPointerGroup33(NativeLayouts.ayy** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup33ToVoid(NativeLayouts.ayy** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayy** PassThroughPointerGroup33Arg(NativeLayouts.ayy** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ayz** PassThroughPointerGroup34(NativeLayouts.ayz** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup34ToVoid(NativeLayouts.ayz** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.ayz** PassThroughPointerGroup34Arg(NativeLayouts.ayz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.aza** PassThroughPointerGroup35(NativeLayouts.aza** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup35ToVoid(NativeLayouts.aza** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.aza** PassThroughPointerGroup35Arg(NativeLayouts.aza** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azb** PassThroughPointerGroup36(NativeLayouts.azb** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup36ToVoid(NativeLayouts.azb** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azb** PassThroughPointerGroup36Arg(NativeLayouts.azb** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azc** PassThroughPointerGroup37(NativeLayouts.azc** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup37ToVoid(NativeLayouts.azc** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azc** PassThroughPointerGroup37Arg(NativeLayouts.azc** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azd** PassThroughPointerGroup38(NativeLayouts.azd** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup38ToVoid(NativeLayouts.azd** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azd** PassThroughPointerGroup38Arg(NativeLayouts.azd** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.aze** PassThroughPointerGroup39(NativeLayouts.aze** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup39ToVoid(NativeLayouts.aze** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.aze** PassThroughPointerGroup39Arg(NativeLayouts.aze** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azf** PassThroughPointerGroup40(NativeLayouts.azf** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup40ToVoid(NativeLayouts.azf** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azf** PassThroughPointerGroup40Arg(NativeLayouts.azf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azg** PassThroughPointerGroup41(NativeLayouts.azg** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup41ToVoid(NativeLayouts.azg** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azg** PassThroughPointerGroup41Arg(NativeLayouts.azg** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azh** PassThroughPointerGroup42(NativeLayouts.azh** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup42ToVoid(NativeLayouts.azh** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azh** PassThroughPointerGroup42Arg(NativeLayouts.azh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azi** PassThroughPointerGroup43(NativeLayouts.azi** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup43ToVoid(NativeLayouts.azi** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azi** PassThroughPointerGroup43Arg(NativeLayouts.azi** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azj** PassThroughPointerGroup44(NativeLayouts.azj** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup44ToVoid(NativeLayouts.azj** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azj** PassThroughPointerGroup44Arg(NativeLayouts.azj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azk** PassThroughPointerGroup45(NativeLayouts.azk** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup45ToVoid(NativeLayouts.azk** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azk** PassThroughPointerGroup45Arg(NativeLayouts.azk** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azl** PassThroughPointerGroup46(NativeLayouts.azl** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup46ToVoid(NativeLayouts.azl** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azl** PassThroughPointerGroup46Arg(NativeLayouts.azl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.azm** PassThroughPointerGroup47(NativeLayouts.azm** _Val)
    {
        return _Val;
    }

    internal static unsafe void* PointerGroup47ToVoid(NativeLayouts.azm** _It)
    {
        return _It;
    }

    internal static unsafe NativeLayouts.azm** PassThroughPointerGroup47Arg(NativeLayouts.azm** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpCopyHandle( NativeLayouts.ShapeBaseA* s, NativeLayouts.NativeIteratorResult* _Ptr)
    {
       
    }
    
    internal static unsafe void NoOpAssignHandle( NativeLayouts.ShapeBaseC* s, NativeLayouts.NativeIteratorResultAlt* _Ptr)
    {
       
    }
    
    internal static unsafe void ReleaseStoredHandle( NativeLayouts.bqd* s)
    {
       ulong t = (ulong)(*(long*)s);
       if (t != 0ul)
       {
          
          zyc( (ulong)(*(long*)s));
       }
    }
    
    internal static unsafe NativeLayouts.avd* CastAmfToAvd( NativeLayouts.LongBlock87* s)
    {
       return (NativeLayouts.avd*)s;
    }
    
    internal static unsafe NativeLayouts.avd* PassThroughAvdWithAllocator( NativeLayouts.avd* s,  NativeLayouts.avd* _Al)
    {
       return s;
    }
    
    /// <summary>
    /// Same reinterpretation for avg: the address is kept, the static type becomes avd*, and
    /// nothing about the avg memory is checked or read.
    /// </summary>
    internal static unsafe NativeLayouts.avd* CastAvgToAvd( NativeLayouts.avg* s)
    {
       return (NativeLayouts.avd*)s;
    }
    
    /// <summary>
    /// Sizes a block as _Count times eight bytes and picks one of two allocation routes by that
    /// size; s is not read, so only _Count decides the result.
    /// </summary>
    internal static unsafe NativeLayouts.ave* AllocateEightByteBlocks( NativeLayouts.avd* s, ulong _Count)
    {
       // 2305843009213693951 is the largest ulong that still fits in 64 bits after multiplying by
       // eight: 2305843009213693951 * 8 = 18446744073709551608, eight below the ulong maximum,
       // while the next count would wrap. Larger counts go to uif before any size is computed.
       if (_Count > 2305843009213693951ul)
       {
          
          uif();
       }
       
       // Byte size of the request: _Count 3 gives 24, _Count 512 gives 4096.
       ulong t = _Count * 8ul;
       void* x;
       // Requests of 4096 bytes or more take the uig route. _Count 512 gives exactly 4096 and goes
       // here, while 511 gives 4088 and goes to AllocateMemory below.
       if (t >= 4096ul)
       {
          x = uig( t);
       }
       
       else
       {
          // t is zero only when _Count is zero, because every nonzero count at or below the limit
          // above gives a nonzero product, so a zero count never reaches an allocator.
          if (t != 0ul)
          {
             
             // Sizes from 8 to 4088 bytes come here, always a multiple of eight.
             x = AllocateMemory( t);
          }
          
          else
          {
             // A zero count yields a null result with no allocation call, so callers must accept
             // null as the empty block.
             x = null;
          }
          
       }
       
       // Whichever route was taken, the raw address is returned typed as ave*, and this method
       // writes nothing into the block.
       return (NativeLayouts.ave*)x;
    }
    
    /// <summary>
    /// Each Cast...ToVoid from here to the end turns one typed pointer into void* through C#'s
    /// implicit conversion. The address is unchanged, a null argument comes back null, and the
    /// pointee is never read.
    /// </summary>
    internal static unsafe void* CastIfcActorRoleToVoid( IfcExportSDK.IfcActorRole* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// C# has no implicit conversion between pointers to different pointee types, but every one
    /// converts implicitly to void*. That shared type lets an IfcAxis1Placement address sit in the
    /// same slot as the other Ifc addresses here.
    /// </summary>
    internal static unsafe void* CastIfcAxis1PlacementToVoid( IfcExportSDK.IfcAxis1Placement* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcAxis2Placement2DToVoid( IfcExportSDK.IfcAxis2Placement2D* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// After conversion nothing distinguishes an IfcAxis2Placement3D address from an
    /// IfcAxis2Placement2D one, so code that later casts the void* back must know which of the two
    /// it holds.
    /// </summary>
    internal static unsafe void* CastIfcAxis2Placement3DToVoid( IfcExportSDK.IfcAxis2Placement3D* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// Only unmanaged types may be pointer targets in C#, so IfcOwnerHistory, like every Ifc type
    /// cast here, holds no managed references that the garbage collector would track.
    /// </summary>
    internal static unsafe void* CastIfcOwnerHistoryToVoid( IfcExportSDK.IfcOwnerHistory* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcApplicationToVoid( IfcExportSDK.IfcApplication* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcLocalPlacementToVoid( IfcExportSDK.IfcLocalPlacement* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElementTypeToVoid( IfcExportSDK.IfcElementType* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPersonAndOrganizationToVoid( IfcExportSDK.IfcPersonAndOrganization* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The profile types come from the IfcExportSDK.Profile namespace. The conversion works the
    /// same as for the root namespace types, since a namespace plays no part in a pointer
    /// conversion.
    /// </summary>
    internal static unsafe void* CastIfcArbitraryClosedProfileDefToVoid( IfcExportSDK.Profile.IfcArbitraryClosedProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcArbitraryProfileDefWithVoidsToVoid( IfcExportSDK.Profile.IfcArbitraryProfileDefWithVoids* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcArbitraryOpenProfileDefToVoid( IfcExportSDK.Profile.IfcArbitraryOpenProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcAsymmetricIShapeProfileDefToVoid( IfcExportSDK.Profile.IfcAsymmetricIShapeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCircleHollowProfileDefToVoid( IfcExportSDK.Profile.IfcCircleHollowProfileDef* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// IfcCircleProfileDef* and IfcCircleHollowProfileDef* both become bare addresses. If the two
    /// pointers hold the same address, their void* results compare equal with == even though the
    /// source types differ.
    /// </summary>
    internal static unsafe void* CastIfcCircleProfileDefToVoid( IfcExportSDK.Profile.IfcCircleProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcIShapeProfileDefToVoid( IfcExportSDK.Profile.IfcIShapeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcLShapeProfileDefToVoid( IfcExportSDK.Profile.IfcLShapeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcTShapeProfileDefToVoid( IfcExportSDK.Profile.IfcTShapeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcTrapeziumProfileDefToVoid( IfcExportSDK.Profile.IfcTrapeziumProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcUShapeProfileDefToVoid( IfcExportSDK.Profile.IfcUShapeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcZShapeProfileDefToVoid( IfcExportSDK.Profile.IfcZShapeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCShapeProfileDefToVoid( IfcExportSDK.Profile.IfcCShapeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcRectangleProfileDefToVoid( IfcExportSDK.Profile.IfcRectangleProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcEllipseProfileDefToVoid( IfcExportSDK.Profile.IfcEllipseProfileDef* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// Only the address of the IfcCompositeProfileDef itself is returned; any profile it may refer
    /// to is not followed or touched.
    /// </summary>
    internal static unsafe void* CastIfcCompositeProfileDefToVoid( IfcExportSDK.Profile.IfcCompositeProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcRectangleHollowProfileDefToVoid( IfcExportSDK.Profile.IfcRectangleHollowProfileDef* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcRoundedRectangleProfileDefToVoid( IfcExportSDK.Profile.IfcRoundedRectangleProfileDef* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The unit casts start here. As with the others, the call neither copies the IfcSIUnit memory
    /// nor keeps it alive, so its owner decides how long the void* stays meaningful.
    /// </summary>
    internal static unsafe void* CastIfcSIUnitToVoid( IfcExportSDK.IfcSIUnit* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDerivedUnitToVoid( IfcExportSDK.IfcDerivedUnit* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDerivedUnitElementToVoid( IfcExportSDK.IfcDerivedUnitElement* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcSurfaceStyleToVoid( IfcExportSDK.IfcSurfaceStyle* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcSurfaceStyleRenderingToVoid( IfcExportSDK.IfcSurfaceStyleRendering* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// Each geometry conversion takes constant time whatever the size of the IfcCurve data behind
    /// the pointer, since only the address is moved.
    /// </summary>
    internal static unsafe void* CastIfcCurveToVoid( IfcExportSDK.IfcCurve* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPlaneToVoid( IfcExportSDK.IfcPlane* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcVectorToVoid( IfcExportSDK.IfcVector* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcLineToVoid( IfcExportSDK.IfcLine* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCurveBoundedPlaneToVoid( IfcExportSDK.IfcCurveBoundedPlane* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcSurfaceOfLinearExtrusionToVoid( IfcExportSDK.IfcSurfaceOfLinearExtrusion* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcSweptDiskSolidToVoid( IfcExportSDK.IfcSweptDiskSolid* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcProductDefinitionShapeToVoid( IfcExportSDK.IfcProductDefinitionShape* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcMappedItemToVoid( IfcExportSDK.IfcMappedItem* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The 3D and non-uniform 3D transformation operator casts are separate methods because their
    /// parameter types differ. For a given address their bodies and results are the same.
    /// </summary>
    internal static unsafe void* CastIfcCartesianTransformationOperator3DToVoid( IfcExportSDK.IfcCartesianTransformationOperator3D* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCartesianTransformationOperator3DnonUniformToVoid( IfcExportSDK.IfcCartesianTransformationOperator3DnonUniform* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcGridAxisToVoid( IfcExportSDK.IfcGridAxis* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The bounded, list, single and table property values each become a void* with the same
    /// address, so a container of void* can hold any mix of them without boxing.
    /// </summary>
    internal static unsafe void* CastIfcPropertyBoundedValueToVoid( IfcExportSDK.IfcPropertyBoundedValue* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPropertyListValueToVoid( IfcExportSDK.IfcPropertyListValue* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPropertySingleValueToVoid( IfcExportSDK.IfcPropertySingleValue* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPropertyTableValueToVoid( IfcExportSDK.IfcPropertyTableValue* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPropertySetToVoid( IfcExportSDK.IfcPropertySet* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The quantity casts for area, volume, count, length, time and weight follow. None reads the
    /// quantity's value, so an IfcQuantityArea whose fields were never set still converts without
    /// any effect.
    /// </summary>
    internal static unsafe void* CastIfcQuantityAreaToVoid( IfcExportSDK.IfcQuantityArea* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcQuantityVolumeToVoid( IfcExportSDK.IfcQuantityVolume* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcQuantityCountToVoid( IfcExportSDK.IfcQuantityCount* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcQuantityLengthToVoid( IfcExportSDK.IfcQuantityLength* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcQuantityTimeToVoid( IfcExportSDK.IfcQuantityTime* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcQuantityWeightToVoid( IfcExportSDK.IfcQuantityWeight* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElementQuantityToVoid( IfcExportSDK.IfcElementQuantity* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// A null IfcRepresentationMap pointer yields a null void*, which the caller can test with ==
    /// null after conversion.
    /// </summary>
    internal static unsafe void* CastIfcRepresentationMapToVoid( IfcExportSDK.IfcRepresentationMap* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcGeometricCurveSetToVoid( IfcExportSDK.IfcGeometricCurveSet* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcOpenShellToVoid( IfcExportSDK.IfcOpenShell* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcClosedShellToVoid( IfcExportSDK.IfcClosedShell* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcExtrudedAreaSolidToVoid( IfcExportSDK.IfcExtrudedAreaSolid* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcHalfSpaceSolidToVoid( IfcExportSDK.IfcHalfSpaceSolid* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcRevolvedAreaSolidToVoid( IfcExportSDK.IfcRevolvedAreaSolid* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcConversionBasedUnitToVoid( IfcExportSDK.IfcConversionBasedUnit* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcUnitAssignmentToVoid( IfcExportSDK.IfcUnitAssignment* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The coordinates behind the IfcCartesianPoint pointer stay where they are. Once the void* is
    /// cast back, it shows changes made through the original pointer after the call, because both
    /// name one location.
    /// </summary>
    internal static unsafe void* CastIfcCartesianPointToVoid( IfcExportSDK.IfcCartesianPoint* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDirectionToVoid( IfcExportSDK.IfcDirection* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDistributionPortToVoid( IfcExportSDK.IfcDistributionPort* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcBuildingElementProxyToVoid( IfcExportSDK.IfcBuildingElementProxy* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcBuildingSystemToVoid( IfcExportSDK.IfcBuildingSystem* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCoveringToVoid( IfcExportSDK.IfcCovering* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDistributionSystemToVoid( IfcExportSDK.IfcDistributionSystem* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcGridToVoid( IfcExportSDK.IfcGrid* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The structural element casts cover IfcExportSDK.Structural types from IfcBeam through
    /// IfcWindow. Each is a separate method named for its parameter type, and all have the same
    /// body.
    /// </summary>
    internal static unsafe void* CastIfcBeamToVoid( IfcExportSDK.Structural.IfcBeam* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCaissonFoundationToVoid( IfcExportSDK.Structural.IfcCaissonFoundation* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcColumnToVoid( IfcExportSDK.Structural.IfcColumn* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDiscreteAccessoryToVoid( IfcExportSDK.Structural.IfcDiscreteAccessory* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDoorToVoid( IfcExportSDK.Structural.IfcDoor* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElementAssemblyToVoid( IfcExportSDK.Structural.IfcElementAssembly* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcFastenerToVoid( IfcExportSDK.Structural.IfcFastener* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcFootingToVoid( IfcExportSDK.Structural.IfcFooting* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcMechanicalFastenerToVoid( IfcExportSDK.Structural.IfcMechanicalFastener* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPileToVoid( IfcExportSDK.Structural.IfcPile* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPlateToVoid( IfcExportSDK.Structural.IfcPlate* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The reinforcing bar and mesh are distinct pointee types, so passing an IfcReinforcingMesh*
    /// to CastIfcReinforcingBarToVoid fails to compile. Only an explicit pointer cast would get
    /// past that.
    /// </summary>
    internal static unsafe void* CastIfcReinforcingBarToVoid( IfcExportSDK.Structural.IfcReinforcingBar* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcReinforcingMeshToVoid( IfcExportSDK.Structural.IfcReinforcingMesh* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcSlabToVoid( IfcExportSDK.Structural.IfcSlab* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcTendonAnchorToVoid( IfcExportSDK.Structural.IfcTendonAnchor* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcTendonToVoid( IfcExportSDK.Structural.IfcTendon* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcWallToVoid( IfcExportSDK.Structural.IfcWall* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcWindowToVoid( IfcExportSDK.Structural.IfcWindow* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The context, group, map conversion and following types come from the root IfcExportSDK
    /// namespace again, and the behavior is unchanged.
    /// </summary>
    internal static unsafe void* CastIfcGeometricRepresentationContextToVoid( IfcExportSDK.IfcGeometricRepresentationContext* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcGroupToVoid( IfcExportSDK.IfcGroup* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcMapConversionToVoid( IfcExportSDK.IfcMapConversion* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcOpeningElementToVoid( IfcExportSDK.IfcOpeningElement* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcOrganizationToVoid( IfcExportSDK.IfcOrganization* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPostalAddressToVoid( IfcExportSDK.IfcPostalAddress* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcPersonToVoid( IfcExportSDK.IfcPerson* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The call takes no lock and touches no shared field, so another thread writing the
    /// IfcProjectedCRS pointee at the same time does not change the returned address.
    /// </summary>
    internal static unsafe void* CastIfcProjectedCRSToVoid( IfcExportSDK.IfcProjectedCRS* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcProvisionForSpaceToVoid( IfcExportSDK.IfcProvisionForSpace* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcProvisionForVoidToVoid( IfcExportSDK.IfcProvisionForVoid* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcShadingDeviceToVoid( IfcExportSDK.IfcShadingDevice* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcVirtualElementToVoid( IfcExportSDK.IfcVirtualElement* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcZoneToVoid( IfcExportSDK.IfcZone* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The MEP casts from IfcExportSDK.MEP run from IfcActuator to IfcFan. Each maps one pointer to
    /// void* and nothing else, and keeps the pointer width of the process.
    /// </summary>
    internal static unsafe void* CastIfcActuatorToVoid( IfcExportSDK.MEP.IfcActuator* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcAlarmToVoid( IfcExportSDK.MEP.IfcAlarm* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcAirTerminalToVoid( IfcExportSDK.MEP.IfcAirTerminal* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcAirTerminalBoxToVoid( IfcExportSDK.MEP.IfcAirTerminalBox* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcAirToAirHeatRecoveryToVoid( IfcExportSDK.MEP.IfcAirToAirHeatRecovery* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcAudioVisualApplianceToVoid( IfcExportSDK.MEP.IfcAudioVisualAppliance* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcBoilerToVoid( IfcExportSDK.MEP.IfcBoiler* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcBurnerToVoid( IfcExportSDK.MEP.IfcBurner* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCableCarrierFittingToVoid( IfcExportSDK.MEP.IfcCableCarrierFitting* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCableCarrierSegmentToVoid( IfcExportSDK.MEP.IfcCableCarrierSegment* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCableSegmentToVoid( IfcExportSDK.MEP.IfcCableSegment* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCableFittingToVoid( IfcExportSDK.MEP.IfcCableFitting* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcChillerToVoid( IfcExportSDK.MEP.IfcChiller* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCoilToVoid( IfcExportSDK.MEP.IfcCoil* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCommunicationsApplianceToVoid( IfcExportSDK.MEP.IfcCommunicationsAppliance* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCompressorToVoid( IfcExportSDK.MEP.IfcCompressor* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCondenserToVoid( IfcExportSDK.MEP.IfcCondenser* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcControllerToVoid( IfcExportSDK.MEP.IfcController* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCooledBeamToVoid( IfcExportSDK.MEP.IfcCooledBeam* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcCoolingTowerToVoid( IfcExportSDK.MEP.IfcCoolingTower* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDamperToVoid( IfcExportSDK.MEP.IfcDamper* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// The conversion needs no knowledge of the IfcDistributionChamberElement size, so it behaves
    /// the same whatever layout that type has.
    /// </summary>
    internal static unsafe void* CastIfcDistributionChamberElementToVoid( IfcExportSDK.MEP.IfcDistributionChamberElement* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDuctFittingToVoid( IfcExportSDK.MEP.IfcDuctFitting* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDuctSegmentToVoid( IfcExportSDK.MEP.IfcDuctSegment* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcDuctSilencerToVoid( IfcExportSDK.MEP.IfcDuctSilencer* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElectricApplianceToVoid( IfcExportSDK.MEP.IfcElectricAppliance* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElectricDistributionBoardToVoid( IfcExportSDK.MEP.IfcElectricDistributionBoard* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElectricFlowStorageDeviceToVoid( IfcExportSDK.MEP.IfcElectricFlowStorageDevice* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElectricGeneratorToVoid( IfcExportSDK.MEP.IfcElectricGenerator* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcElectricMotorToVoid( IfcExportSDK.MEP.IfcElectricMotor* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// A caller holding only this void* cannot recover the IfcElectricTimeControl type at run time,
    /// because pointers carry no type tag. The type must travel alongside the address by other
    /// means.
    /// </summary>
    internal static unsafe void* CastIfcElectricTimeControlToVoid( IfcExportSDK.MEP.IfcElectricTimeControl* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcEngineToVoid( IfcExportSDK.MEP.IfcEngine* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcEvaporativeCoolerToVoid( IfcExportSDK.MEP.IfcEvaporativeCooler* _It)
    {
       return _It;
    }
    
    internal static unsafe void* CastIfcEvaporatorToVoid( IfcExportSDK.MEP.IfcEvaporator* _It)
    {
       return _It;
    }
    
    /// <summary>
    /// An IfcFan pointer comes back as void* at the same address, and null stays null.
    /// </summary>
    internal static unsafe void* CastIfcFanToVoid( IfcExportSDK.MEP.IfcFan* _It)
    {
       return _It;
    }
}
