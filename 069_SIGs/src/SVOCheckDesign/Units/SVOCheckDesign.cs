/*
 * Measures how much memory and disk a SiteVision design and its background or avoidance files
 * would take on a machine, and checks whether the design files in a folder fit a card.
 * CheckDesignSVMemorySize2 fills one MachineSetupState with the target type, version, platform,
 * cancel callback, dialog, output lists and checker program path. It then calls RunMemoryCheck
 * once per file, and RunMemoryCheck builds its arguments from that same state through
 * BuildCommandLine. The cancel callback is polled between runs, so a cancelled check returns
 * false. CheckDesignFilesInCardContext instead lists the files in the design and card folders,
 * applies count limits, and sums the values returned by GetFileMemoryRequirement into
 * MemCheckDetails.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using SVODecls.Units;
using SVOSiteVision.Units;
using PAS_Str.Units;
using Pas_Var.Units;
using PAS_FILE.Units;
using execute.Units;
using SVOProjectOptionsUtils.Units;
using LibUtils.Units;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using NFFTypes.Units;
using NFF.Units;
using NFFXML.Units;



namespace SVOCheckDesign.Units
{

public sealed partial class SVOCheckDesign
{

	/// <summary>
	/// Forces the class constructors of every unit this one relies on to run first, then calls
	/// Initialize.
	/// </summary>
	static SVOCheckDesign()
	{
		RuntimeHelpers.RunClassConstructor(typeof (SVOCheckDesign).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (SVODecls.Units.SVODecls).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (SVOSiteVision.Units.SVOSiteVision).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (PAS_Str.Units.PAS_Str).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (Pas_Var.Units.Pas_Var).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (PAS_FILE.Units.PAS_FILE).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (execute.Units.execute).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (LibUtils.Units.LibUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (NFFTypes.Units.NFFTypes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (NFF.Units.NFF).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof (NFFXML.Units.NFFXML).TypeHandle);
		Initialize();
		return ;
	}

	private static Exception CreateAssertionFailure(string message, int line)
	{
		return new Borland.Vcl.EAssertionFailed(string.Format("{0} ({1}, line {2})", message, "SVOCheckDesign.pas", line));
	}

	/// <summary>
	/// AnsiPos is 1-based, so using it as a 0-based Substring start skips the colon itself: for
	/// "Used:1234" it returns 5 and Substring(5) gives "1234". With no colon it returns 0 and the
	/// whole line goes to StrToInt. A null line becomes empty text.
	/// </summary>
	private static int ReadValueAfterColon(string line)
	{
		string text = line ?? string.Empty;
		return Borland.Vcl.Units.SysUtils.StrToInt(text.Substring(Borland.Vcl.Units.SysUtils.AnsiPos(":", text)));
	}

	/// <summary>
	/// Always starts with the quoted file as /memtest and the display distance units as /dunits,
	/// then appends further switches by system type, version and platform.
	/// </summary>
	internal static string BuildCommandLine(ref MachineSetupState state, string fileName)
	{
		string commandLine = Borland.Vcl.Units.SysUtils.Format("/memtest=%s /dunits=%s", new object[]
		{
			Borland.Vcl.Units.SysUtils.Format("\"%s\"", new object[] { fileName }),
			SVOSiteVision.Units.SVOSiteVision.SiteVisionDistanceUnitsString(Pas_Var.Units.Pas_Var.display_distance_units())
		});
		// Earthworks and Earthworks-paving checkers also get a data folder under the Windows temp
		// path, named "MemTest" followed by the machine version string.
		if (state.SystemType == SVODecls.TMachineSystemType.mstEarthworks || state.SystemType == SVODecls.TMachineSystemType.mstEarthworksPaving)
		{
			commandLine = Borland.Vcl.Units.SysUtils.Format("%s -datadir=\"%s%s%s\"", new object[]
			{
				commandLine,
				PAS_Str.Units.PAS_Str.AddBackSlash(PAS_FILE.Units.PAS_FILE.WindowsTempPath()),
				"MemTest",
				SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemVersionString(state.SystemType, state.Flags)
			});
		}
		// Flags holds MachineSystemVersion. From version 8 upward a platform switch is added:
		// /cb450 for hpCB450OrCB460 and /cb430 for every other platform.
		if (state.Flags >= 8)
		{
			if (state.Platform == SVODecls.THardwarePlatform.hpCB450OrCB460)
			{
				commandLine += " /cb450";
			}
			else
			{
				commandLine += " /cb430";
			}
		}
		// The options file path is quoted so that spaces in it survive on the command line.
		if (SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.HardwarePlatformRequiresOptionsFile(state.Platform))
		{
			string optionsFile = Borland.Vcl.Units.SysUtils.Format("\"%s\"", new object[] { SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.HardwarePlatformOptionsFilePath(state.SystemType) });
			commandLine = commandLine + Borland.Vcl.Units.SysUtils.Format(" /options=%s", new object[] { optionsFile });
		}
		return commandLine;
	}

	/// <summary>
	/// Runs the checker at state.Path and passes 60000 to ExecConsoleApp as its final argument.
	/// Standard output goes into state.Names and errors into state.Errors. The outputs are written
	/// only when the run was not cancelled.
	/// </summary>
	internal static void RunMemoryCheck(ref int memAvailable, ref MachineSetupState state, string fileName, ref int memUsed, ref int diskUsed)
	{
		string programPath = state.Path;
		string commandLine = BuildCommandLine(ref state, fileName);
		execute.TExecCancellationFunc cancellation = null;
		if (state.BusyCancelCheck != null)
		{
			// Wraps the caller's callback in the delegate type that ExecConsoleApp expects, so the
			// console run itself can be cancelled.
			cancellation = new execute.TExecCancellationFunc(state.BusyCancelCheck.Invoke);
		}
		execute.Units.execute.ExecConsoleApp(programPath, commandLine, state.Names, state.Errors, true, state.Dialog, false, cancellation, 60000);
		// The callback is asked again after the run. If it reports cancellation, all outputs keep
		// their earlier values.
		if (state.BusyCancelCheck == null || !state.BusyCancelCheck.Invoke())
		{
			// Exactly two output lines are expected: memory used first, then memory available. Any
			// other count sets memUsed to -1 and leaves memAvailable and diskUsed untouched.
			if (state.Names.Count == 2)
			{
				memUsed = ReadValueAfterColon(state.Names.get_Strings(0));
				memAvailable = ReadValueAfterColon(state.Names.get_Strings(1));
				// Disk use is the file's own size, not a value reported by the checker.
				diskUsed = (int)LibUtils.Units.LibUtils.GetFileSize(fileName);
			}
			else
			{
				memUsed = -1;
			}
		}
	}

	/// <summary>
	/// All ref outputs are zeroed up front, so a skipped or cancelled check leaves them at 0 except
	/// where a run already wrote them.
	/// </summary>
	public static bool CheckDesignSVMemorySize2(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, SVODecls.THardwarePlatform HardwarePlatform, string SVDesignPath, string DefaultSiteVisionFileName, string BackgroundFileName, bool IsDesign, bool IsSiteBackground, bool isAvoidanceZone, bool DesignIs3DLines, bool DesignIsPavingDesign, bool IsRunningFTPServer, Borland.Vcl.TForm Form, TOnBusyCancelCheck OnBusyCancelCheck, ref int DesignMemUsed, ref int DesignBGMemUsed, ref int MemAvailable, ref int DesignDiskUsed, ref int DesignBGDiskUsed, ref bool DesignInformationInSVLFile)
	{
		MachineSetupState state = new MachineSetupState();
		state.BusyCancelCheck = OnBusyCancelCheck;
		state.Dialog = Form;
		state.Platform = HardwarePlatform;
		state.Flags = MachineSystemVersion;
		state.SystemType = MachineSystemType;
		bool result = false;
		SVDesignPath = PAS_Str.Units.PAS_Str.AddBackSlash(SVDesignPath);
		DesignMemUsed = 0;
		DesignBGMemUsed = 0;
		MemAvailable = 0;
		DesignDiskUsed = 0;
		DesignBGDiskUsed = 0;
		// 3D-line and paving designs keep their design data in the SVL (background) file. Such
		// designs must also be flagged IsDesign and cannot be both kinds at once. Either violation
		// raises an assertion failure.
		DesignInformationInSVLFile = DesignIs3DLines | DesignIsPavingDesign;
		if (DesignInformationInSVLFile)
		{
			if (!IsDesign)
			{
				throw CreateAssertionFailure("Inconsistent 3Dline/Paving design and IsDesign flags.", 198);
			}
			if (DesignIs3DLines & DesignIsPavingDesign)
			{
				throw CreateAssertionFailure("Cannot have both DesignIs3DLines and DesignIsPavingDesign defined at the same time", 203);
			}
		}
		// When the design data lives in the SVL file, the separate design file is not run through
		// the checker.
		bool checkDesignFile = !DesignInformationInSVLFile;
		state.Names = new Borland.Vcl.TStringList();
		state.Errors = new Borland.Vcl.TStringList();
		// Prefers the checker that sits beside the main emulator instance. If it is not there, the
		// emulator program path for this system type and version is used instead.
		state.Path = SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.TonkaEmulatorEXEPathMainInstance() + SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemMemCheckProgramNameString(state.SystemType, state.Flags, state.Platform);
		if (!Borland.Vcl.Units.SysUtils.FileExists(state.Path))
		{
			state.Path = SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemEmulatorProgramPathString(state.SystemType, state.Flags) + SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemMemCheckProgramNameString(state.SystemType, state.Flags, state.Platform);
		}
		try
		{
			if (IsDesign)
			{
				if (checkDesignFile && Borland.Vcl.Units.SysUtils.FileExists(SVDesignPath + DefaultSiteVisionFileName))
				{
					RunMemoryCheck(ref MemAvailable, ref state, SVDesignPath + DefaultSiteVisionFileName, ref DesignMemUsed, ref DesignDiskUsed);
				}
				// Returning here still frees both lists in the finally block.
				if (state.BusyCancelCheck != null && state.BusyCancelCheck.Invoke())
				{
					return false;
				}
				if (Borland.Vcl.Units.SysUtils.FileExists(SVDesignPath + BackgroundFileName))
				{
					RunMemoryCheck(ref MemAvailable, ref state, SVDesignPath + BackgroundFileName, ref DesignBGMemUsed, ref DesignBGDiskUsed);
				}
				// For SVL-based designs the background results are the design results. They are
				// moved across and the background figures are cleared, so 500 background memory
				// becomes DesignMemUsed 500 with DesignBGMemUsed 0.
				if (DesignInformationInSVLFile)
				{
					DesignDiskUsed = DesignBGDiskUsed;
					DesignMemUsed = DesignBGMemUsed;
					DesignBGDiskUsed = 0;
					DesignBGMemUsed = 0;
				}
			}
			else if ((IsSiteBackground | isAvoidanceZone) && Borland.Vcl.Units.SysUtils.FileExists(SVDesignPath + BackgroundFileName))
			{
				// A site background or avoidance zone that is not a design checks only the
				// background file, and only if that file exists.
				RunMemoryCheck(ref MemAvailable, ref state, SVDesignPath + BackgroundFileName, ref DesignBGMemUsed, ref DesignBGDiskUsed);
			}
			if (state.BusyCancelCheck != null && state.BusyCancelCheck.Invoke())
			{
				return false;
			}
			// Each run overwrites MemAvailable, so the value from the last run is kept. The FTP
			// server's share is taken off only when a run actually reported some memory.
			if (IsRunningFTPServer && MemAvailable > 0)
			{
				MemAvailable = MemAvailable - SVOSiteVision.Units.SVOSiteVision.SiteVisionFTPServerMemoryRequirement();
			}
			// A run that produced unexpected output (memUsed -1) still leads to true here. Only
			// cancellation returns false.
			result = true;
		}
		finally
		{
			state.Names.Free();
			state.Errors.Free();
		}
		return result;
	}

	/// <summary>
	/// CheckResult starts as cdficcUnknown and is set on every path that returns. Only cdficcOK
	/// comes with a true result.
	/// </summary>
	public static bool CheckDesignFilesInCardContext(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, SVODecls.THardwarePlatform HardwarePlatform, string DesignLocation, string CardLocation, out TCheckDesignFilesInCardContextResult CheckResult, out TMemoryCheckDetails MemCheckDetails)
	{
		CheckResult = TCheckDesignFilesInCardContextResult.cdficcUnknown;
		bool result = false;
		MemCheckDetails = new TMemoryCheckDetails();
		MemCheckDetails.Initialise();
		Borland.Vcl.TStringList tsdFiles = new Borland.Vcl.TStringList();
		Borland.Vcl.TStringList svdFiles = new Borland.Vcl.TStringList();
		Borland.Vcl.TStringList svlFiles = new Borland.Vcl.TStringList();
		Borland.Vcl.TStringList cardAvoidanceFiles = new Borland.Vcl.TStringList();
		Borland.Vcl.TStringList designAvoidanceFiles = new Borland.Vcl.TStringList();
		Borland.Vcl.TStringList cardSiteMapFiles = new Borland.Vcl.TStringList();
		try
		{
			// 163 is passed through unchanged to CreateFileList for every listing.
			LibUtils.Units.LibUtils.CreateFileList(DesignLocation, "*.tsd", 163, tsdFiles);
			LibUtils.Units.LibUtils.CreateFileList(DesignLocation, "*.svd", 163, svdFiles);
			LibUtils.Units.LibUtils.CreateFileList(DesignLocation, "*.svl", 163, svlFiles);
			LibUtils.Units.LibUtils.CreateFileList(DesignLocation, "*.avoid.svl", 163, designAvoidanceFiles);
			LibUtils.Units.LibUtils.CreateFileList(CardLocation, "*.avoid.svl", 163, cardAvoidanceFiles);
			LibUtils.Units.LibUtils.CreateFileList(CardLocation, "*.svl", 163, cardSiteMapFiles);
			// "*.avoid.svl" names also match "*.svl", so avoidance files are removed from the card
			// site-map list here and from the design SVL list in the next loop. This keeps them
			// from being counted twice.
			foreach (string fileName in cardAvoidanceFiles)
			{
				if (cardSiteMapFiles.IndexOf(fileName) != -1)
				{
					cardSiteMapFiles.Delete(cardSiteMapFiles.IndexOf(fileName));
				}
			}
			foreach (string fileName in designAvoidanceFiles)
			{
				if (svlFiles.IndexOf(fileName) != -1)
				{
					svlFiles.Delete(svlFiles.IndexOf(fileName));
				}
			}
			// Counts are taken after avoidance files are removed. With none, the result is
			// cdficcNoDesignFiles. Three or more give cdficcTooManyDesignFiles, as do two SVD
			// files plus one SVL file, for example.
			int designFileCount = svdFiles.Count + svlFiles.Count + tsdFiles.Count;
			if (designFileCount == 0)
			{
				CheckResult = TCheckDesignFilesInCardContextResult.cdficcNoDesignFiles;
				return false;
			}
			if (designFileCount > 2)
			{
				CheckResult = TCheckDesignFilesInCardContextResult.cdficcTooManyDesignFiles;
				return false;
			}
			// A card may hold at most one site map, so two give cdficcTooManySiteMaps.
			if (cardSiteMapFiles.Count > 1)
			{
				CheckResult = TCheckDesignFilesInCardContextResult.cdficcTooManySiteMaps;
				return false;
			}
			// Any exception raised while sizing files is reported as
			// cdficcInconsistentMachineSpecs with a false result.
			try
			{
				// TSD files are sized as the SVD file type and added to the design requirement.
				foreach (string fileName in tsdFiles)
				{
					MemCheckDetails.DesignMemoryRequirement = MemCheckDetails.DesignMemoryRequirement + GetFileMemoryRequirement(ref MemCheckDetails, MachineSystemType, MachineSystemVersion, HardwarePlatform, fileName, NFFTypes.TNFFFileType.nffftSVD, 0);
				}
				// Avoidance files from both the card and the design folder are added into one
				// shared avoidance total.
				foreach (string fileName in cardAvoidanceFiles)
				{
					MemCheckDetails.AvoidanceZoneRequirement = MemCheckDetails.AvoidanceZoneRequirement + GetFileMemoryRequirement(ref MemCheckDetails, MachineSystemType, MachineSystemVersion, HardwarePlatform, fileName, NFFTypes.TNFFFileType.nffftSVL, 3);
				}
				foreach (string fileName in cardSiteMapFiles)
				{
					MemCheckDetails.SiteMapRequirement = MemCheckDetails.SiteMapRequirement + GetFileMemoryRequirement(ref MemCheckDetails, MachineSystemType, MachineSystemVersion, HardwarePlatform, fileName, NFFTypes.TNFFFileType.nffftSVL, 1);
				}
				foreach (string fileName in designAvoidanceFiles)
				{
					MemCheckDetails.AvoidanceZoneRequirement = MemCheckDetails.AvoidanceZoneRequirement + GetFileMemoryRequirement(ref MemCheckDetails, MachineSystemType, MachineSystemVersion, HardwarePlatform, fileName, NFFTypes.TNFFFileType.nffftSVL, 3);
				}
				foreach (string fileName in svdFiles)
				{
					MemCheckDetails.DesignMemoryRequirement = MemCheckDetails.DesignMemoryRequirement + GetFileMemoryRequirement(ref MemCheckDetails, MachineSystemType, MachineSystemVersion, HardwarePlatform, fileName, NFFTypes.TNFFFileType.nffftSVD, 0);
				}
				foreach (string fileName in svlFiles)
				{
					// An SVL file counts as the design itself only when no SVD file exists. With
					// one SVD and one SVL, the SVD goes to the design total and the SVL to the
					// background total.
					if (svdFiles.Count == 0)
					{
						MemCheckDetails.DesignMemoryRequirement = MemCheckDetails.DesignMemoryRequirement + GetFileMemoryRequirement(ref MemCheckDetails, MachineSystemType, MachineSystemVersion, HardwarePlatform, fileName, NFFTypes.TNFFFileType.nffftSVL, 4);
					}
					else
					{
						MemCheckDetails.BackgroundMemoryRequirement = MemCheckDetails.BackgroundMemoryRequirement + GetFileMemoryRequirement(ref MemCheckDetails, MachineSystemType, MachineSystemVersion, HardwarePlatform, fileName, NFFTypes.TNFFFileType.nffftSVL, 4);
					}
				}
				// MemCheckDetails is passed by reference to each sizing call. A MemoryAvailable
				// still at zero afterwards means no memory limit could be established.
				if (MemCheckDetails.MemoryAvailable == 0)
				{
					CheckResult = TCheckDesignFilesInCardContextResult.cdficcNoMemoryCapAvailable;
					return false;
				}
				// DesignFitsInMemory decides the final comparison of the summed requirements
				// against available memory.
				if (!MemCheckDetails.DesignFitsInMemory())
				{
					CheckResult = TCheckDesignFilesInCardContextResult.cdficcTooLarge;
					return false;
				}
				CheckResult = TCheckDesignFilesInCardContextResult.cdficcOK;
				result = true;
			}
			catch (Exception)
			{
				CheckResult = TCheckDesignFilesInCardContextResult.cdficcInconsistentMachineSpecs;
				return false;
			}
		}
		finally
		{
			// All six lists are freed here, including on early returns and after a caught
			// exception.
			tsdFiles.Free();
			svlFiles.Free();
			svdFiles.Free();
			cardAvoidanceFiles.Free();
			designAvoidanceFiles.Free();
			cardSiteMapFiles.Free();
		}
		return result;
	}

	/// <summary>
	/// Called last by the static constructor and does no work.
	/// </summary>
	public static void Initialize()
	{
	}

}
}
