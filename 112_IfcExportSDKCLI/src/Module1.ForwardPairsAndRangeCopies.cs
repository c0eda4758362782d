internal partial class Module1
{
    /// <summary>
    /// Ignores its argument and always returns the same fixed constant. GetMaxElementCountAgg
    /// returns the identical value, and CopyRangeAfo reinterprets a LongBlock98 as an AggregateRef,
    /// so both views of one block report one limit. The value differs from the 1152921504606846975
    /// limit returned by the curve, surface and array getters below, so the two families must not
    /// be swapped.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountWide(NativeLayouts.LongBlock98* s)
    {
        return 768614336404564650L;
    }

    /// <summary>
    /// Returns the same pointer it receives, with no check and no dereference. A null argument
    /// comes back as null, and the caller keeps whatever ownership it had.
    /// </summary>
    internal unsafe static NativeLayouts.AggregateRef* PassThroughAgg(NativeLayouts.AggregateRef* s)
    {
        return s;
    }

    /// <summary>
    /// Hands one address to aasv under two pointer types at once, an amg view and an Allocator56
    /// view. A C# pointer cast never moves the address, so both arguments alias the same first byte
    /// of s. Any write aasv makes through one view is visible through the other. Every ForwardPair
    /// method down to ForwardPairAmc follows this shape, each with its own source type, view pair
    /// and callee.
    /// </summary>
    internal unsafe static void ForwardPairAju(NativeLayouts.aju* s)
    {
        // The cast order matters: the callee's first parameter takes the amg view and its second
        // the Allocator56 view. CastToAmgFromAju and CastToAmhFromAju produce the same two views
        // separately, and StoreSizeAju writes through the Allocator56 one.
        aasv((NativeLayouts.amg*)s, (NativeLayouts.Allocator56*)s);
    }

    /// <summary>
    /// Same aliasing pair as above, for ajv. The Allocator144 view passed second is the one
    /// StoreSizeAjv reads from and then overwrites.
    /// </summary>
    internal unsafe static void ForwardPairAjv(NativeLayouts.ajv* s)
    {
        aasw((NativeLayouts.amj*)s, (NativeLayouts.Allocator144*)s);
    }

    /// <summary>
    /// For ajw, aasx gets the amm and Allocator40 views of one address. StoreSizeAjw uses the same
    /// Allocator40 view.
    /// </summary>
    internal unsafe static void ForwardPairAjw(NativeLayouts.ajw* s)
    {
        aasx((NativeLayouts.amm*)s, (NativeLayouts.Allocator40*)s);
    }

    /// <summary>
    /// Unlike its neighbours, this one passes s on to zrr once, without a cast, so zrr sees the
    /// LongBlock88 type as given. CastToAswFromAjx offers an asw view of the same address when
    /// another type is needed.
    /// </summary>
    internal unsafe static void ForwardSingleAjx(NativeLayouts.LongBlock88* s)
    {
        zrr(s);
    }

    /// <summary>
    /// For ajy, the second view is Allocator200, the one StoreSizeAjy writes through. A null s
    /// reaches aasz as two null arguments.
    /// </summary>
    internal unsafe static void ForwardPairAjy(NativeLayouts.ajy* s)
    {
        aasz((NativeLayouts.amp*)s, (NativeLayouts.Allocator200*)s);
    }

    internal unsafe static void ForwardPairAjz(NativeLayouts.ajz* s)
    {
        aata((NativeLayouts.ams*)s, (NativeLayouts.Allocator232*)s);
    }

    /// <summary>
    /// For aka, aatb receives the amv view first and the Allocator216 view second. Both point at
    /// the start of the same aka block.
    /// </summary>
    internal unsafe static void ForwardPairAka(NativeLayouts.aka* s)
    {
        aatb((NativeLayouts.amv*)s, (NativeLayouts.Allocator216*)s);
    }

    internal unsafe static void ForwardPairAkb(NativeLayouts.akb* s)
    {
        aatc((NativeLayouts.amy*)s, (NativeLayouts.Allocator136*)s);
    }

    /// <summary>
    /// For akc, the second view is Allocator472. It is the last pair in this run whose second type
    /// is named AllocatorNN; StoreSizeAkc uses the same cast.
    /// </summary>
    internal unsafe static void ForwardPairAkc(NativeLayouts.akc* s)
    {
        aatd((NativeLayouts.anb*)s, (NativeLayouts.Allocator472*)s);
    }

    /// <summary>
    /// From here on, the second view has a short type name (ang here) instead of an AllocatorNN
    /// name. The mechanics are unchanged: one address, two reinterpreted types, one callee.
    /// StoreSizeAkd writes through the same ang view.
    /// </summary>
    internal unsafe static void ForwardPairAkd(NativeLayouts.akd* s)
    {
        aate((NativeLayouts.anf*)s, (NativeLayouts.ang*)s);
    }

    internal unsafe static void ForwardPairAke(NativeLayouts.ake* s)
    {
        aatf((NativeLayouts.ani*)s, (NativeLayouts.anj*)s);
    }

    internal unsafe static void ForwardPairAkf(NativeLayouts.akf* s)
    {
        aatg((NativeLayouts.anl*)s, (NativeLayouts.anm*)s);
    }

    internal unsafe static void ForwardPairAkg(NativeLayouts.akg* s)
    {
        aath((NativeLayouts.ano*)s, (NativeLayouts.anp*)s);
    }

    internal unsafe static void ForwardPairAkh(NativeLayouts.akh* s)
    {
        aati((NativeLayouts.anr*)s, (NativeLayouts.ans*)s);
    }

    internal unsafe static void ForwardPairAki(NativeLayouts.aki* s)
    {
        aatj((NativeLayouts.anu*)s, (NativeLayouts.anv*)s);
    }

    /// <summary>
    /// For akj, aatk gets anw and anx. The anx view is also what StoreSizeAkj passes to abaa before
    /// overwriting the first eight bytes.
    /// </summary>
    internal unsafe static void ForwardPairAkj(NativeLayouts.akj* s)
    {
        aatk((NativeLayouts.anw*)s, (NativeLayouts.anx*)s);
    }

    internal unsafe static void ForwardPairAkk(NativeLayouts.akk* s)
    {
        aatl((NativeLayouts.anz*)s, (NativeLayouts.aoa*)s);
    }

    internal unsafe static void ForwardPairAkl(NativeLayouts.akl* s)
    {
        aatm((NativeLayouts.aoc*)s, (NativeLayouts.aod*)s);
    }

    internal unsafe static void ForwardPairAkm(NativeLayouts.akm* s)
    {
        aatn((NativeLayouts.aof*)s, (NativeLayouts.aog*)s);
    }

    internal unsafe static void ForwardPairAkn(NativeLayouts.akn* s)
    {
        aato((NativeLayouts.aoi*)s, (NativeLayouts.aoj*)s);
    }

    internal unsafe static void ForwardPairAko(NativeLayouts.ako* s)
    {
        aatp((NativeLayouts.aok*)s, (NativeLayouts.aol*)s);
    }

    internal unsafe static void ForwardPairAkp(NativeLayouts.akp* s)
    {
        aatq((NativeLayouts.aon*)s, (NativeLayouts.aoo*)s);
    }

    internal unsafe static void ForwardPairAkq(NativeLayouts.akq* s)
    {
        aatr((NativeLayouts.aoq*)s, (NativeLayouts.aor*)s);
    }

    internal unsafe static void ForwardPairAkr(NativeLayouts.akr* s)
    {
        aats((NativeLayouts.aot*)s, (NativeLayouts.aou*)s);
    }

    internal unsafe static void ForwardPairAks(NativeLayouts.aks* s)
    {
        aatt((NativeLayouts.aow*)s, (NativeLayouts.aox*)s);
    }

    internal unsafe static void ForwardPairAkt(NativeLayouts.akt* s)
    {
        aatu((NativeLayouts.aoz*)s, (NativeLayouts.apa*)s);
    }

    /// <summary>
    /// For aku, the views are apc and apd. The apd view is shared with StoreSizeAku and
    /// CastToApdFromAku.
    /// </summary>
    internal unsafe static void ForwardPairAku(NativeLayouts.aku* s)
    {
        aatv((NativeLayouts.apc*)s, (NativeLayouts.apd*)s);
    }

    /// <summary>
    /// Takes an akv pointer like StoreSizeAkv and the two CastTo...FromAkv helpers. The aatw call
    /// gets the apf view first and the apg view second.
    /// </summary>
    internal unsafe static void ForwardPairAkv2(NativeLayouts.akv* s)
    {
        aatw((NativeLayouts.apf*)s, (NativeLayouts.apg*)s);
    }

    internal unsafe static void ForwardPairAkw(NativeLayouts.akw* s)
    {
        aatx((NativeLayouts.api*)s, (NativeLayouts.apj*)s);
    }

    internal unsafe static void ForwardPairAkx(NativeLayouts.akx* s)
    {
        aaty((NativeLayouts.apl*)s, (NativeLayouts.apm*)s);
    }

    internal unsafe static void ForwardPairAky(NativeLayouts.aky* s)
    {
        aatz((NativeLayouts.apo*)s, (NativeLayouts.app*)s);
    }

    internal unsafe static void ForwardPairAkz(NativeLayouts.akz* s)
    {
        aaua((NativeLayouts.apr*)s, (NativeLayouts.aps*)s);
    }

    internal unsafe static void ForwardPairAla(NativeLayouts.ala* s)
    {
        aaub((NativeLayouts.apu*)s, (NativeLayouts.apv*)s);
    }

    internal unsafe static void ForwardPairAlb(NativeLayouts.alb* s)
    {
        aauc((NativeLayouts.apx*)s, (NativeLayouts.apy*)s);
    }

    internal unsafe static void ForwardPairAlc(NativeLayouts.alc* s)
    {
        aaud((NativeLayouts.aqa*)s, (NativeLayouts.aqb*)s);
    }

    internal unsafe static void ForwardPairAld(NativeLayouts.ald* s)
    {
        aaue((NativeLayouts.aqd*)s, (NativeLayouts.aqe*)s);
    }

    internal unsafe static void ForwardPairAle(NativeLayouts.ale* s)
    {
        aauf((NativeLayouts.aqg*)s, (NativeLayouts.aqh*)s);
    }

    internal unsafe static void ForwardPairAlf(NativeLayouts.alf* s)
    {
        aaug((NativeLayouts.aqj*)s, (NativeLayouts.aqk*)s);
    }

    internal unsafe static void ForwardPairAlg(NativeLayouts.alg* s)
    {
        aauh((NativeLayouts.aqm*)s, (NativeLayouts.aqn*)s);
    }

    internal unsafe static void ForwardPairAlh(NativeLayouts.alh* s)
    {
        aaui((NativeLayouts.aqp*)s, (NativeLayouts.aqq*)s);
    }

    internal unsafe static void ForwardPairAli(NativeLayouts.ali* s)
    {
        aauj((NativeLayouts.aqs*)s, (NativeLayouts.aqt*)s);
    }

    internal unsafe static void ForwardPairAlj(NativeLayouts.alj* s)
    {
        aauk((NativeLayouts.aqv*)s, (NativeLayouts.aqw*)s);
    }

    /// <summary>
    /// For alk, aaul receives the aqy and aqz views of one address, matching CastToAqyFromAlk and
    /// CastToAqzFromAlk.
    /// </summary>
    internal unsafe static void ForwardPairAlk(NativeLayouts.alk* s)
    {
        aaul((NativeLayouts.aqy*)s, (NativeLayouts.aqz*)s);
    }

    internal unsafe static void ForwardPairAll(NativeLayouts.all* s)
    {
        aaum((NativeLayouts.arb*)s, (NativeLayouts.arc*)s);
    }

    internal unsafe static void ForwardPairAlm(NativeLayouts.alm* s)
    {
        aaun((NativeLayouts.are*)s, (NativeLayouts.arf*)s);
    }

    internal unsafe static void ForwardPairAln(NativeLayouts.aln* s)
    {
        aauo((NativeLayouts.arh*)s, (NativeLayouts.ari*)s);
    }

    internal unsafe static void ForwardPairAlo(NativeLayouts.alo* s)
    {
        aaup((NativeLayouts.ark*)s, (NativeLayouts.arl*)s);
    }

    internal unsafe static void ForwardPairAlp(NativeLayouts.alp* s)
    {
        aauq((NativeLayouts.arn*)s, (NativeLayouts.aro*)s);
    }

    internal unsafe static void ForwardPairAlq(NativeLayouts.alq* s)
    {
        aaur((NativeLayouts.arq*)s, (NativeLayouts.arr*)s);
    }

    internal unsafe static void ForwardPairAlr(NativeLayouts.alr* s)
    {
        aaus((NativeLayouts.ars*)s, (NativeLayouts.art*)s);
    }

    internal unsafe static void ForwardPairAls(NativeLayouts.als* s)
    {
        aaut((NativeLayouts.arv*)s, (NativeLayouts.arw*)s);
    }

    internal unsafe static void ForwardPairAlt(NativeLayouts.alt* s)
    {
        aauu((NativeLayouts.ary*)s, (NativeLayouts.arz*)s);
    }

    internal unsafe static void ForwardPairAlu(NativeLayouts.alu* s)
    {
        aauv((NativeLayouts.asb*)s, (NativeLayouts.asc*)s);
    }

    internal unsafe static void ForwardPairAlv(NativeLayouts.alv* s)
    {
        aauw((NativeLayouts.ase*)s, (NativeLayouts.asf*)s);
    }

    internal unsafe static void ForwardPairAlw(NativeLayouts.alw* s)
    {
        aaux((NativeLayouts.ash*)s, (NativeLayouts.asi*)s);
    }

    /// <summary>
    /// Takes alz; the run of source type names skips from alw to alz here. The callee pair aaux and
    /// aauy is still consecutive, so the callee is not found by shifting the source name.
    /// </summary>
    internal unsafe static void ForwardPairAlz(NativeLayouts.alz* s)
    {
        aauy((NativeLayouts.ask*)s, (NativeLayouts.asl*)s);
    }

    internal unsafe static void ForwardPairAma(NativeLayouts.ama* s)
    {
        aauz((NativeLayouts.asm*)s, (NativeLayouts.asn*)s);
    }

    internal unsafe static void ForwardPairAmb(NativeLayouts.amb* s)
    {
        aava((NativeLayouts.aso*)s, (NativeLayouts.asp*)s);
    }

    /// <summary>
    /// The last pair forwarder: amc maps to the asq and asr views for aavb, the same two types
    /// CastToAsqFromAmc and CastToAsrFromAmc return.
    /// </summary>
    internal unsafe static void ForwardPairAmc(NativeLayouts.amc* s)
    {
        aavb((NativeLayouts.asq*)s, (NativeLayouts.asr*)s);
    }

    /// <summary>
    /// Ignores s completely and returns t unchanged. CastToAmdFromAew, by contrast, returns s
    /// reinterpreted as ListNodeHandle, so callers must choose the helper that matches which
    /// argument they want back.
    /// </summary>
    internal unsafe static NativeLayouts.ListNodeHandle* PassThroughAmdFromAew(NativeLayouts.NativeRangeSource* s, NativeLayouts.ListNodeHandle* t)
    {
        return t;
    }

    /// <summary>
    /// Same shape as the method above for the Alt source: s is unused and t is returned as is.
    /// CastToAmeFromAex instead converts s itself into a ValueWrapper pointer.
    /// </summary>
    internal unsafe static NativeLayouts.ValueWrapper* PassThroughAmeFromAex(NativeLayouts.NativeRangeSourceAlt* s, NativeLayouts.ValueWrapper* t)
    {
        return t;
    }

    /// <summary>
    /// Forwards the LongBlock87 pointer to zyc unchanged, with no null check. Any effect on the
    /// block comes only from zyc.
    /// </summary>
    internal unsafe static void DestroyAmf(NativeLayouts.LongBlock87* s)
    {
        zyc(s);
    }

    /// <summary>
    /// Reinterprets a LongBlock90 as a CurveBaseA without changing the address. CopyRangeAfg
    /// applies the same cast inline, and CastToAgaFromAgo produces the same CurveBaseA type from a
    /// ProfileBaseA.
    /// </summary>
    internal unsafe static NativeLayouts.CurveBaseA* CastToAgaFromAfg(NativeLayouts.LongBlock90* s)
    {
        return (NativeLayouts.CurveBaseA*)s;
    }

    /// <summary>
    /// Passes _First, _Last and _Dest to aask unchanged, together with s viewed as CurveBaseA. The
    /// AllocatorTag parameter is taken by value and never read, so any tag value gives the same
    /// result. Nothing is returned; whatever aask computes about the copied range is discarded
    /// here.
    /// </summary>
    internal unsafe static void CopyRangeAfg(NativeLayouts.LongBlock90* s, NativeLayouts.NativeRecord013* _First, NativeLayouts.NativeRecord013* _Last, NativeLayouts.NativeRecord013* _Dest, NativeLayouts.AllocatorTag __unnamed003)
    {
        aask(_First, _Last, _Dest, (NativeLayouts.CurveBaseA*)s);
    }

    /// <summary>
    /// Ignores A_0 and returns 1152921504606846975, which is 2^60 - 1. AllocateArrayAfl uses this
    /// same value as its count limit before multiplying by 16: (2^60 - 1) * 16 = 2^64 - 16 still
    /// fits in a ulong, while 2^60 * 16 would wrap to 0.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAga(NativeLayouts.CurveBaseA* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// LongBlock93 to CurveBaseB, same address. CopyRangeAfh and CastToAgbFromAgp lead to the same
    /// view.
    /// </summary>
    internal unsafe static NativeLayouts.CurveBaseB* CastToAgbFromAfh(NativeLayouts.LongBlock93* s)
    {
        return (NativeLayouts.CurveBaseB*)s;
    }

    /// <summary>
    /// Same forwarding as CopyRangeAfg, but for NativeRecord054 ranges handed to aasm. The unused
    /// AllocatorTag parameter is again ignored.
    /// </summary>
    internal unsafe static void CopyRangeAfh(NativeLayouts.LongBlock93* s, NativeLayouts.NativeRecord054* _First, NativeLayouts.NativeRecord054* _Last, NativeLayouts.NativeRecord054* _Dest, NativeLayouts.AllocatorTag __unnamed003)
    {
        aasm(_First, _Last, _Dest, (NativeLayouts.CurveBaseB*)s);
    }

    /// <summary>
    /// Same fixed 2^60 - 1 result as the other curve getters, whatever the argument is, including
    /// null.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAgb(NativeLayouts.CurveBaseB* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// LongBlock94 seen as CurveBaseC. The third curve family follows the same cast, copy and limit
    /// triple.
    /// </summary>
    internal unsafe static NativeLayouts.CurveBaseC* CastToAgcFromAfi(NativeLayouts.LongBlock94* s)
    {
        return (NativeLayouts.CurveBaseC*)s;
    }

    /// <summary>
    /// Forwards the NativeRecord060 range and the CurveBaseC view to aaso. The callee's order is
    /// first, last, destination, then the view.
    /// </summary>
    internal unsafe static void CopyRangeAfi(NativeLayouts.LongBlock94* s, NativeLayouts.NativeRecord060* _First, NativeLayouts.NativeRecord060* _Last, NativeLayouts.NativeRecord060* _Dest, NativeLayouts.AllocatorTag __unnamed003)
    {
        aaso(_First, _Last, _Dest, (NativeLayouts.CurveBaseC*)s);
    }

    /// <summary>
    /// Constant 2^60 - 1, independent of A_0.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAgc(NativeLayouts.CurveBaseC* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// This family uses a surface base: a LongBlock91 is reinterpreted as SurfaceBaseA.
    /// CastToAfjFromAgd reaches the same type from a SurfaceBaseC.
    /// </summary>
    internal unsafe static NativeLayouts.SurfaceBaseA* CastToAfjFromAfd(NativeLayouts.LongBlock91* s)
    {
        return (NativeLayouts.SurfaceBaseA*)s;
    }

    /// <summary>
    /// Range copy for NativeRecord025 elements, delegated to aasq with the SurfaceBaseA view of s.
    /// The tag is unused.
    /// </summary>
    internal unsafe static void CopyRangeAfd(NativeLayouts.LongBlock91* s, NativeLayouts.NativeRecord025* _First, NativeLayouts.NativeRecord025* _Last, NativeLayouts.NativeRecord025* _Dest, NativeLayouts.AllocatorTag __unnamed003)
    {
        aasq(_First, _Last, _Dest, (NativeLayouts.SurfaceBaseA*)s);
    }

    /// <summary>
    /// Returns the shared 2^60 - 1 limit, so the surface family reports the same maximum count as
    /// the curve families.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAfj(NativeLayouts.SurfaceBaseA* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// Takes the LongBlock96 directly and ignores it. The value equals GetMaxElementCountAfl, which
    /// reads the ArrayRef view of the same block, so both views agree with AllocateArrayAfl's
    /// guard.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAfk(NativeLayouts.LongBlock96* s)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// LongBlock89 reinterpreted as CurveBaseD. CastToAgeFromAgr converts ProfileBaseE to the same
    /// target.
    /// </summary>
    internal unsafe static NativeLayouts.CurveBaseD* CastToAgeFromAfm(NativeLayouts.LongBlock89* s)
    {
        return (NativeLayouts.CurveBaseD*)s;
    }

    /// <summary>
    /// Forwards NativeRecord007 ranges to aass with the CurveBaseD view. No check is made that
    /// _First and _Last belong to one range or that _Dest has room.
    /// </summary>
    internal unsafe static void CopyRangeAfm(NativeLayouts.LongBlock89* s, NativeLayouts.NativeRecord007* _First, NativeLayouts.NativeRecord007* _Last, NativeLayouts.NativeRecord007* _Dest, NativeLayouts.AllocatorTag __unnamed003)
    {
        aass(_First, _Last, _Dest, (NativeLayouts.CurveBaseD*)s);
    }

    /// <summary>
    /// Fixed 2^60 - 1, whatever CurveBaseD pointer is passed.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAge(NativeLayouts.CurveBaseD* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// The element type here is LongBlock80 rather than a NativeRecord, and s is viewed as
    /// AggregateRef. That matches GetMaxElementCountWide (LongBlock98) and GetMaxElementCountAgg
    /// (AggregateRef), which return the same limit.
    /// </summary>
    internal unsafe static void CopyRangeAfo(NativeLayouts.LongBlock98* s, NativeLayouts.LongBlock80* _First, NativeLayouts.LongBlock80* _Last, NativeLayouts.LongBlock80* _Dest, NativeLayouts.AllocatorTag __unnamed003)
    {
        aasu(_First, _Last, _Dest, (NativeLayouts.AggregateRef*)s);
    }

    /// <summary>
    /// Returns the same constant as GetMaxElementCountWide, not the 2^60 - 1 used by the other
    /// getters. Keep the two in step if either changes.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAgg(NativeLayouts.AggregateRef* A_0)
    {
        return 768614336404564650L;
    }

    /// <summary>
    /// From here, each source type gets a pair of plain reinterpreting casts that mirror, one for
    /// one, the two views its ForwardPair method builds inline. Here aju becomes amg, the first
    /// argument's type for aasv.
    /// </summary>
    internal unsafe static NativeLayouts.amg* CastToAmgFromAju(NativeLayouts.aju* s)
    {
        return (NativeLayouts.amg*)s;
    }

    /// <summary>
    /// Second view of aju. StoreSizeAju and CastToAmhFromAst also produce this Allocator56 type, so
    /// three entry points converge on it.
    /// </summary>
    internal unsafe static NativeLayouts.Allocator56* CastToAmhFromAju(NativeLayouts.aju* s)
    {
        return (NativeLayouts.Allocator56*)s;
    }

    internal unsafe static NativeLayouts.amj* CastToAmjFromAjv(NativeLayouts.ajv* s)
    {
        return (NativeLayouts.amj*)s;
    }

    /// <summary>
    /// The Allocator144 view of ajv, the one both ForwardPairAjv and StoreSizeAjv pass on.
    /// </summary>
    internal unsafe static NativeLayouts.Allocator144* CastToAmkFromAjv(NativeLayouts.ajv* s)
    {
        return (NativeLayouts.Allocator144*)s;
    }

    internal unsafe static NativeLayouts.amm* CastToAmmFromAjw(NativeLayouts.ajw* s)
    {
        return (NativeLayouts.amm*)s;
    }

    internal unsafe static NativeLayouts.Allocator40* CastToAmnFromAjw(NativeLayouts.ajw* s)
    {
        return (NativeLayouts.Allocator40*)s;
    }

    /// <summary>
    /// First view of ajy. Note that LongBlock88 (ajx) has no pair here, since its forwarder does
    /// not split it.
    /// </summary>
    internal unsafe static NativeLayouts.amp* CastToAmpFromAjy(NativeLayouts.ajy* s)
    {
        return (NativeLayouts.amp*)s;
    }

    internal unsafe static NativeLayouts.Allocator200* CastToAmqFromAjy(NativeLayouts.ajy* s)
    {
        return (NativeLayouts.Allocator200*)s;
    }

    internal unsafe static NativeLayouts.ams* CastToAmsFromAjz(NativeLayouts.ajz* s)
    {
        return (NativeLayouts.ams*)s;
    }

    internal unsafe static NativeLayouts.Allocator232* CastToAmtFromAjz(NativeLayouts.ajz* s)
    {
        return (NativeLayouts.Allocator232*)s;
    }

    internal unsafe static NativeLayouts.amv* CastToAmvFromAka(NativeLayouts.aka* s)
    {
        return (NativeLayouts.amv*)s;
    }

    internal unsafe static NativeLayouts.Allocator216* CastToAmwFromAka(NativeLayouts.aka* s)
    {
        return (NativeLayouts.Allocator216*)s;
    }

    internal unsafe static NativeLayouts.amy* CastToAmyFromAkb(NativeLayouts.akb* s)
    {
        return (NativeLayouts.amy*)s;
    }

    internal unsafe static NativeLayouts.Allocator136* CastToAmzFromAkb(NativeLayouts.akb* s)
    {
        return (NativeLayouts.Allocator136*)s;
    }

    internal unsafe static NativeLayouts.anb* CastToAnbFromAkc(NativeLayouts.akc* s)
    {
        return (NativeLayouts.anb*)s;
    }

    /// <summary>
    /// The Allocator472 view of akc, shared with ForwardPairAkc and StoreSizeAkc.
    /// </summary>
    internal unsafe static NativeLayouts.Allocator472* CastToAncFromAkc(NativeLayouts.akc* s)
    {
        return (NativeLayouts.Allocator472*)s;
    }

    /// <summary>
    /// First of the pairs whose second type is not an Allocator name. akd becomes anf here and ang
    /// in the next helper.
    /// </summary>
    internal unsafe static NativeLayouts.anf* CastToAnfFromAkd(NativeLayouts.akd* s)
    {
        return (NativeLayouts.anf*)s;
    }

    internal unsafe static NativeLayouts.ang* CastToAngFromAkd(NativeLayouts.akd* s)
    {
        return (NativeLayouts.ang*)s;
    }

    internal unsafe static NativeLayouts.ani* CastToAniFromAke(NativeLayouts.ake* s)
    {
        return (NativeLayouts.ani*)s;
    }

    internal unsafe static NativeLayouts.anj* CastToAnjFromAke(NativeLayouts.ake* s)
    {
        return (NativeLayouts.anj*)s;
    }

    internal unsafe static NativeLayouts.anl* CastToAnlFromAkf(NativeLayouts.akf* s)
    {
        return (NativeLayouts.anl*)s;
    }

    internal unsafe static NativeLayouts.anm* CastToAnmFromAkf(NativeLayouts.akf* s)
    {
        return (NativeLayouts.anm*)s;
    }

    internal unsafe static NativeLayouts.ano* CastToAnoFromAkg(NativeLayouts.akg* s)
    {
        return (NativeLayouts.ano*)s;
    }

    internal unsafe static NativeLayouts.anp* CastToAnpFromAkg(NativeLayouts.akg* s)
    {
        return (NativeLayouts.anp*)s;
    }

    internal unsafe static NativeLayouts.anr* CastToAnrFromAkh(NativeLayouts.akh* s)
    {
        return (NativeLayouts.anr*)s;
    }

    internal unsafe static NativeLayouts.ans* CastToAnsFromAkh(NativeLayouts.akh* s)
    {
        return (NativeLayouts.ans*)s;
    }

    internal unsafe static NativeLayouts.anu* CastToAnuFromAki(NativeLayouts.aki* s)
    {
        return (NativeLayouts.anu*)s;
    }

    internal unsafe static NativeLayouts.anv* CastToAnvFromAki(NativeLayouts.aki* s)
    {
        return (NativeLayouts.anv*)s;
    }

    internal unsafe static NativeLayouts.anw* CastToAnwFromAkj(NativeLayouts.akj* s)
    {
        return (NativeLayouts.anw*)s;
    }

    internal unsafe static NativeLayouts.anx* CastToAnxFromAkj(NativeLayouts.akj* s)
    {
        return (NativeLayouts.anx*)s;
    }

    internal unsafe static NativeLayouts.anz* CastToAnzFromAkk(NativeLayouts.akk* s)
    {
        return (NativeLayouts.anz*)s;
    }

    /// <summary>
    /// The aoa view of akk. StoreSizeAkk passes this view to abab and stores the result into the
    /// same first eight bytes.
    /// </summary>
    internal unsafe static NativeLayouts.aoa* CastToAoaFromAkk(NativeLayouts.akk* s)
    {
        return (NativeLayouts.aoa*)s;
    }

    internal unsafe static NativeLayouts.aoc* CastToAocFromAkl(NativeLayouts.akl* s)
    {
        return (NativeLayouts.aoc*)s;
    }

    internal unsafe static NativeLayouts.aod* CastToAodFromAkl(NativeLayouts.akl* s)
    {
        return (NativeLayouts.aod*)s;
    }

    internal unsafe static NativeLayouts.aof* CastToAofFromAkm(NativeLayouts.akm* s)
    {
        return (NativeLayouts.aof*)s;
    }

    internal unsafe static NativeLayouts.aog* CastToAogFromAkm(NativeLayouts.akm* s)
    {
        return (NativeLayouts.aog*)s;
    }

    internal unsafe static NativeLayouts.aoi* CastToAoiFromAkn(NativeLayouts.akn* s)
    {
        return (NativeLayouts.aoi*)s;
    }

    internal unsafe static NativeLayouts.aoj* CastToAojFromAkn(NativeLayouts.akn* s)
    {
        return (NativeLayouts.aoj*)s;
    }

    internal unsafe static NativeLayouts.aok* CastToAokFromAko(NativeLayouts.ako* s)
    {
        return (NativeLayouts.aok*)s;
    }

    internal unsafe static NativeLayouts.aol* CastToAolFromAko(NativeLayouts.ako* s)
    {
        return (NativeLayouts.aol*)s;
    }

    internal unsafe static NativeLayouts.aon* CastToAonFromAkp(NativeLayouts.akp* s)
    {
        return (NativeLayouts.aon*)s;
    }

    internal unsafe static NativeLayouts.aoo* CastToAooFromAkp(NativeLayouts.akp* s)
    {
        return (NativeLayouts.aoo*)s;
    }

    internal unsafe static NativeLayouts.aoq* CastToAoqFromAkq(NativeLayouts.akq* s)
    {
        return (NativeLayouts.aoq*)s;
    }

    internal unsafe static NativeLayouts.aor* CastToAorFromAkq(NativeLayouts.akq* s)
    {
        return (NativeLayouts.aor*)s;
    }

    internal unsafe static NativeLayouts.aot* CastToAotFromAkr(NativeLayouts.akr* s)
    {
        return (NativeLayouts.aot*)s;
    }

    internal unsafe static NativeLayouts.aou* CastToAouFromAkr(NativeLayouts.akr* s)
    {
        return (NativeLayouts.aou*)s;
    }

    internal unsafe static NativeLayouts.aow* CastToAowFromAks(NativeLayouts.aks* s)
    {
        return (NativeLayouts.aow*)s;
    }

    internal unsafe static NativeLayouts.aox* CastToAoxFromAks(NativeLayouts.aks* s)
    {
        return (NativeLayouts.aox*)s;
    }

    internal unsafe static NativeLayouts.aoz* CastToAozFromAkt(NativeLayouts.akt* s)
    {
        return (NativeLayouts.aoz*)s;
    }

    internal unsafe static NativeLayouts.apa* CastToApaFromAkt(NativeLayouts.akt* s)
    {
        return (NativeLayouts.apa*)s;
    }

    /// <summary>
    /// First view of aku for aatv. Each cast just renames the pointer type; no field offset is
    /// applied.
    /// </summary>
    internal unsafe static NativeLayouts.apc* CastToApcFromAku(NativeLayouts.aku* s)
    {
        return (NativeLayouts.apc*)s;
    }

    internal unsafe static NativeLayouts.apd* CastToApdFromAku(NativeLayouts.aku* s)
    {
        return (NativeLayouts.apd*)s;
    }

    /// <summary>
    /// The akv source again, the type taken by ForwardPairAkv2. This yields its first view, apf.
    /// </summary>
    internal unsafe static NativeLayouts.apf* CastToApfFromAkv(NativeLayouts.akv* s)
    {
        return (NativeLayouts.apf*)s;
    }

    internal unsafe static NativeLayouts.apg* CastToApgFromAkv(NativeLayouts.akv* s)
    {
        return (NativeLayouts.apg*)s;
    }

    internal unsafe static NativeLayouts.api* CastToApiFromAkw(NativeLayouts.akw* s)
    {
        return (NativeLayouts.api*)s;
    }

    internal unsafe static NativeLayouts.apj* CastToApjFromAkw(NativeLayouts.akw* s)
    {
        return (NativeLayouts.apj*)s;
    }

    internal unsafe static NativeLayouts.apl* CastToAplFromAkx(NativeLayouts.akx* s)
    {
        return (NativeLayouts.apl*)s;
    }

    internal unsafe static NativeLayouts.apm* CastToApmFromAkx(NativeLayouts.akx* s)
    {
        return (NativeLayouts.apm*)s;
    }

    internal unsafe static NativeLayouts.apo* CastToApoFromAky(NativeLayouts.aky* s)
    {
        return (NativeLayouts.apo*)s;
    }

    internal unsafe static NativeLayouts.app* CastToAppFromAky(NativeLayouts.aky* s)
    {
        return (NativeLayouts.app*)s;
    }

    internal unsafe static NativeLayouts.apr* CastToAprFromAkz(NativeLayouts.akz* s)
    {
        return (NativeLayouts.apr*)s;
    }

    internal unsafe static NativeLayouts.aps* CastToApsFromAkz(NativeLayouts.akz* s)
    {
        return (NativeLayouts.aps*)s;
    }

    internal unsafe static NativeLayouts.apu* CastToApuFromAla(NativeLayouts.ala* s)
    {
        return (NativeLayouts.apu*)s;
    }

    internal unsafe static NativeLayouts.apv* CastToApvFromAla(NativeLayouts.ala* s)
    {
        return (NativeLayouts.apv*)s;
    }

    internal unsafe static NativeLayouts.apx* CastToApxFromAlb(NativeLayouts.alb* s)
    {
        return (NativeLayouts.apx*)s;
    }

    internal unsafe static NativeLayouts.apy* CastToApyFromAlb(NativeLayouts.alb* s)
    {
        return (NativeLayouts.apy*)s;
    }

    internal unsafe static NativeLayouts.aqa* CastToAqaFromAlc(NativeLayouts.alc* s)
    {
        return (NativeLayouts.aqa*)s;
    }

    internal unsafe static NativeLayouts.aqb* CastToAqbFromAlc(NativeLayouts.alc* s)
    {
        return (NativeLayouts.aqb*)s;
    }

    /// <summary>
    /// ald becomes aqd, the first argument type for aaue in ForwardPairAld.
    /// </summary>
    internal unsafe static NativeLayouts.aqd* CastToAqdFromAld(NativeLayouts.ald* s)
    {
        return (NativeLayouts.aqd*)s;
    }

    internal unsafe static NativeLayouts.aqe* CastToAqeFromAld(NativeLayouts.ald* s)
    {
        return (NativeLayouts.aqe*)s;
    }

    internal unsafe static NativeLayouts.aqg* CastToAqgFromAle(NativeLayouts.ale* s)
    {
        return (NativeLayouts.aqg*)s;
    }

    internal unsafe static NativeLayouts.aqh* CastToAqhFromAle(NativeLayouts.ale* s)
    {
        return (NativeLayouts.aqh*)s;
    }

    internal unsafe static NativeLayouts.aqj* CastToAqjFromAlf(NativeLayouts.alf* s)
    {
        return (NativeLayouts.aqj*)s;
    }

    internal unsafe static NativeLayouts.aqk* CastToAqkFromAlf(NativeLayouts.alf* s)
    {
        return (NativeLayouts.aqk*)s;
    }

    internal unsafe static NativeLayouts.aqm* CastToAqmFromAlg(NativeLayouts.alg* s)
    {
        return (NativeLayouts.aqm*)s;
    }

    internal unsafe static NativeLayouts.aqn* CastToAqnFromAlg(NativeLayouts.alg* s)
    {
        return (NativeLayouts.aqn*)s;
    }

    internal unsafe static NativeLayouts.aqp* CastToAqpFromAlh(NativeLayouts.alh* s)
    {
        return (NativeLayouts.aqp*)s;
    }

    internal unsafe static NativeLayouts.aqq* CastToAqqFromAlh(NativeLayouts.alh* s)
    {
        return (NativeLayouts.aqq*)s;
    }

    internal unsafe static NativeLayouts.aqs* CastToAqsFromAli(NativeLayouts.ali* s)
    {
        return (NativeLayouts.aqs*)s;
    }

    internal unsafe static NativeLayouts.aqt* CastToAqtFromAli(NativeLayouts.ali* s)
    {
        return (NativeLayouts.aqt*)s;
    }

    internal unsafe static NativeLayouts.aqv* CastToAqvFromAlj(NativeLayouts.alj* s)
    {
        return (NativeLayouts.aqv*)s;
    }

    internal unsafe static NativeLayouts.aqw* CastToAqwFromAlj(NativeLayouts.alj* s)
    {
        return (NativeLayouts.aqw*)s;
    }

    internal unsafe static NativeLayouts.aqy* CastToAqyFromAlk(NativeLayouts.alk* s)
    {
        return (NativeLayouts.aqy*)s;
    }

    internal unsafe static NativeLayouts.aqz* CastToAqzFromAlk(NativeLayouts.alk* s)
    {
        return (NativeLayouts.aqz*)s;
    }

    internal unsafe static NativeLayouts.arb* CastToArbFromAll(NativeLayouts.all* s)
    {
        return (NativeLayouts.arb*)s;
    }

    internal unsafe static NativeLayouts.arc* CastToArcFromAll(NativeLayouts.all* s)
    {
        return (NativeLayouts.arc*)s;
    }

    internal unsafe static NativeLayouts.are* CastToAreFromAlm(NativeLayouts.alm* s)
    {
        return (NativeLayouts.are*)s;
    }

    internal unsafe static NativeLayouts.arf* CastToArfFromAlm(NativeLayouts.alm* s)
    {
        return (NativeLayouts.arf*)s;
    }

    internal unsafe static NativeLayouts.arh* CastToArhFromAln(NativeLayouts.aln* s)
    {
        return (NativeLayouts.arh*)s;
    }

    internal unsafe static NativeLayouts.ari* CastToAriFromAln(NativeLayouts.aln* s)
    {
        return (NativeLayouts.ari*)s;
    }

    /// <summary>
    /// The ark view of alo. The second view, arl, is what StoreSizeAlo would use through the same
    /// pattern.
    /// </summary>
    internal unsafe static NativeLayouts.ark* CastToArkFromAlo(NativeLayouts.alo* s)
    {
        return (NativeLayouts.ark*)s;
    }

    internal unsafe static NativeLayouts.arl* CastToArlFromAlo(NativeLayouts.alo* s)
    {
        return (NativeLayouts.arl*)s;
    }

    internal unsafe static NativeLayouts.arn* CastToArnFromAlp(NativeLayouts.alp* s)
    {
        return (NativeLayouts.arn*)s;
    }

    internal unsafe static NativeLayouts.aro* CastToAroFromAlp(NativeLayouts.alp* s)
    {
        return (NativeLayouts.aro*)s;
    }

    internal unsafe static NativeLayouts.arq* CastToArqFromAlq(NativeLayouts.alq* s)
    {
        return (NativeLayouts.arq*)s;
    }

    internal unsafe static NativeLayouts.arr* CastToArrFromAlq(NativeLayouts.alq* s)
    {
        return (NativeLayouts.arr*)s;
    }

    internal unsafe static NativeLayouts.ars* CastToArsFromAlr(NativeLayouts.alr* s)
    {
        return (NativeLayouts.ars*)s;
    }

    internal unsafe static NativeLayouts.art* CastToArtFromAlr(NativeLayouts.alr* s)
    {
        return (NativeLayouts.art*)s;
    }

    internal unsafe static NativeLayouts.arv* CastToArvFromAls(NativeLayouts.als* s)
    {
        return (NativeLayouts.arv*)s;
    }

    internal unsafe static NativeLayouts.arw* CastToArwFromAls(NativeLayouts.als* s)
    {
        return (NativeLayouts.arw*)s;
    }

    internal unsafe static NativeLayouts.ary* CastToAryFromAlt(NativeLayouts.alt* s)
    {
        return (NativeLayouts.ary*)s;
    }

    internal unsafe static NativeLayouts.arz* CastToArzFromAlt(NativeLayouts.alt* s)
    {
        return (NativeLayouts.arz*)s;
    }

    internal unsafe static NativeLayouts.asb* CastToAsbFromAlu(NativeLayouts.alu* s)
    {
        return (NativeLayouts.asb*)s;
    }

    internal unsafe static NativeLayouts.asc* CastToAscFromAlu(NativeLayouts.alu* s)
    {
        return (NativeLayouts.asc*)s;
    }

    internal unsafe static NativeLayouts.ase* CastToAseFromAlv(NativeLayouts.alv* s)
    {
        return (NativeLayouts.ase*)s;
    }

    internal unsafe static NativeLayouts.asf* CastToAsfFromAlv(NativeLayouts.alv* s)
    {
        return (NativeLayouts.asf*)s;
    }

    internal unsafe static NativeLayouts.ash* CastToAshFromAlw(NativeLayouts.alw* s)
    {
        return (NativeLayouts.ash*)s;
    }

    internal unsafe static NativeLayouts.asi* CastToAsiFromAlw(NativeLayouts.alw* s)
    {
        return (NativeLayouts.asi*)s;
    }

    /// <summary>
    /// The alz casts come straight after the alw ones, matching the skip in the forwarder names
    /// above.
    /// </summary>
    internal unsafe static NativeLayouts.ask* CastToAskFromAlz(NativeLayouts.alz* s)
    {
        return (NativeLayouts.ask*)s;
    }

    internal unsafe static NativeLayouts.asl* CastToAslFromAlz(NativeLayouts.alz* s)
    {
        return (NativeLayouts.asl*)s;
    }

    internal unsafe static NativeLayouts.asm* CastToAsmFromAma(NativeLayouts.ama* s)
    {
        return (NativeLayouts.asm*)s;
    }

    internal unsafe static NativeLayouts.asn* CastToAsnFromAma(NativeLayouts.ama* s)
    {
        return (NativeLayouts.asn*)s;
    }

    internal unsafe static NativeLayouts.aso* CastToAsoFromAmb(NativeLayouts.amb* s)
    {
        return (NativeLayouts.aso*)s;
    }

    internal unsafe static NativeLayouts.asp* CastToAspFromAmb(NativeLayouts.amb* s)
    {
        return (NativeLayouts.asp*)s;
    }

    internal unsafe static NativeLayouts.asq* CastToAsqFromAmc(NativeLayouts.amc* s)
    {
        return (NativeLayouts.asq*)s;
    }

    /// <summary>
    /// The last pair cast: amc becomes asr, the second argument type for aavb.
    /// </summary>
    internal unsafe static NativeLayouts.asr* CastToAsrFromAmc(NativeLayouts.amc* s)
    {
        return (NativeLayouts.asr*)s;
    }

    /// <summary>
    /// Returns s itself as a ListNodeHandle, unlike PassThroughAmdFromAew, which returns its second
    /// argument.
    /// </summary>
    internal unsafe static NativeLayouts.ListNodeHandle* CastToAmdFromAew(NativeLayouts.NativeRangeSource* s)
    {
        return (NativeLayouts.ListNodeHandle*)s;
    }

    /// <summary>
    /// Reinterprets the Alt range source as a ValueWrapper, mirroring the cast above for the other
    /// source type.
    /// </summary>
    internal unsafe static NativeLayouts.ValueWrapper* CastToAmeFromAex(NativeLayouts.NativeRangeSourceAlt* s)
    {
        return (NativeLayouts.ValueWrapper*)s;
    }

    /// <summary>
    /// A second route to CurveBaseA: a ProfileBaseA pointer reinterpreted at the same address,
    /// alongside CastToAgaFromAfg from LongBlock90.
    /// </summary>
    internal unsafe static NativeLayouts.CurveBaseA* CastToAgaFromAgo(NativeLayouts.ProfileBaseA* s)
    {
        return (NativeLayouts.CurveBaseA*)s;
    }

    /// <summary>
    /// ProfileBaseB reinterpreted as CurveBaseB, so GetMaxElementCountAgb applies to it as well.
    /// </summary>
    internal unsafe static NativeLayouts.CurveBaseB* CastToAgbFromAgp(NativeLayouts.ProfileBaseB* s)
    {
        return (NativeLayouts.CurveBaseB*)s;
    }

    /// <summary>
    /// ProfileBaseC reinterpreted as CurveBaseC; the address is unchanged.
    /// </summary>
    internal unsafe static NativeLayouts.CurveBaseC* CastToAgcFromAgq(NativeLayouts.ProfileBaseC* s)
    {
        return (NativeLayouts.CurveBaseC*)s;
    }

    /// <summary>
    /// SurfaceBaseC reinterpreted as SurfaceBaseA, the type that CopyRangeAfd and
    /// GetMaxElementCountAfj work with.
    /// </summary>
    internal unsafe static NativeLayouts.SurfaceBaseA* CastToAfjFromAgd(NativeLayouts.SurfaceBaseC* s)
    {
        return (NativeLayouts.SurfaceBaseA*)s;
    }

    /// <summary>
    /// Views a LongBlock96 as an ArrayRef. That is the receiver type AllocateArrayAfl expects,
    /// although AllocateArrayAfl never reads it.
    /// </summary>
    internal unsafe static NativeLayouts.ArrayRef* CastToAflFromAfk(NativeLayouts.LongBlock96* s)
    {
        return (NativeLayouts.ArrayRef*)s;
    }

    /// <summary>
    /// Ignores A_0 and returns 2^60 - 1, the exact limit AllocateArrayAfl checks before computing a
    /// byte size of count * 16.
    /// </summary>
    internal unsafe static ulong GetMaxElementCountAfl(NativeLayouts.ArrayRef* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// Turns an element count into a 16-byte-per-element block and returns it typed as
    /// NativeRecord084. The ArrayRef argument is never read. Requests of 4096 bytes or more go to
    /// uig, smaller non-zero requests go to AllocateMemory, and a zero count returns null with no
    /// allocation. For example, 256 elements is 4096 bytes and goes to uig; 255 is 4080 bytes and
    /// goes to AllocateMemory; 0 gives null.
    /// </summary>
    internal unsafe static NativeLayouts.NativeRecord084* AllocateArrayAfl(NativeLayouts.ArrayRef* s, ulong _Count)
    {
        // The guard keeps the multiplication below from wrapping. At the limit, (2^60 - 1) * 16 =
        // 18446744073709551600 is still representable, while 2^60 elements would wrap to 0 and be
        // mistaken for an empty request.
        if (_Count > 1152921504606846975L)
        {
            // uif is reached only for counts above the limit. No allocation is attempted before
            // it.
            uif();
        }

        // The byte size is the count times 16, so the chosen path depends on bytes, not elements.
        // With count 300, t is 4800.
        ulong t = _Count * 16UL;
        void* x;
        // The threshold is inclusive: exactly 4096 bytes, which is 256 elements, already takes the
        // uig path.
        if (t >= 4096UL)
        {
            x = uig(t);
        }
        else if (t != 0L)
        {
            // Only sizes from 16 to 4080 bytes reach this call, since t is a multiple of 16 below
            // 4096.
            x = AllocateMemory(t);
        }
        else
        {
            // A zero count yields null rather than a zero-length block. Callers must accept a null
            // start pointer for empty arrays.
            x = null;
        }

        // The raw pointer is returned as NativeRecord084 with no initialisation, so the elements'
        // contents are whatever the allocator produced.
        return (NativeLayouts.NativeRecord084*)x;
    }

    internal unsafe static NativeLayouts.CurveBaseD* CastToAgeFromAgr(NativeLayouts.ProfileBaseE* s)
    {
        return (NativeLayouts.CurveBaseD*)s;
    }

    /// <summary>
    /// A third source type, ast, reinterpreted as the same Allocator56 view that aju yields in
    /// ForwardPairAju and StoreSizeAju.
    /// </summary>
    internal unsafe static NativeLayouts.Allocator56* CastToAmhFromAst(NativeLayouts.ast* s)
    {
        return (NativeLayouts.Allocator56*)s;
    }

    /// <summary>
    /// Calls aazl with the Allocator56 view of s, then writes its 64-bit result into the first
    /// eight bytes of s. The call is evaluated before the store, so aazl still sees the old
    /// contents. Because the view and the target share an address, the result replaces the start of
    /// the same memory aazl just read. Each StoreSize method below repeats this with its own view
    /// and callee.
    /// </summary>
    internal unsafe static void StoreSizeAju(NativeLayouts.aju* s)
    {
        *(long*)s = aazl((NativeLayouts.Allocator56*)s);
    }

    internal unsafe static NativeLayouts.Allocator144* CastToAmkFromAsu(NativeLayouts.asu* s)
    {
        return (NativeLayouts.Allocator144*)s;
    }

    /// <summary>
    /// The Allocator144 view goes to aazm, and its result overwrites offset 0 of s. A null s would
    /// be dereferenced by the store.
    /// </summary>
    internal unsafe static void StoreSizeAjv(NativeLayouts.ajv* s)
    {
        *(long*)s = aazm((NativeLayouts.Allocator144*)s);
    }

    internal unsafe static NativeLayouts.Allocator40* CastToAmnFromAsv(NativeLayouts.asv* s)
    {
        return (NativeLayouts.Allocator40*)s;
    }

    /// <summary>
    /// Same read-then-overwrite for ajw through the Allocator40 view and aazn.
    /// </summary>
    internal unsafe static void StoreSizeAjw(NativeLayouts.ajw* s)
    {
        *(long*)s = aazn((NativeLayouts.Allocator40*)s);
    }

    /// <summary>
    /// LongBlock88 reinterpreted as asw. This is the only cast for that type, matching the
    /// single-argument ForwardSingleAjx.
    /// </summary>
    internal unsafe static NativeLayouts.asw* CastToAswFromAjx(NativeLayouts.LongBlock88* s)
    {
        return (NativeLayouts.asw*)s;
    }

    internal unsafe static NativeLayouts.Allocator200* CastToAmqFromAsy(NativeLayouts.asy* s)
    {
        return (NativeLayouts.Allocator200*)s;
    }

    /// <summary>
    /// For ajy, with the aazo name skipped in the callee sequence: the value comes from aazp via
    /// the Allocator200 view, the same view aasz receives in ForwardPairAjy.
    /// </summary>
    internal unsafe static void StoreSizeAjy(NativeLayouts.ajy* s)
    {
        *(long*)s = aazp((NativeLayouts.Allocator200*)s);
    }

    internal unsafe static NativeLayouts.Allocator232* CastToAmtFromAsz(NativeLayouts.asz* s)
    {
        return (NativeLayouts.Allocator232*)s;
    }

    internal unsafe static void StoreSizeAjz(NativeLayouts.ajz* s)
    {
        *(long*)s = aazq((NativeLayouts.Allocator232*)s);
    }

    internal unsafe static NativeLayouts.Allocator216* CastToAmwFromAta(NativeLayouts.ata* s)
    {
        return (NativeLayouts.Allocator216*)s;
    }

    internal unsafe static void StoreSizeAka(NativeLayouts.aka* s)
    {
        *(long*)s = aazr((NativeLayouts.Allocator216*)s);
    }

    internal unsafe static NativeLayouts.Allocator136* CastToAmzFromAtb(NativeLayouts.atb* s)
    {
        return (NativeLayouts.Allocator136*)s;
    }

    internal unsafe static void StoreSizeAkb(NativeLayouts.akb* s)
    {
        *(long*)s = aazs((NativeLayouts.Allocator136*)s);
    }

    internal unsafe static NativeLayouts.Allocator472* CastToAncFromAtc(NativeLayouts.atc* s)
    {
        return (NativeLayouts.Allocator472*)s;
    }

    internal unsafe static void StoreSizeAkc(NativeLayouts.akc* s)
    {
        *(long*)s = aazt((NativeLayouts.Allocator472*)s);
    }

    /// <summary>
    /// Maps atd onto ang, the same view akd gets in CastToAngFromAkd and ForwardPairAkd.
    /// </summary>
    internal unsafe static NativeLayouts.ang* CastToAngFromAtd(NativeLayouts.atd* s)
    {
        return (NativeLayouts.ang*)s;
    }

    /// <summary>
    /// The first StoreSize whose view is not an Allocator type. aazu reads the ang view, and its
    /// long result is stored at offset 0 of s.
    /// </summary>
    internal unsafe static void StoreSizeAkd(NativeLayouts.akd* s)
    {
        *(long*)s = aazu((NativeLayouts.ang*)s);
    }

    internal unsafe static NativeLayouts.anj* CastToAnjFromAte(NativeLayouts.ate* s)
    {
        return (NativeLayouts.anj*)s;
    }

    internal unsafe static void StoreSizeAke(NativeLayouts.ake* s)
    {
        *(long*)s = aazv((NativeLayouts.anj*)s);
    }

    internal unsafe static NativeLayouts.anm* CastToAnmFromAtf(NativeLayouts.atf* s)
    {
        return (NativeLayouts.anm*)s;
    }

    internal unsafe static void StoreSizeAkf(NativeLayouts.akf* s)
    {
        *(long*)s = aazw((NativeLayouts.anm*)s);
    }

    internal unsafe static NativeLayouts.anp* CastToAnpFromAtg(NativeLayouts.atg* s)
    {
        return (NativeLayouts.anp*)s;
    }

    internal unsafe static void StoreSizeAkg(NativeLayouts.akg* s)
    {
        *(long*)s = aazx((NativeLayouts.anp*)s);
    }

    internal unsafe static NativeLayouts.ans* CastToAnsFromAth(NativeLayouts.ath* s)
    {
        return (NativeLayouts.ans*)s;
    }

    internal unsafe static void StoreSizeAkh(NativeLayouts.akh* s)
    {
        *(long*)s = aazy((NativeLayouts.ans*)s);
    }

    internal unsafe static NativeLayouts.anv* CastToAnvFromAti(NativeLayouts.ati* s)
    {
        return (NativeLayouts.anv*)s;
    }

    internal unsafe static void StoreSizeAki(NativeLayouts.aki* s)
    {
        *(long*)s = aazz((NativeLayouts.anv*)s);
    }

    internal unsafe static NativeLayouts.anx* CastToAnxFromAtj(NativeLayouts.atj* s)
    {
        return (NativeLayouts.anx*)s;
    }

    /// <summary>
    /// The callee names move from aazz to abaa here, but the pattern is unchanged: the anx view of
    /// akj is read, and its result is written back into the first eight bytes.
    /// </summary>
    internal unsafe static void StoreSizeAkj(NativeLayouts.akj* s)
    {
        *(long*)s = abaa((NativeLayouts.anx*)s);
    }

    internal unsafe static NativeLayouts.aoa* CastToAoaFromAtk(NativeLayouts.atk* s)
    {
        return (NativeLayouts.aoa*)s;
    }

    internal unsafe static void StoreSizeAkk(NativeLayouts.akk* s)
    {
        *(long*)s = abab((NativeLayouts.aoa*)s);
    }

    internal unsafe static NativeLayouts.aod* CastToAodFromAtl(NativeLayouts.atl* s)
    {
        return (NativeLayouts.aod*)s;
    }

    internal unsafe static void StoreSizeAkl(NativeLayouts.akl* s)
    {
        *(long*)s = abac((NativeLayouts.aod*)s);
    }

    internal unsafe static NativeLayouts.aog* CastToAogFromAtm(NativeLayouts.atm* s)
    {
        return (NativeLayouts.aog*)s;
    }

    internal unsafe static void StoreSizeAkm(NativeLayouts.akm* s)
    {
        *(long*)s = abad((NativeLayouts.aog*)s);
    }

    internal unsafe static NativeLayouts.aoj* CastToAojFromAtn(NativeLayouts.atn* s)
    {
        return (NativeLayouts.aoj*)s;
    }

    internal unsafe static void StoreSizeAkn(NativeLayouts.akn* s)
    {
        *(long*)s = abae((NativeLayouts.aoj*)s);
    }

    internal unsafe static NativeLayouts.aol* CastToAolFromAto(NativeLayouts.ato* s)
    {
        return (NativeLayouts.aol*)s;
    }

    /// <summary>
    /// For ako, abaf's result replaces the leading long of s. Since aol starts at the same address,
    /// any field aol keeps at offset 0 is overwritten.
    /// </summary>
    internal unsafe static void StoreSizeAko(NativeLayouts.ako* s)
    {
        *(long*)s = abaf((NativeLayouts.aol*)s);
    }

    internal unsafe static NativeLayouts.aoo* CastToAooFromAtp(NativeLayouts.atp* s)
    {
        return (NativeLayouts.aoo*)s;
    }

    internal unsafe static void StoreSizeAkp(NativeLayouts.akp* s)
    {
        *(long*)s = abag((NativeLayouts.aoo*)s);
    }

    internal unsafe static NativeLayouts.aor* CastToAorFromAtq(NativeLayouts.atq* s)
    {
        return (NativeLayouts.aor*)s;
    }

    internal unsafe static void StoreSizeAkq(NativeLayouts.akq* s)
    {
        *(long*)s = abah((NativeLayouts.aor*)s);
    }

    internal unsafe static NativeLayouts.aou* CastToAouFromAtr(NativeLayouts.atr* s)
    {
        return (NativeLayouts.aou*)s;
    }

    internal unsafe static void StoreSizeAkr(NativeLayouts.akr* s)
    {
        *(long*)s = abai((NativeLayouts.aou*)s);
    }

    internal unsafe static NativeLayouts.aox* CastToAoxFromAts(NativeLayouts.ats* s)
    {
        return (NativeLayouts.aox*)s;
    }

    internal unsafe static void StoreSizeAks(NativeLayouts.aks* s)
    {
        *(long*)s = abaj((NativeLayouts.aox*)s);
    }

    internal unsafe static NativeLayouts.apa* CastToApaFromAtt(NativeLayouts.att* s)
    {
        return (NativeLayouts.apa*)s;
    }

    internal unsafe static void StoreSizeAkt(NativeLayouts.akt* s)
    {
        *(long*)s = abak((NativeLayouts.apa*)s);
    }

    internal unsafe static NativeLayouts.apd* CastToApdFromAtu(NativeLayouts.atu* s)
    {
        return (NativeLayouts.apd*)s;
    }

    /// <summary>
    /// The apd view of aku is handed to abal. This is the same view ForwardPairAku passes second to
    /// aatv.
    /// </summary>
    internal unsafe static void StoreSizeAku(NativeLayouts.aku* s)
    {
        *(long*)s = abal((NativeLayouts.apd*)s);
    }

    internal unsafe static NativeLayouts.apg* CastToApgFromAtv(NativeLayouts.atv* s)
    {
        return (NativeLayouts.apg*)s;
    }

    /// <summary>
    /// Takes akv, the same type as ForwardPairAkv2. The apg view goes to abam before the store.
    /// </summary>
    internal unsafe static void StoreSizeAkv(NativeLayouts.akv* s)
    {
        *(long*)s = abam((NativeLayouts.apg*)s);
    }

    internal unsafe static NativeLayouts.apj* CastToApjFromAtw(NativeLayouts.atw* s)
    {
        return (NativeLayouts.apj*)s;
    }

    internal unsafe static void StoreSizeAkw(NativeLayouts.akw* s)
    {
        *(long*)s = aban((NativeLayouts.apj*)s);
    }

    internal unsafe static NativeLayouts.apm* CastToApmFromAtx(NativeLayouts.atx* s)
    {
        return (NativeLayouts.apm*)s;
    }

    internal unsafe static void StoreSizeAkx(NativeLayouts.akx* s)
    {
        *(long*)s = abao((NativeLayouts.apm*)s);
    }

    internal unsafe static NativeLayouts.app* CastToAppFromAty(NativeLayouts.aty* s)
    {
        return (NativeLayouts.app*)s;
    }

    internal unsafe static void StoreSizeAky(NativeLayouts.aky* s)
    {
        *(long*)s = abap((NativeLayouts.app*)s);
    }

    internal unsafe static NativeLayouts.aps* CastToApsFromAtz(NativeLayouts.atz* s)
    {
        return (NativeLayouts.aps*)s;
    }

    internal unsafe static void StoreSizeAkz(NativeLayouts.akz* s)
    {
        *(long*)s = abaq((NativeLayouts.aps*)s);
    }

    internal unsafe static NativeLayouts.apv* CastToApvFromAua(NativeLayouts.aua* s)
    {
        return (NativeLayouts.apv*)s;
    }

    /// <summary>
    /// For ala, abar reads the apv view first, and then its result overwrites the leading eight
    /// bytes.
    /// </summary>
    internal unsafe static void StoreSizeAla(NativeLayouts.ala* s)
    {
        *(long*)s = abar((NativeLayouts.apv*)s);
    }

    internal unsafe static NativeLayouts.apy* CastToApyFromAub(NativeLayouts.aub* s)
    {
        return (NativeLayouts.apy*)s;
    }

    internal unsafe static void StoreSizeAlb(NativeLayouts.alb* s)
    {
        *(long*)s = abas((NativeLayouts.apy*)s);
    }

    internal unsafe static NativeLayouts.aqb* CastToAqbFromAuc(NativeLayouts.auc* s)
    {
        return (NativeLayouts.aqb*)s;
    }

    internal unsafe static void StoreSizeAlc(NativeLayouts.alc* s)
    {
        *(long*)s = abat((NativeLayouts.aqb*)s);
    }

    internal unsafe static NativeLayouts.aqe* CastToAqeFromAud(NativeLayouts.aud* s)
    {
        return (NativeLayouts.aqe*)s;
    }

    internal unsafe static void StoreSizeAld(NativeLayouts.ald* s)
    {
        *(long*)s = abau((NativeLayouts.aqe*)s);
    }

    internal unsafe static NativeLayouts.aqh* CastToAqhFromAue(NativeLayouts.aue* s)
    {
        return (NativeLayouts.aqh*)s;
    }

    internal unsafe static void StoreSizeAle(NativeLayouts.ale* s)
    {
        *(long*)s = abav((NativeLayouts.aqh*)s);
    }

    internal unsafe static NativeLayouts.aqk* CastToAqkFromAuf(NativeLayouts.auf* s)
    {
        return (NativeLayouts.aqk*)s;
    }

    internal unsafe static void StoreSizeAlf(NativeLayouts.alf* s)
    {
        *(long*)s = abaw((NativeLayouts.aqk*)s);
    }

    internal unsafe static NativeLayouts.aqn* CastToAqnFromAug(NativeLayouts.aug* s)
    {
        return (NativeLayouts.aqn*)s;
    }

    /// <summary>
    /// For alg, abax's 64-bit result replaces the first long of s after abax has read through the
    /// aqn view.
    /// </summary>
    internal unsafe static void StoreSizeAlg(NativeLayouts.alg* s)
    {
        *(long*)s = abax((NativeLayouts.aqn*)s);
    }

    internal unsafe static NativeLayouts.aqq* CastToAqqFromAuh(NativeLayouts.auh* s)
    {
        return (NativeLayouts.aqq*)s;
    }

    internal unsafe static void StoreSizeAlh(NativeLayouts.alh* s)
    {
        *(long*)s = abay((NativeLayouts.aqq*)s);
    }

    internal unsafe static NativeLayouts.aqt* CastToAqtFromAui(NativeLayouts.aui* s)
    {
        return (NativeLayouts.aqt*)s;
    }

    internal unsafe static void StoreSizeAli(NativeLayouts.ali* s)
    {
        *(long*)s = abaz((NativeLayouts.aqt*)s);
    }

    internal unsafe static NativeLayouts.aqw* CastToAqwFromAuj(NativeLayouts.auj* s)
    {
        return (NativeLayouts.aqw*)s;
    }

    internal unsafe static void StoreSizeAlj(NativeLayouts.alj* s)
    {
        *(long*)s = abba((NativeLayouts.aqw*)s);
    }

    internal unsafe static NativeLayouts.aqz* CastToAqzFromAuk(NativeLayouts.auk* s)
    {
        return (NativeLayouts.aqz*)s;
    }

    internal unsafe static void StoreSizeAlk(NativeLayouts.alk* s)
    {
        *(long*)s = abbb((NativeLayouts.aqz*)s);
    }

    internal unsafe static NativeLayouts.arc* CastToArcFromAul(NativeLayouts.aul* s)
    {
        return (NativeLayouts.arc*)s;
    }

    /// <summary>
    /// For all, the arc view goes to abbc and the returned long goes to offset 0 of s.
    /// </summary>
    internal unsafe static void StoreSizeAll(NativeLayouts.all* s)
    {
        *(long*)s = abbc((NativeLayouts.arc*)s);
    }

    internal unsafe static NativeLayouts.arf* CastToArfFromAum(NativeLayouts.aum* s)
    {
        return (NativeLayouts.arf*)s;
    }

    /// <summary>
    /// The last StoreSize method: abbd reads the arf view of alm, and its result then overwrites
    /// the start of the same block.
    /// </summary>
    internal unsafe static void StoreSizeAlm(NativeLayouts.alm* s)
    {
        *(long*)s = abbd((NativeLayouts.arf*)s);
    }

    /// <summary>
    /// Reinterprets aun as ari, the second view aln gets in ForwardPairAln. It is the final cast,
    /// and the address is unchanged.
    /// </summary>
    internal unsafe static NativeLayouts.ari* CastToAriFromAun(NativeLayouts.aun* s)
    {
        return (NativeLayouts.ari*)s;
    }
}
