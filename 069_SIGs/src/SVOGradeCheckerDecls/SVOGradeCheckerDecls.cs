/*
 * Delegate signatures for calling a work-order plug-in, plus a version enum. Strings cross as raw
 * char* pointers, and work orders are named by int handles. TNumWorkOrdersFunc gives a count,
 * TWorkOrderHandleFunc maps an index to a handle, and the add, copy and import functions produce
 * handles that the other work-order functions take back. Setup delegates pass the bounds,
 * container, display units and change callbacks, and TCallBackproc is the one-bool shape of those
 * callbacks.
 */
using System;
using System.Xml.XPath;
using BVDecls;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Pas_DECL;

namespace SVOGradeCheckerDecls
{
	/// <summary>
	/// Name is read through a raw pointer, so the caller keeps the text pinned or unmanaged for the
	/// whole call; an int handle comes back.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate int TAddWorkOrderFunc(char* Name);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TCallBackproc(bool State);
	
	/// <summary>
	/// Both Handle and the new name are inputs; nothing is returned, so the caller gets no result
	/// from the rename itself.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate void TChangeWorkOrderNameFunc(int Handle, char* NewName);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate int TCopyWorkOrderFunc(int Handle, char* NewName);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate bool TDeleteWorkOrderFunc(int Handle);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate bool TEditWorkOrderFunc(int Handle, bool Locked, bool OutputStakeoutSettings);
	
	/// <summary>
	/// The file name travels as char* with the same pinning need, alongside a bool flag for
	/// stakeout settings.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate bool TExportWorkOrderFunc(int Handle, char* FileName, bool OutputStakeoutSettings);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TFinaliseFunc();
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate bool TGenericCommandFunc(int Command, int Arg1, double Arg2, char* Arg3);
	
	/// <summary>
	/// The return is an IntPtr tagged with THandle, unlike work-order handles, which are int; the
	/// two kinds must not be mixed.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	[return: THandle]
	public delegate IntPtr TGetCurrentEditHandleFunc(int Action);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate int TGetFunctionalitySupportFlagsFunc();
	
	/// <summary>
	/// The returned pointer is not tracked by the garbage collector, so copy the text into a
	/// managed string before the pointed-to memory can change.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate char* TGetLastErrorFunc();
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate char* TGetLastWorkOrderErrorFunc();
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate bool TGetUnsavedChangesFunc();
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate bool THandleMessageFunc(tagMSG msg);
	
	/// <summary>
	/// Handle is passed by ref, so the callee can write a handle back into the caller's variable
	/// alongside the bool result.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate bool TImportWorkOrderFunc(char* FileName, ref int Handle);
	
	/// <summary>
	/// This takes an IntPtr marked as a THandle, while TFinaliseFunc is the parameterless
	/// counterpart.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TInitialiseFunc([THandle] IntPtr Handle);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate bool TLoadWorkOrdersFunc(char* FileName);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate int TNumWorkOrdersFunc();
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public enum TSCS900Version : byte
	{
		/// <summary>
		/// scsVersion_Unknown = 0 is the default; versions follow in rising order to scsVersion2_50
		/// at 10.
		/// </summary>
		scsVersion_Unknown = 0, 
		scsVersion1_10, 
		scsVersion1_11, 
		scsVersion1_20, 
		scsVersion1_30, 
		scsVersion2_00, 
		scsVersion2_10, 
		scsVersion2_20, 
		scsVersion2_30, 
		scsVersion2_40, 
		scsVersion2_50
	}
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate bool TSaveWorkOrdersFunc(char* FileName);
	
	/// <summary>
	/// Hands over a TCallBackproc, which is called with one bool.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TSetDataChangedCallBackFunc(TCallBackproc OnChangedCallBack);
	
	/// <summary>
	/// Sets all the display units in one call. StationFormat alone is a plain int, and grade units
	/// appear twice, once for grades and once for side slopes.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TSetEnvironmentFunc(bool DisplayEastNorth, distance_units_type DistanceUnits, angle_units_type AngleUnits, temperature_units_type TempUnits, pressure_units_type PressureUnits, area_units_type AreaUnits, grade_units_type GradeUnits, grade_units_type SideSlopeGradeUnits, ratio_format_type RatioFormat, volume_units_type VolumeUnits, GridOrientation_type GridOrientation, bearing_display_type BearingDisplay, int StationFormat);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TSetHomeContainerFunc([THandle] IntPtr Container);
	
	/// <summary>
	/// Bounds are given as left, top, width and height, not right and bottom; for example, Left 10
	/// with Width 200 puts the right edge at 210.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TSetPluginBoundsFunc(int Left, int Top, int Width, int Height);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate void TSetWorkOrderEditedCallBackFunc(TCallBackproc OnWorkOrderEditedCallback);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate void TSetWorkOrderProjectLocationFunc(char* Location);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate char* TSignatureFunc();
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate int TVersionFunc();
	
	/// <summary>
	/// Index runs over the count from TNumWorkOrdersFunc and yields the handle that the other
	/// work-order functions take.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public delegate int TWorkOrderHandleFunc(int Index);
	
	/// <summary>
	/// Both per-handle lookups return a raw char*, so the same copy-before-reuse care applies as
	/// for the error text.
	/// </summary>
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate char* TWorkOrderInstructionsFunc(int Handle);
	
	[TUnitNameAttribute("SVOGradeCheckerDecls")]
	public unsafe delegate char* TWorkOrderNameFunc(int Handle);
}
