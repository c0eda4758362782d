/*
 * Declares two byte subranges, 1..31 and 0..10, naming only their bounds. C# itself accepts any
 * byte cast to these types.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using System;


namespace NetFind
{
  [TSubrange]
	[TUnitName("NetFind")]
	[TUInt32Subrange(1, 31, typeof(System.Byte))]
  public enum Scanned_Files_Index : byte {MinValue = 1, MaxValue = 31}

  [TSubrange]
	[TUnitName("NetFind")]
	[TUInt32Subrange(0, 10, typeof(System.Byte))]
  public enum System_Dir_Path_Index_Type : byte {MinValue = 0, MaxValue = 10}
}
