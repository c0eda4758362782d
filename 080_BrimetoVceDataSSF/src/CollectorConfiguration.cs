/*
 * Mirrors a collector's configuration block as a sequential ANSI-marshalled struct, whose field
 * order and fixed array sizes define its native layout.
 */
using System;
using System.Runtime.InteropServices;


namespace Brimeto.Vce.Data.SSF
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  struct CollectorConfiguration
  {
    public ushort StructVersion;
    /// <summary>
    /// A nested sequential struct that is laid out inline as six bytes, not as a pointer.
    /// </summary>
    public CollectorVersion Version;

    public byte UtcOffset;
    public byte HeadHeath;
    public byte ElevationMask;
    public byte SnrMask;
    public byte PdopMask;
    public byte PdopSwitch;
    public byte PositionMode;
    public byte Dynamics;
    public byte VelInt;
    public byte RawInt;
    public byte SyncedInt;
    public byte ClkInt;
    public byte RtcmInt;
    public byte RtcmOut;
    public byte TimeUnit;

    // IO options
    [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
    public byte[] IoOptions;
    public byte PhaseProccessingMode;
        
    public byte Edition;
    public byte HdopMask;

    public byte Flags;
        
    /// <summary>
    /// Reserves three bytes at the end of the native layout, marshalled by value as an inline
    /// array.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] FutureUse;
  }
}
