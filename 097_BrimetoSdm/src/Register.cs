/*
 * Wraps the registration routines of the native SDM_API_x64.dll. Two of them correct a trajectory
 * against control points, and two register one run to another. Each public method can turn a
 * progression delegate into a function pointer, storing the delegate in the shared field first. It
 * then calls the native function and turns any status other than SDE_OK into the exception from
 * SdeException.Get. The trajectory methods copy the caller's collections into three disposable
 * Sde.List objects that live only for the call, and read the output path from a null-padded
 * character buffer. The run-to-run methods pass handles of caller-owned parameter and result
 * objects instead.
 */
using System;
using System.Runtime.InteropServices;
using Sde = Brimeto.Sde;
using System.Collections.Generic;

namespace Brimeto.Sdm
{
	/// <summary>
	/// This class provides utilities to register a trajectory file according to reference control feature points or
	/// inversely provides utilities to register a trajectory according to reference control target.
	/// </summary>
	public class Register
	{
		/// <summary>
		/// Holds the delegate whose function pointer native code receives, so the delegate stays
		/// referenced after the method that set it returns. Each call given a callback replaces the
		/// previous one, and calls without a callback leave it as it was.
		/// </summary>
		[ThreadStatic]
		private Sde.ProgressionDelegate progressCallback;

		/// <summary>
		/// Every import in this class binds to this library name, so each native entry point must
		/// be exported from it.
		/// </summary>
		private const String SDM_API_DLL = "SDM_API_x64.dll";

		/// <summary>
		/// The native status comes back as a long and is cast to Sde.SdeResult by the caller. Both
		/// paths travel as byte arrays built by Library.ToUtf8, not as marshalled strings.
		/// </summary>
		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_register_InterpolateBetweenControlPoints([MarshalAs(UnmanagedType.LPArray)] byte[] fullTrajectoryPath, [MarshalAs(UnmanagedType.R8)] double aTrajectoryStartTime, Sde.SdeOpaquePtr controlPointsList, Sde.SdeOpaquePtr targetPointsList, [MarshalAs(UnmanagedType.R8)] double runTrajectoryStartTime, [MarshalAs(UnmanagedType.R8)] double runTrajectoryStopTime, [MarshalAs(UnmanagedType.R8)] double headingDifferenceThreshold, [MarshalAs(UnmanagedType.R8)] double timestampDifferenceThreshold, [MarshalAs(UnmanagedType.R8)] double trajectoryLengthThreshold, [MarshalAs(UnmanagedType.LPArray)] byte[] fullNewTrajectoryPath, out Sde.SdeStringOut correctedGpsPositionsPath, Sde.SdeOpaquePtr mobilePointsListout, IntPtr cb, IntPtr userData);

		/// <summary>
		/// Returns the corrected GPS positions path produced by the native call, and throws on any
		/// status other than SDE_OK.
		/// </summary>
		public String InterpolateBetweenControlPoints(String aTrajectoryPath, double aTrajectoryStartTime, String aNewTrajPath, System.Collections.Generic.ICollection<ControlPoint> aControlPointsList, System.Collections.Generic.ICollection<MobilePoint> aTargetPointsList, double aRunTrajectoryStartTime, double aRunTrajectoryStopTime, double aHeadingDifferenceThreshold, double aTimestampDifferenceThreshold, double aTrajectoryLengthThreshold, ref System.Collections.Generic.ICollection<MobilePoint> lMobilePointsAbsolutePosition, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = new IntPtr())
		{
			// Stays IntPtr.Zero when no callback is given, so native code receives a null callback
			// pointer.
			IntPtr cb = IntPtr.Zero;
			if (progressionCallback != null)
			{
				progressCallback = progressionCallback;
				// The delegate is stored in the field before its pointer is taken, because the
				// pointer is only usable while the delegate is still reachable.
				cb = Marshal.GetFunctionPointerForDelegate(progressCallback);
			}

			Sde.SdeStringOut lCorrectedGpsPositionsPath;
			Sde.SdeResult code;
			// All three lists are disposed when this block ends, including when the native call
			// returns an error and the exception leaves the block.
			using (Sde.List lControlPointList = new Sde.List())
			using (Sde.List lTargetPointList = new Sde.List())
			using (Sde.List lMobilePointList = new Sde.List())
			{
				// Control points go into the first list and target points into the second; an
				// empty collection simply yields an empty list.
				foreach (ControlPoint cPoint in aControlPointsList)
				{
					lControlPointList.Add(cPoint);
				}

				foreach (MobilePoint mPoint in aTargetPointsList)
				{
					lTargetPointList.Add(mPoint);
				}

				// The contents of the ref collection fill the list passed in the
				// mobilePointsListout position.
				foreach (MobilePoint mPoint in lMobilePointsAbsolutePosition)
				{
					lMobilePointList.Add(mPoint);
				}

				// The argument order must match the import exactly: the three thresholds sit
				// between the run stop time and the new trajectory path.
				code = (Sde.SdeResult)sdm_register_InterpolateBetweenControlPoints
                (
					Library.ToUtf8(aTrajectoryPath), 
					aTrajectoryStartTime,
					lControlPointList.opaque, 
					lTargetPointList.opaque, 
					aRunTrajectoryStartTime,
					aRunTrajectoryStopTime,
					aHeadingDifferenceThreshold,
					aTimestampDifferenceThreshold,
					aTrajectoryLengthThreshold,
					Library.ToUtf8(aNewTrajPath),
					out lCorrectedGpsPositionsPath,
					lMobilePointList.opaque,
					cb,
					userData
                );
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}

			// The output arrives as a character buffer padded with null characters.
			string lResult = new string(lCorrectedGpsPositionsPath.str);
			// Cuts the string at its first null character; for example, a buffer holding "out.gps"
			// followed by nulls returns "out.gps".
			return lResult.Remove(lResult.IndexOf('\0'));
		}

        [DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern long sdm_register_TransformRigidly([MarshalAs(UnmanagedType.LPArray)] byte[] fullTrajectoryPath, [MarshalAs(UnmanagedType.R8)] double aTrajectoryStartTime, [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr controlPointsList, [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr targetPointsList, [MarshalAs(UnmanagedType.R8)] double runTrajectoryStartTime, [MarshalAs(UnmanagedType.R8)] double runTrajectoryStopTime, [MarshalAs(UnmanagedType.LPArray)] byte[] fullNewTrajectoryPath, out Sde.SdeStringOut correctedGpsPositionsPath, [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr mobilePointsListout, IntPtr cb, IntPtr userData);

        /// <summary>
        /// Follows the same flow as InterpolateBetweenControlPoints, but passes no heading,
        /// timestamp or length thresholds to native code.
        /// </summary>
        public String TransformRigidly(String aTrajectoryPath, double aTrajectoryStartTime, String aNewTrajPath, System.Collections.Generic.ICollection<ControlPoint> aControlPointsList, System.Collections.Generic.ICollection<MobilePoint> aTargetPointsList, double aRunTrajectoryStartTime, double aRunTrajectoryStopTime, ref System.Collections.Generic.ICollection<MobilePoint> lMobilePointsAbsolutePosition, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = new IntPtr())
        {
			IntPtr cb = IntPtr.Zero;
			if (progressionCallback != null)
			{
				progressCallback = progressionCallback;
				cb = Marshal.GetFunctionPointerForDelegate(progressCallback);
			}

			Sde.SdeStringOut lCorrectedGpsPositionsPath;
			Sde.SdeResult code;
			using (Sde.List lControlPointList = new Sde.List())
			using (Sde.List lTargetPointList = new Sde.List())
			using (Sde.List lMobilePointList = new Sde.List())
			{
				foreach (ControlPoint cPoint in aControlPointsList)
				{
					lControlPointList.Add(cPoint);
				}

				foreach (MobilePoint mPoint in aTargetPointsList)
				{
					lTargetPointList.Add(mPoint);
				}

				foreach (MobilePoint mPoint in lMobilePointsAbsolutePosition)
				{
					lMobilePointList.Add(mPoint);
				}

				// The argument order matches sdm_register_TransformRigidly: the new trajectory
				// path comes right after the run stop time.
				code = (Sde.SdeResult)sdm_register_TransformRigidly
                (
					Library.ToUtf8(aTrajectoryPath), 
					aTrajectoryStartTime,
					lControlPointList.opaque, 
					lTargetPointList.opaque, 
					aRunTrajectoryStartTime,
					aRunTrajectoryStopTime,
					Library.ToUtf8(aNewTrajPath),
					out lCorrectedGpsPositionsPath,
					lMobilePointList.opaque,
					cb,
					userData
                );
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
			}

			// Trims at the first null character, as in InterpolateBetweenControlPoints.
			string lResult = new string(lCorrectedGpsPositionsPath.str);
			return lResult.Remove(lResult.IndexOf('\0'));
		}

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_register_RunToReferenceRun([MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr registerParameter, [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr registerResult, IntPtr cb, IntPtr userData);

		/// <summary>
		/// Returns nothing; whatever the native call produces stays in aRegisterResult and is read
		/// later through its properties.
		/// </summary>
		public void RegisterRunToReferenceRun(RunToRunRegistrationParameter aRunToRunRegistrationParameter, RegisterResult aRegisterResult, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = new IntPtr())
		{
			IntPtr cb = IntPtr.Zero;
			if (progressionCallback != null)
			{
				progressCallback = progressionCallback;
				cb = Marshal.GetFunctionPointerForDelegate(progressCallback);
			}

			// Only the opaque handles are passed, so both objects stay owned by the caller and
			// must still be alive for the whole call.
			Sde.SdeResult code = (Sde.SdeResult)sdm_register_RunToReferenceRun(aRunToRunRegistrationParameter.opaque, aRegisterResult.opaque, cb, userData);
			if (code != Sde.SdeResult.SDE_OK)
			{
				throw Brimeto.Sde.SdeException.Get(code);
			}
		}

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_register_RunToRun([MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr registerParameter, [MarshalAs(UnmanagedType.Struct)] Sde.SdeOpaquePtr registerResult, IntPtr cb, IntPtr userData);

		/// <summary>
		/// Makes the same kind of call as RegisterRunToReferenceRun, then returns the corrected
		/// move GPS file path read from aRegisterResult.
		/// </summary>
		public String RegisterRunToRun(RunToRunRegistrationParameter aRunToRunRegistrationParameter, RegisterResult aRegisterResult, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = new IntPtr())
		{
			IntPtr cb = IntPtr.Zero;
			if (progressionCallback != null)
			{
				progressCallback = progressionCallback;
				cb = Marshal.GetFunctionPointerForDelegate(progressCallback);
			}

			Sde.SdeResult code = (Sde.SdeResult)sdm_register_RunToRun(aRunToRunRegistrationParameter.opaque, aRegisterResult.opaque, cb, userData);
			if (code != Sde.SdeResult.SDE_OK)
			{
				throw Brimeto.Sde.SdeException.Get(code);
			}

			// Reading this property makes another native call, which can itself throw.
			string result = aRegisterResult.CorrectedMoveGpsFile;
			if(!string.IsNullOrEmpty(result))
			{ 
				// For example, "move.gps" followed by nulls ends at index 8 and returns
				// "move.gps"; a string with no null character is returned whole.
				int lEnd = result.IndexOf('\0');
				return lEnd < 0 ? result : result.Remove(lEnd);
			}

			// A null or empty path from the result object becomes an empty string.
			return "";
		}
	}
}
