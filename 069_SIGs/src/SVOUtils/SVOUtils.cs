/*
 * Declares callback delegates and enums for sorting, card file copying and fill direction. The
 * sort delegates work on indices rather than items. Compare and swap receive two positions, and
 * the QSort forms also receive an opaque Data object, so the callbacks decide how those positions
 * reach the items.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace SVOUtils
{
	[TUnitNameAttribute("SVOUtils")]
	public delegate int TBubbleSortCompareMethod(int Index1, int Index2);

	[TUnitNameAttribute("SVOUtils")]
	public enum TCardDeletionSensitiveFileTypes : byte
	{
		/// <summary>
		/// No Unknown member at 0 here: cdsftBladeProFiles is the default and cdsftUnknownFiles is
		/// 5.
		/// </summary>
		cdsftBladeProFiles,
		cdsftSiteVisionFiles,
		cdsftSnailTrailRootFiles,
		cdsftSnailTrailDesignFiles,
		cdsftProductionTAGFiles,
		cdsftUnknownFiles,
		cdsftHEXProfileFiles,
		cdsftMachineGeneratedFiles
	}

	[TUnitNameAttribute("SVOUtils")]
	public delegate bool TConfirmOverwriteFunc([TFileName] string FileName);

	[TUnitNameAttribute("SVOUtils")]
	public enum TCopyCardErrors : byte
	{
		/// <summary>
		/// ccecOK is ordinal 0, so default(TCopyCardErrors) is ccecOK.
		/// </summary>
		ccecOK,
		ccecUnknownFailure,
		ccecSourceBad,
		ccecDestinationBad,
		ccecNoFiles,
		ccecDeleteFailed,
		ccecCopyFailed,
		ccecSourceContainsProductionDataFiles,
		ccecDestinationContainsProductionDataFiles,
		ccecUnableToCreateDestinationFolder,
		ccecDestinationContainsMachineGeneratedDataFile
	}

	[TUnitNameAttribute("SVOUtils")]
	public delegate void TCopyFileProgressFunc([TFileName] string AFileName);

	[TUnitNameAttribute("SVOUtils")]
	public enum TFillDirection : byte
	{
		fdTopToBottom,
		fdBottomToTop,
		fdLeftToRight,
		fdRightToLeft
	}

	[TUnitNameAttribute("SVOUtils")]
	public delegate int TQSortCompare(object Data, int Item1, int Item2);

	[TUnitNameAttribute("SVOUtils")]
	public delegate int TQSortCompareO(object Data, int Item1, int Item2);

	[TUnitNameAttribute("SVOUtils")]
	public delegate void TQSortSwap(object Data, int Item1, int Item2);

	[TUnitNameAttribute("SVOUtils")]
	public delegate void TQSortSwapO(object Data, int Item1, int Item2);
}
