/*
 * Declares a gradient format enum, plus an invalid-action element enum with its flags set.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;


namespace NumcompsDecls
{
  [TUnitName("NumcompsDecls")]
	public enum TGradientFormat: byte { gfDefault, gfPercent, gfRatio };

	/// <summary>
	/// Each flag is 1 shifted left by the element's ordinal: iaGainFocus, ordinal 1, becomes 2.
	/// </summary>
	[TSetElementType(typeof(TInvalidAction))][Flags]
  [Serializable]
  [TUnitName("NumcompsDecls")]
	public enum TInvalidActions: byte { iaDisplayMessage = 1, iaGainFocus = 2 };

  [TUnitName("NumcompsDecls")]
	public enum TInvalidAction: byte { iaDisplayMessage, iaGainFocus };
}
