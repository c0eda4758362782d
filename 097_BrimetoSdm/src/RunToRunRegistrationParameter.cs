using System;
using System.Runtime.InteropServices;
using Sde = Brimeto.Sde;

namespace Brimeto.Sdm
{
	/// <summary>
	/// This class contains the parameters for registering a mobile system run (the run under test) to the reference run
	/// </summary>
	public class RunToRunRegistrationParameter : Sde.HandleObject
	{
		private const String SDM_API_DLL = "SDM_API_x64.dll";

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_Create(out Sde.SdeOpaquePtr registerParameter);

		/// <summary>
		/// Constructs the RunToRunRegistrationParameter object with default parameters
		/// </summary>
		public RunToRunRegistrationParameter()
		{
			// The native object starts with the library's default parameters; the setters below
			// override them one by one.
			Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_Create(out opaque);
			if (code != Sde.SdeResult.SDE_OK)
			{
			    throw Sde.SdeException.Get(code);
			}

			// Registers the handle with the HandleObject base so the native object is freed
			// through Delete.
			Register();
		}

		internal RunToRunRegistrationParameter(Sde.SdeObject obj)
			: base(obj)
		{ }

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_Delete(ref Sde.SdeOpaquePtr registerParameter);

		/// <summary>
		/// Passed by ref so the native function can update the stored handle as it frees it.
		/// </summary>
		protected override void Delete()
		{
			sdm_runtorunRegistrationParameter_Delete(ref opaque);
		}

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetCalibrations(Sde.SdeOpaquePtr registerParameter, 
		                                                                             Sde.SdeOpaquePtr refLeftCalibration,
		                                                                             Sde.SdeOpaquePtr refRightCalibration,
		                                                                             Sde.SdeOpaquePtr adjLeftCalibration,
		                                                                             Sde.SdeOpaquePtr adjRightCalibration);

		/// <summary>
		/// Set all required calibrations. An empty object mustbe given in permit to retrieve the calibration after the scan matching
		/// </summary>
		/// <param name="aRefLeftCalibration">The calibration of the reference left scanner</param>
		/// <param name="aRefRightCalibration">The calibration of the reference right scanner</param>
		/// <param name="aAdjLeftCalibration">The calibration of the moving left scanner</param>
		/// <param name="aAdjRightCalibration">The calibration of the moving right scanner</param>
		public void SetCalibrations(Calibration aRefLeftCalibration,
		                            Calibration aRefRightCalibration,
		                            Calibration aAdjLeftCalibration,
		                            Calibration aAdjRightCalibration)
		{
			// A null calibration is sent as a default (empty) opaque pointer instead of throwing.
			// All four slots are always sent in one call, so to change one calibration you must
			// pass all four again.
			Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetCalibrations(opaque,
			                                                              aRefLeftCalibration == null ? new Sde.SdeOpaquePtr() : aRefLeftCalibration.opaque,
			                                                              aRefRightCalibration == null ? new Sde.SdeOpaquePtr() : aRefRightCalibration.opaque,
			                                                              aAdjLeftCalibration == null ? new Sde.SdeOpaquePtr() : aAdjLeftCalibration.opaque,
			                                                              aAdjRightCalibration == null ? new Sde.SdeOpaquePtr() : aAdjRightCalibration.opaque);

			if (code != Sde.SdeResult.SDE_OK)
			{
				throw Sde.SdeException.Get(code);
			}
		}


		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetRunRawScans(Sde.SdeOpaquePtr registerParameter, 
		                                                                            [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr leftRefScanId, 
		                                                                            [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr rightRefScanId,
		                                                                            [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr leftMoveScanId,
		                                                                            [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr rightMoveScanId);

		/// <summary>
		/// Set the Left and Right Scan to be matched.
		/// <para>
		/// You can use this method instead of setting the ref and move trajectory.
		/// ATTENTION : if so, do not set refTrajectoryPath, adjTrajectoryPath,
		/// refTrajectoryStartTime or adjTrajectoryStartTime, and do not call SetRefRunTimeRange()
		/// or SetAdjRunTimeRange().
		/// </para>
		/// </summary>
		/// <param name="aLeftReferenceRawScanId">The left scan of the reference run</param>
		/// <param name="aRightReferenceRawScanId">The right scan of the reference run</param>
		/// <param name="aLeftMoveRawScanId">The left scan of the move run</param>
		/// <param name="aRightMoveRawScanId">The right scan of the move run</param>
		public void SetRunRawScans(RawScanId aLeftReferenceRawScanId, RawScanId aRightReferenceRawScanId, RawScanId aLeftMoveRawScanId, RawScanId aRightMoveRawScanId)
		{
			// As with SetCalibrations, a null scan id becomes an empty opaque pointer, and all
			// four scans are replaced together. Using raw scans excludes the trajectory paths,
			// start times and time ranges listed in the summary above.
			Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetRunRawScans(opaque,
			    aLeftReferenceRawScanId == null ? new Sde.SdeOpaquePtr() : aLeftReferenceRawScanId.opaque, 
			    aRightReferenceRawScanId == null ? new Sde.SdeOpaquePtr() : aRightReferenceRawScanId.opaque, 
			    aLeftMoveRawScanId == null ? new Sde.SdeOpaquePtr() : aLeftMoveRawScanId.opaque, 
			    aRightMoveRawScanId == null ? new Sde.SdeOpaquePtr() : aRightMoveRawScanId.opaque);

			if (code != Sde.SdeResult.SDE_OK)
			{
				throw Sde.SdeException.Get(code);
			}
		}


		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetRefTrajectory(Sde.SdeOpaquePtr registerParameter, [MarshalAs(UnmanagedType.LPArray)] byte[] fullTrajectoryPath);

		/// <summary>
		/// Set the reference trajectory path
		/// </summary>
		/// <value>The path of the reference trajectory</value>
		public String refTrajectoryPath
		{
			// Write-only. The path is sent as UTF-8 bytes and cannot be read back through this
			// wrapper.
			set
			{
				Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetRefTrajectory(opaque, Library.ToUtf8(value));
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}
		}

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetMoveTrajectory(Sde.SdeOpaquePtr registerParameter, [MarshalAs(UnmanagedType.LPArray)] byte[] fullTrajectoryPath);

		/// <summary>
		/// Set the trajectory path of the run under test
		/// </summary>
		/// <value>The path of the trajectory of the run under test</value>
		public String adjTrajectoryPath
		{
			// Write-only, like refTrajectoryPath. The native setter is the one for the move
			// trajectory, which is the run under test.
			set
			{
				Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetMoveTrajectory(opaque, Library.ToUtf8(value));
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}
		}

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetNewRefTrajectory(Sde.SdeOpaquePtr registerParameter, [MarshalAs(UnmanagedType.LPArray)] byte[] fullNewTrajectoryPath);
		
		/// <summary>
		/// Where the corrected trajectory of the reference run should be written
		/// </summary>
		/// <value>New reference trajectory path</value>
		public String refCorrectedTrajectoryPath
		{
			// Write-only. Sets where the native side writes the corrected reference trajectory.
			set
			{
				Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetNewRefTrajectory(opaque, Library.ToUtf8(value));
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}
		}

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetNewMoveTrajectory(Sde.SdeOpaquePtr registerParameter, [MarshalAs(UnmanagedType.LPArray)] byte[] fullNewTrajectoryPath);
		
		/// <summary>
		/// Where the corrected trajectory of the run under test should be written
		/// </summary>
		/// <value>New trajectory path</value>
		public String adjCorrectedTrajectoryPath
		{
			// Write-only. RegisterRunToRun returns the corrected move path from the result object,
			// not from this value.
			set
			{
				Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetNewMoveTrajectory(opaque, Library.ToUtf8(value));
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}
		}

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetRefTrajectoryStartTime(Sde.SdeOpaquePtr registerParameter, double aStartTime);

		/// <summary>
		/// Set the start time of the reference trajectory
		/// </summary>
		/// <value>Reference trajectory start time</value>
		public double refTrajectoryStartTime
		{
            // The value is passed unchanged as a double in the trajectory's own time base. No
            // range check is done on the managed side.
            set
			{
                Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetRefTrajectoryStartTime(opaque, value);
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}

		}

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetMoveTrajectoryStartTime(Sde.SdeOpaquePtr registerParameter, double aStartTime);


		/// <summary>
		/// Set the start time of the trajectory of the run under test
		/// </summary>
		/// <value>Trajectory of the run under test start time</value>
		public double adjTrajectoryStartTime
		{
            // Passed unchanged as a double, the same as refTrajectoryStartTime.
            set
			{
                Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetMoveTrajectoryStartTime(opaque, value);
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}

		}

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetRefRunTimeRange(Sde.SdeOpaquePtr registerParameter, double aRunStartTime, double aRunStopTime);

		/// <summary>
		/// Set the time range of the record used for registration. By default,
		/// the whole record is registered
		/// </summary>
		/// <param name="aRefRunStartTime">Reference trajectory start time</param>
		/// <param name="aRefRunStopTime">Reference trajectory stop time</param>
		public void SetRefRunTimeRange(double aRefRunStartTime, double aRefRunStopTime)
		{
			// The start and stop times are passed unchanged. Any check on their order or range is
			// left to the native library, which reports it through the result code.
			Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetRefRunTimeRange(opaque, aRefRunStartTime, aRefRunStopTime);
			if (code != Sde.SdeResult.SDE_OK)
			{
				throw Sde.SdeException.Get(code);
			}
		}


		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_runtorunRegistrationParameter_SetMoveRunTimeRange(Sde.SdeOpaquePtr registerParameter, double aRunStartTime, double aRunStopTime);

		/// <summary>
		/// Set the time range of the record used for registration.
		/// By default, the whole record is registered
		/// </summary>
		/// <param name="aAdjRunStartTime">Move trajectory start time</param>
		/// <param name="aAdjRunStopTime">Move trajectory stop time</param>
		public void SetAdjRunTimeRange(double aAdjRunStartTime, double aAdjRunStopTime)
		{
			// This maps to the native move-run range setter. The run under test is called "adj" on
			// the managed side and "move" on the native side.
			Sde.SdeResult code = (Sde.SdeResult)sdm_runtorunRegistrationParameter_SetMoveRunTimeRange(opaque, aAdjRunStartTime, aAdjRunStopTime);
			if (code != Sde.SdeResult.SDE_OK)
			{
				throw Sde.SdeException.Get(code);
			}
		}
	}
}
