/*
 * Wraps two native handles from SDM_API_x64.dll as managed objects: a set of point filter switches
 * and a camera's internal calibration. Each class fills the inherited opaque field from a native
 * Create call in its constructor, then passes that handle to every getter and setter. The getters
 * and setters convert C# bools into SdeBool values and the small structs into separate double
 * arguments. Any result other than SE_FINE from those calls becomes an SdeException, and the
 * Delete override hands the handle back to the matching native Delete function.
 */
namespace Brimeto.Sdm
{
	using Brimeto.Sde;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Holds the switches that decide which processed points are filtered out. Each property reads
	/// or writes one switch directly on the native object, so no value is cached on the managed
	/// side and a read always reflects the native state.
	/// </summary>
	public class FilterParameter : HandleObject
	{
		/// <summary>
		/// The file name only, with no path, so the runtime's normal DLL search has to find this
		/// library when the first native call is made.
		/// </summary>
		private const string SDM_API_DLL = "SDM_API_x64.dll";

		// DLL external functions
		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_Create(out SdeOpaquePtr filterParameter);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_Delete(ref SdeOpaquePtr filterParameter);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetLowLevel(SdeOpaquePtr filterParameter, SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetLowLevel(SdeOpaquePtr filterParameter, out SdeBool aFlag);
		
		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetIsolatedPoint(SdeOpaquePtr filterParameter, SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetIsolatedPoint(SdeOpaquePtr filterParameter, out SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetPointOverMaxDistance(SdeOpaquePtr filterParameter, SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetPointOverMaxDistance(SdeOpaquePtr filterParameter, out SdeBool aFlag);

		/// <summary>
		/// Takes a tag value alongside the flag, so one native switch exists per tag.
		/// FilterStandardDevOverGrid and FilterPointByFlag both go through this call.
		/// </summary>
		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetTmxPointTagFilter(SdeOpaquePtr filterParameter, long aTag, SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetTmxPointTagFilter(SdeOpaquePtr filterParameter, long aTag, out SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetSun(SdeOpaquePtr filterParameter, SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetSun(SdeOpaquePtr filterParameter, out SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetFog(SdeOpaquePtr filterParameter, SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetFog(SdeOpaquePtr filterParameter, out SdeBool aFlag);

		/// <summary>
		/// The third argument carries a FilterRangeType converted to long. It is not an SdeBool
		/// like the other flags.
		/// </summary>
		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetRange(SdeOpaquePtr filterParameter, double v1, double v2, long aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetRange(SdeOpaquePtr filterParameter, out double v1, out double v2, out long aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_SetDiagnosticMode(SdeOpaquePtr filterParameter, SdeBool aFlag);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_filterParameter_GetDiagnosticMode(SdeOpaquePtr filterParameter, out SdeBool aFlag);

		public FilterParameter() : base()
		{
			// Create writes the new handle into opaque through the out parameter. If it fails, the
			// exception is thrown before Register, so a failed construction never reaches
			// Register.
			SdeResult result = (SdeResult)sdm_filterParameter_Create(out opaque);
			if (result != SdeResult.SE_FINE)
				throw SdeException.Get(result);
			// Runs only after a successful Create, so whatever Register does always sees a handle
			// the native side accepted.
			Register();
		}

		/// <summary>
		/// Wraps an object that already exists instead of creating one. Neither Create nor Register
		/// is called here, so the handle comes entirely from base(obj).
		/// </summary>
		public FilterParameter(Brimeto.Sde.SdeObject obj) : base(obj) { }

		// filter flag mutators
		public bool FilterLowLevel
		{
			get
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_GetLowLevel(opaque, out SdeBool isEnabled);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				// Only an exact SdeBool.True gives true. Any other value the native side writes
				// reads as false.
				return isEnabled == SdeBool.True;
			}
			set
			{
				// Maps the C# bool onto the two SdeBool values. A failed set throws, so the caller
				// knows the switch did not change.
				SdeResult ret = (SdeResult)sdm_filterParameter_SetLowLevel(opaque, value ? SdeBool.True : SdeBool.False);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		public bool FilterIsolatedPoint
		{
			get
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_GetIsolatedPoint(opaque, out SdeBool isEnabled);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return isEnabled == SdeBool.True;
			}
			set
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_SetIsolatedPoint(opaque, value ? SdeBool.True : SdeBool.False);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		/// <summary>
		/// Has no dedicated native switch. It is the tag filter for the fixed tag 12, so setting it
		/// equals FilterPointByFlag(12, value), and IsFilterPointByFlagOn(12) reads the same state.
		/// </summary>
		public bool FilterStandardDevOverGrid
		{
			get
			{
				// Passes 12L so the tag matches the one the setter below uses. If the two numbers
				// differed, the getter and setter would read and write different switches.
				SdeResult ret = (SdeResult)sdm_filterParameter_GetTmxPointTagFilter(opaque, 12L, out SdeBool isEnabled);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return isEnabled == SdeBool.True;
			}
			set
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_SetTmxPointTagFilter(opaque, 12L, value ? SdeBool.True : SdeBool.False);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		public bool FilterPointOverMaxDistance
		{
			get
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_GetPointOverMaxDistance(opaque, out SdeBool isEnabled);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return isEnabled == SdeBool.True;
			}
			set
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_SetPointOverMaxDistance(opaque, value ? SdeBool.True : SdeBool.False);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		/*
		 * Filter processed points according to point tag.
		 */
		public void FilterPointByFlag(long aFlag, bool aFilterOn)
		{			
			// The tag is passed on unchecked. Whether a value is valid is decided by the native
			// call, and a rejected tag surfaces as an SdeException.
			SdeResult ret = (SdeResult)sdm_filterParameter_SetTmxPointTagFilter(opaque, aFlag, aFilterOn ? SdeBool.True : SdeBool.False);
			if (ret != SdeResult.SE_FINE)
				throw SdeException.Get(ret);
		}

		/// <summary>
		/// Reads the switch that FilterPointByFlag wrote for the same tag, using the same True-only
		/// rule as the property getters.
		/// </summary>
		public bool IsFilterPointByFlagOn(long aFlag)
		{
			SdeResult ret = (SdeResult)sdm_filterParameter_GetTmxPointTagFilter(opaque, aFlag, out SdeBool isEnabled);
			if (ret != SdeResult.SE_FINE)
				throw SdeException.Get(ret);

			return isEnabled == SdeBool.True;
		}

		public bool FilterSun
		{
			get
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_GetSun(opaque, out SdeBool isEnabled);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return isEnabled == SdeBool.True;
			}
			set
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_SetSun(opaque, value ? SdeBool.True : SdeBool.False);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		public bool FilterFog
		{
			get
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_GetFog(opaque, out SdeBool isEnabled);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return isEnabled == SdeBool.True;
			}
			set
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_SetFog(opaque, value ? SdeBool.True : SdeBool.False);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		/// <summary>
		/// The range type defaults to FilterRangeIn, so SetRange(0.5, 2.0) sends min 0.5, max 2.0
		/// and FilterRangeIn's numeric value. The order of min and max is not checked here.
		/// </summary>
		public void SetRange(double min, double max, FilterRangeType filterRangeType = FilterRangeType.FilterRangeIn)
		{
			SdeResult ret = (SdeResult)sdm_filterParameter_SetRange(opaque, min, max, (long)filterRangeType);
			if (ret != SdeResult.SE_FINE)
				throw SdeException.Get(ret);
		}

		public void GetRange(out double min, out double max, out FilterRangeType filterRangeType)
		{
			// min and max are written straight into the caller's variables by the native call. The
			// range type comes back as a plain long in t.
			SdeResult ret = (SdeResult)sdm_filterParameter_GetRange(opaque, out min, out max, out long t);
			if (ret != SdeResult.SE_FINE)
				throw SdeException.Get(ret);

			// C# allows any long to be cast to the enum, so a number with no named FilterRangeType
			// member still comes back as that number.
			filterRangeType = (FilterRangeType)t;
		}

		/// <summary>
		/// Uses the same read and write pattern as the filter flags, with its own native switch.
		/// </summary>
		public bool DiagnosticMode
		{
			get
			{				
				SdeResult ret = (SdeResult)sdm_filterParameter_GetDiagnosticMode(opaque, out SdeBool isEnabled);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return isEnabled == SdeBool.True;
			}
			set
			{
				SdeResult ret = (SdeResult)sdm_filterParameter_SetDiagnosticMode(opaque, value ? SdeBool.True : SdeBool.False);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		/// <summary>
		/// Called through the HandleObject base type to release the native object.
		/// </summary>
		protected override void Delete()
		{
			// Passing opaque by ref lets the native call write back to the handle field. The
			// returned status is not checked, so a failure here throws nothing.
			sdm_filterParameter_Delete(ref opaque);
		}
	}
	/// <summary>
	/// Stores a camera's internal calibration in a native object. It exposes focal length, pixel
	/// size, optical centre, sensor dimensions and two sets of three distortion coefficients, each
	/// read from and written to the native side on every access.
	/// </summary>
	public class InternalCameraCalibration : HandleObject
	{
		private const string SDM_API_DLL = "SDM_API_x64.dll";

		/// <summary>
		/// These structs never cross into native code as whole values. The properties copy their
		/// fields into separate double arguments, so the order of the native parameters, not the
		/// struct layout, decides which value goes where.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct Vec2d
		{
			public double x { get; set; }
			public double y { get; set; }
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct Radial
		{
			public double k1 { get; set; }
			public double k2 { get; set; }
			public double k3 { get; set; }
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct Tangential
		{
			public double p1 { get; set; }
			public double p2 { get; set; }
			public double p3 { get; set; }
		}

		// DLL external functions
		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_Create(out SdeOpaquePtr calibration);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_Delete(ref SdeOpaquePtr calibration);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_SetFocal(SdeOpaquePtr calibration, double focal);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_SetPixelSize(SdeOpaquePtr calibration, double xPixelSize, double yPixelSize);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_SetCameraOpticalCenter(SdeOpaquePtr calibration, double xCenter, double yCenter);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_SetCameraDimensions(SdeOpaquePtr calibration, double cameraHeight, double cameraWidth);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_SetDistorsionsK(SdeOpaquePtr calibration, double distosionK1, double distosionK2, double distosionK3);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_SetDistorsionsP(SdeOpaquePtr calibration, double distosionP1, double distosionP2, double distosionP3);

		/// <summary>
		/// The R8 marshalling matches the double type, so each out value arrives as a 64-bit float.
		/// </summary>
		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_GetFocal(SdeOpaquePtr calibration, [MarshalAs(UnmanagedType.R8)] out double focal);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_GetPixelSize(SdeOpaquePtr calibration, [MarshalAs(UnmanagedType.R8)] out double xPixelSize, [MarshalAs(UnmanagedType.R8)] out double yPixelSize);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_GetCameraOpticalCenter(SdeOpaquePtr calibration, [MarshalAs(UnmanagedType.R8)] out double xCenter, [MarshalAs(UnmanagedType.R8)] out double yCenter);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_GetCameraDimensions(SdeOpaquePtr calibration, [MarshalAs(UnmanagedType.R8)] out double cameraHeight, [MarshalAs(UnmanagedType.R8)] out double cameraWidth);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_GetDistorsionsK(SdeOpaquePtr calibration, [MarshalAs(UnmanagedType.R8)] out double distosionK1, [MarshalAs(UnmanagedType.R8)] out double distosionK2, [MarshalAs(UnmanagedType.R8)] out double distosionK3);

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern long sdm_internalCalibration_GetDistorsionsP(SdeOpaquePtr calibration, [MarshalAs(UnmanagedType.R8)] out double distosionP1, [MarshalAs(UnmanagedType.R8)] out double distosionP2, [MarshalAs(UnmanagedType.R8)] out double distosionP3);

		/// <summary>
		/// Unlike FilterParameter, there is no constructor that wraps an existing SdeObject, so
		/// every instance creates and registers its own native object.
		/// </summary>
		public InternalCameraCalibration()
		{
			SdeResult result = (SdeResult)sdm_internalCalibration_Create(out opaque);
			if (result != SdeResult.SE_FINE)
				throw SdeException.Get(result);
			// Runs only after Create succeeded, in the same order as in FilterParameter.
			Register();
		}

		public double Focal
		{
			get
			{
				// The native call writes straight into res. The value is returned only when the
				// status is SE_FINE.
				SdeResult ret = (SdeResult)sdm_internalCalibration_GetFocal(opaque, out double res);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return res;
			}
			set
			{
				SdeResult ret = (SdeResult)sdm_internalCalibration_SetFocal(opaque, value);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		public Vec2d PixelSize
		{
			get
			{
				// Reads both components in one call. Setting only x needs a read, a change and a
				// full write back, because Vec2d is a struct and the getter returns a copy.
				SdeResult ret = (SdeResult)sdm_internalCalibration_GetPixelSize(opaque, out double x, out double y);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return new Vec2d { x = x, y = y };
			}
			set
			{
				// value.x is sent as the horizontal pixel size and value.y as the vertical one, in
				// the order SetPixelSize declares.
				SdeResult ret = (SdeResult)sdm_internalCalibration_SetPixelSize(opaque, value.x, value.y);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		public Vec2d OpticalCenter
		{
			get
			{
				SdeResult ret = (SdeResult)sdm_internalCalibration_GetCameraOpticalCenter(opaque, out double x, out double y);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return new Vec2d { x = x, y = y };
			}
			set
			{
				// Writes the x and y centre together, so both are replaced even if only one
				// changed.
				SdeResult ret = (SdeResult)sdm_internalCalibration_SetCameraOpticalCenter(opaque, value.x, value.y);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		/// <summary>
		/// The native parameters are ordered height first, so x carries the height and y the width.
		/// </summary>
		public Vec2d CameraSize
		{
			get
			{
				SdeResult ret = (SdeResult)sdm_internalCalibration_GetCameraDimensions(opaque, out double x, out double y);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return new Vec2d { x = x, y = y };
			}
			set
			{
				// For example, setting CameraSize to x = 3000 and y = 4000 sends cameraHeight 3000
				// and cameraWidth 4000. Reading it back gives the same x and y, because the getter
				// uses the same order.
				SdeResult ret = (SdeResult)sdm_internalCalibration_SetCameraDimensions(opaque, value.x, value.y);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		public Radial DistortionRadial
		{
			get
			{
				// The three radial coefficients come back together and map in order onto k1, k2
				// and k3.
				SdeResult ret = (SdeResult)sdm_internalCalibration_GetDistorsionsK(opaque, out double k1, out double k2, out double k3);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return new Radial { k1 = k1, k2 = k2, k3 = k3 };
			}
			set
			{
				// All three coefficients are replaced in one call, so a caller changing only k1
				// must pass the current k2 and k3.
				SdeResult ret = (SdeResult)sdm_internalCalibration_SetDistorsionsK(opaque, value.k1, value.k2, value.k3);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		public Tangential DistortionTangential
		{
			get
			{
				// Fills all three tangential fields, including p3, from one native call.
				SdeResult ret = (SdeResult)sdm_internalCalibration_GetDistorsionsP(opaque, out double p1, out double p2, out double p3);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);

				return new Tangential { p1 = p1, p2 = p2, p3 = p3 };
			}
			set
			{
				// Sends p1, p2 and p3 in order as the three P coefficients.
				SdeResult ret = (SdeResult)sdm_internalCalibration_SetDistorsionsP(opaque, value.p1, value.p2, value.p3);
				if (ret != SdeResult.SE_FINE)
					throw SdeException.Get(ret);
			}
		}

		/// <summary>
		/// Releases the calibration's native handle in the same way FilterParameter.Delete releases
		/// its own.
		/// </summary>
		protected override void Delete()
		{
			// The status is ignored here as well, and opaque is passed by ref so the native call
			// can update the field.
			sdm_internalCalibration_Delete(ref opaque);
		}
	}
}
