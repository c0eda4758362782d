namespace Brimeto.IS.PPx
{
    using System;

    /// <summary>
    /// Enum type for the selectable processing options, which are managed as a bitmask.
    /// </summary>
    [Flags]
    public enum ProcessingOptions
    {
        /// <summary>
        /// The default processing options (all bits are off).
        /// </summary>
        None = 0,
        /// <summary>
        /// Each option is a single distinct bit, so options combine with bitwise OR; for example
        /// PO_UseIGSOrbits | PO_NoGlonass is 0x00000009.
        /// </summary>
        PO_UseIGSOrbits   = 0x00000001,
        PO_ForceFloat     = 0x00000002,
        PO_HighPriority   = 0x00000004,
        PO_NoGlonass      = 0x00000008,
        PO_NoQZSS         = 0x00000010,
        PO_NoGalileo      = 0x00000020,
        PO_NoBeidou       = 0x00000040,
        PO_NoRTX3         = 0x00000080,
        /// <summary>
        /// PO_ForceITRF2005 and PO_ForceMORVEL56 are separate bits, so nothing in the type stops
        /// both from being set at once.
        /// </summary>
        PO_ForceITRF2005  = 0x00000100,
        PO_ForceMORVEL56  = 0x00000200,
        PO_OnlyGenerateGVRS = 0x00000400,
        PO_ForceRAMOff      = 0x00000800,
        /// <summary>
        /// PO_RunCBC, PO_ResetCBC and PO_DisableCBC are likewise independent bits; whether a
        /// combination makes sense is not enforced by the enum.
        /// </summary>
        PO_RunCBC         = 0x00001000,
        PO_ResetCBC       = 0x00002000,
        PO_DisableCBC     = 0x00004000,
        PO_TrustFileCoordinates = 0x00008000,
        /// <summary>
        /// New options must take the next unused bit, 0x00020000, so that existing masks keep their
        /// meaning.
        /// </summary>
        PO_DisableAutomaticApproval = 0x00010000
    }
}
