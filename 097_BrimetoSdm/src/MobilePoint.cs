/*
 * Wraps a native mobile-point object that is reached only through the opaque handle inherited from
 * HandleObject. The constructor asks the native library to create the object and calls Register
 * only once creation succeeds. Each property forwards to a native getter or setter and turns any
 * non-Ok SdeResult into a thrown SdeException. Position values pass through the static
 * ScanPoint.container rather than directly. Delete hands the handle back to the native library to
 * be released.
 */
using System.Runtime.InteropServices;
using Brimeto.Sde;
using System.Windows.Media.Media3D;

namespace Brimeto.Sdm
{
	/// <summary>
	/// MobilePoint represents a point as reported from a mobile scanner. The point position
	/// represents a position on the trajectory path that the mobile scanner traced when
	/// it was scanning. The timestamp contains the global time when the position
	/// was recorded.
	/// </summary>
	public class MobilePoint : HandleObject
	{
		/// <summary>
		/// Creates a new Mobile Point object.
		/// </summary>
		public MobilePoint()
		{
			// The native call fills opaque through the out parameter, and Register is reached only
			// when it returns Ok.
			SdeResult result = sdm_mobilePoint_Create(out opaque);

			if (result != SdeResult.Ok)
			{
				throw (SdeException.Get(result));
			}
			Register();
		}
		#region External interface
		/// <summary>
		/// Every import uses the Cdecl convention, and all of them return SdeResult except
		/// AreNearlyEqual, which returns SdeBool.
		/// </summary>
		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_Create(
			out SdeOpaquePtr mobilePoint);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_Delete(
			ref SdeOpaquePtr mobilePoint);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_SetPointPosition(
			SdeOpaquePtr mobilePoint,
			SdeOpaquePtr pointPosition);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_GetPointPosition(
			SdeOpaquePtr mobilePoint,
			SdeOpaquePtr pointPosition);

		/// <summary>
		/// The native device id is a 64-bit long, while the public DeviceId property exposes an
		/// int.
		/// </summary>
		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_GetDeviceId(
			SdeOpaquePtr mobilePoint,
			out long aDeviceId);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_SetDeviceId(
			SdeOpaquePtr mobilePoint,
			long deviceId);

		/// <summary>
		/// Only a getter is imported for the day count, so NbOfDays is read-only.
		/// </summary>
		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_GetNumberOfDays(
			SdeOpaquePtr mobilePoint,
			out long numberOfDays);

		/// <summary>
		/// The R8 marshalling passes the timestamp as an 8-byte double in both directions.
		/// </summary>
		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_GetTimestamp(
			SdeOpaquePtr mobilePoint,
			[MarshalAs(UnmanagedType.R8)] out double timestamp);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeResult sdm_mobilePoint_SetTimestamp(
			SdeOpaquePtr mobilePoint,
			[MarshalAs(UnmanagedType.R8)] double timestamp);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern SdeBool sdm_mobilePoint_AreNearlyEqual(
			SdeOpaquePtr mobilePoint1,
			SdeOpaquePtr mobilePoint2);
		#endregion
		#region Public interface
		/// <summary>
		/// The point position. A shared temporary container is used to transfer the position.
		/// </summary>
		public Point3D PointPosition
		{
			get
			{
				// The native side writes the position into the container that ScanPoint shares,
				// and the getter then copies it into a new Point3D. Because every MobilePoint uses
				// that same container, the copy must be taken before another PointPosition access
				// overwrites it.
				SdeResult result = sdm_mobilePoint_GetPointPosition(opaque, ScanPoint.container.opaque);
				if (result != SdeResult.Ok)
				{
					throw (SdeException.Get(result));
				}
				var mobilePoint = new Point3D(ScanPoint.container.Coordinates.X, ScanPoint.container.Coordinates.Y, ScanPoint.container.Coordinates.Z);
				return mobilePoint;
			}
			set
			{
				// The value is stored in the shared container before the native setter runs,
				// because the native call reads the position from that container.
				Point3D mobilePoint = new Point3D(value.X, value.Y, value.Z);
				ScanPoint.container.Coordinates = mobilePoint;
				SdeResult result = sdm_mobilePoint_SetPointPosition(opaque, ScanPoint.container.opaque);
				if (result != SdeResult.Ok)
				{
					throw (SdeException.Get(result));
				}
			}
		}

		/// <summary>
		/// The timestamp in global time.
		/// </summary>
		public double Timestamp
		{
			get
			{
				SdeResult result;
				double timestamp;

				result = sdm_mobilePoint_GetTimestamp(opaque, out timestamp);
				if (result != SdeResult.Ok)
				{
					throw (SdeException.Get(result));
				}
				return timestamp;
			}

			set
			{
				SdeResult result = sdm_mobilePoint_SetTimestamp(opaque, value);
				if (result != SdeResult.Ok)
				{
					throw (SdeException.Get(result));
				}
			}
		}

		/// <summary>
		/// The number of days since start of timestamp counting.
		/// </summary>
		public int NbOfDays
		{
			get
			{
				SdeResult result;
				long numberOfDays;

				result = sdm_mobilePoint_GetNumberOfDays(opaque, out numberOfDays);
				if (result != SdeResult.Ok)
				{
					throw (SdeException.Get(result));
				}
				// The unchecked cast keeps the low 32 bits of the native long. A count within int
				// range comes through unchanged.
				return (int)numberOfDays;
			}
		}

		/// <summary>
		/// The device id.
		/// </summary>
		public int DeviceId
		{
			get
			{
				SdeResult result;
				long deviceId;

				result = sdm_mobilePoint_GetDeviceId(opaque, out deviceId);
				if (result != SdeResult.Ok)
				{
					throw (SdeException.Get(result));
				}
				return (int)deviceId;
			}

			set
			{
				// The int value widens implicitly to the long the native setter expects.
				SdeResult result = sdm_mobilePoint_SetDeviceId(opaque, value);
				if (result != SdeResult.Ok)
				{
					throw (SdeException.Get(result));
				}
			}
		}

        /// <summary>
        /// Tests that the specified mobile point is nearly equal to this mobile point.
        /// </summary>
        public bool NearlyEqual(MobilePoint mobilePoint)
        {
            // Unlike the other members, this has no exception path. Any SdeBool other than True
            // gives false, and a null argument throws NullReferenceException when its opaque field
            // is read.
            SdeBool result = sdm_mobilePoint_AreNearlyEqual(opaque, mobilePoint.opaque);
            return result == SdeBool.True;
        }

        #endregion
        #region Private/Protected interface

        protected override void	Delete()
		{
			// The handle is passed by ref so the native call can update the field, and its
			// returned result is not checked.
			sdm_mobilePoint_Delete(ref opaque);
		}

		/// <summary>
		/// The file name of the native library that every DllImport in this class binds to.
		/// </summary>
		private const string SDM_API_DLL = "SDM_API_x64.dll";

		#endregion
	}
}
