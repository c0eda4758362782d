/*
 * Wraps one native raw-scan record from SDM_API_x64.dll and exposes its operations: processing and
 * filtering its TMX data, preparing stations, reading sector time ranges and station positions,
 * building scans, and reading or writing its start time and TMX path. Each method passes this
 * object's opaque handle and the parameter objects' handles to an imported C function and turns
 * any result other than SUCCESS into an exception through Sde.SdeException.Get. Optional progress
 * callbacks and the new-scan callback are turned into native function pointers. The delegates
 * behind those pointers are stored in the two delegate fields, so this object keeps a reference to
 * them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Sdm
{
    public class RawScanId : Sde.DbObject
    {
        /// <summary>
        /// Wraps an existing database object, such as a handle the native library has already
        /// returned, without creating a new record.
        /// </summary>
        internal RawScanId(Sde.DbObject aId) : base(aId) { }

        /// <summary>
        /// Builds the object from the database's SDE handle and a Guid, both passed to the
        /// Sde.DbObject base constructor.
        /// </summary>
        public RawScanId(Database aDatabase, Guid aGuid) : base(aDatabase.SdeDatabase, aGuid)
        {
        }

        /// <summary>
        /// Holds the most recent progress delegate passed to any method here, and each call that
        /// gets a callback overwrites it. Marshal.GetFunctionPointerForDelegate does not keep its
        /// delegate alive, so this field is what stops the garbage collector from freeing the
        /// delegate while native code may still call through the pointer.
        /// </summary>
        [System.ThreadStatic]
        private Sde.ProgressionDelegate progressCallback;

		/// <summary>
		/// Holds the adapter that BuildScanId creates around the caller's new-scan delegate, for
		/// the same reason: the native function pointer made from it stays valid only while the
		/// delegate is reachable.
		/// </summary>
		[System.ThreadStatic]
		internal BuildScanInternalDelegate buildScanInternalDelegate;

		#region native declarations

		/// <summary>
		/// Every DllImport below resolves against this library name and uses the Cdecl calling
		/// convention.
		/// </summary>
		private const string SDM_API_DLL = @"SDM_API_x64.dll";

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_ProcessTmx(Sde.SdeOpaquePtr rawScanId, Sde.SdeOpaquePtr aTmxProcessParameters, IntPtr cb, IntPtr userData);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_FilterTmx(Sde.SdeOpaquePtr rawScanId, Sde.SdeOpaquePtr aFilterTmx, IntPtr cb, IntPtr userData);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_PrepareStations(Sde.SdeOpaquePtr rawScanId, Sde.SdeOpaquePtr aProcessParameters);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_BuildScanId(Sde.SdeOpaquePtr rawScanId, Sde.SdeOpaquePtr param, IntPtr newScanCb, IntPtr newScanUserData, IntPtr cb, IntPtr userData);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_BuildScanId_Deprecated_v2(Sde.SdeOpaquePtr rawScanId, Sde.SdeOpaquePtr param, out Sde.SdeOpaquePtr scanId, IntPtr cb, IntPtr userData);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_BuildScanId_Deprecated_v1(Sde.SdeOpaquePtr rawScanId, [MarshalAs(UnmanagedType.LPArray)] byte[] fullScanPath, double trajectoryScanStartGpst, Sde.SdeOpaquePtr calibration, out Sde.SdeOpaquePtr scanId, IntPtr cb, IntPtr userData);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern Sde.SdeResult sdm_rawScanId_BuildScanIdWithColor_Deprecated(Sde.SdeOpaquePtr rawScanId, [MarshalAs(UnmanagedType.LPArray)] byte[] fullScanPath, double trajectoryScanStartGpst, Sde.SdeOpaquePtr calibration, Sde.SdeOpaquePtr aColorizerParameters, out Sde.SdeOpaquePtr scanId, IntPtr cb, IntPtr userData);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_BuildScanIdFromCalibrationResult(Sde.SdeOpaquePtr rawScanId, [MarshalAs(UnmanagedType.LPArray)] byte[] fullScanPath, double trajectoryScanStartGpst, Sde.SdeOpaquePtr calibrationResult, out Sde.SdeOpaquePtr scanId, IntPtr cb, IntPtr userData);

        /// <summary>
        /// Used in two passes. A first call with a null array reports in count how many doubles
        /// exist, and a second call with an array of that length fills it with start/stop pairs.
        /// </summary>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern Sde.SdeResult sdm_rawScanId_GetSectorsTimeRange(Sde.SdeOpaquePtr rawScanId, Sde.SdeOpaquePtr param, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] scanTimeRanges, out long count);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern Sde.SdeResult sdm_rawScanId_GetSectorsTimeRangeWithScansPosition(Sde.SdeOpaquePtr rRawScanId, Sde.SdeOpaquePtr param, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] scanTimeRanges,[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] scanPositions, out long count);

		/// <summary>
		/// The path comes back in a fixed character buffer inside SdeStringOut, and RelativeTmxPath
		/// trims it.
		/// </summary>
		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_rawScanId_GetTmxRelativePath(Sde.SdeOpaquePtr rawScanId, out Sde.SdeStringOut path);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_rawScanId_SetTmxRelativePath(Sde.SdeOpaquePtr rawScanId, byte[] path);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_rawScanId_GetRawPointsInformationFromAbsoluteCoordinates(Sde.SdeOpaquePtr rawScanId, byte[] trajectoryPath, Sde.SdeOpaquePtr scannerExtrinsic, Sde.SdeOpaquePtr mobilePointsListout, IntPtr cb, IntPtr userData);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_rawScanId_GetRawPointsInformationFromAbsoluteCoordinatesNew(Sde.SdeOpaquePtr rawScanId, Sde.SdeOpaquePtr scannerParameter, Sde.SdeOpaquePtr mobilePointsListout, IntPtr cb, IntPtr userData);
        
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_rawScanId_GetStartTime(Sde.SdeOpaquePtr rawScanId, out double time);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_rawScanId_SetStartTime(Sde.SdeOpaquePtr rawScanId, double time);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_rawScanId_IsMtaApplied(Sde.SdeOpaquePtr rawScanId, out Sde.SdeBool mta);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		private static extern Sde.SdeResult sdm_rawScanId_GetTmxProcessParameters(Sde.SdeOpaquePtr param, out Sde.SdeOpaquePtr model);
        #endregion

        /// <summary>
        /// Runs the native TMX processing step on this record. The optional progress delegate is
        /// marshaled to a function pointer, and userData is passed to the native call unchanged.
        /// </summary>
        public void ProcessTmx(TmxProcessParameters aTmxProcessParameters, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
        {
            IntPtr progressCallback = IntPtr.Zero;
            if (progressionCallback != null)
            {

                this.progressCallback = progressionCallback; // Saved ref to the delegate 
                progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
            }

            // When no callback was given, IntPtr.Zero goes to the native side in its place.
            Sde.SdeResult result = sdm_rawScanId_ProcessTmx(this.opaque, aTmxProcessParameters.opaque, progressCallback, userData);

            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }
        }

        /// <summary>
        /// Same pattern as ProcessTmx, but passes a FilterParameter handle to the native filter
        /// step.
        /// </summary>
        public void FilterTmx(FilterParameter aFilterTmx, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
        {
            IntPtr progressCallback = IntPtr.Zero;
            if (progressionCallback != null)
            {
                this.progressCallback = progressionCallback; // Saved ref to the delegate 
                progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
            }

            Sde.SdeResult result = sdm_rawScanId_FilterTmx(this.opaque, aFilterTmx.opaque, progressCallback, userData);

            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }
        }

        /// <summary>
        /// Reads and writes go straight to the native record. Nothing is cached, so each access is
        /// a native call that may throw.
        /// </summary>
        public string RelativeTmxPath
        {
            get
            {
                Sde.SdeResult result;
                Sde.SdeStringOut path;
                result = sdm_rawScanId_GetTmxRelativePath(opaque, out path);
                if (result != Sde.SdeResult.SUCCESS)
                {
                    throw Sde.SdeException.Get(result);
                }
                // The buffer holds the text followed by NUL padding. Cutting at the first NUL
                // turns, for example, "scans\\a.tmx\0\0\0" into "scans\\a.tmx".
                string sPath = new string(path.str);
                return sPath.Remove(sPath.IndexOf('\0'));
            }
            set
            {
                // The managed string is converted to UTF-8 bytes by Library.ToUtf8 before it
                // crosses to native code.
                Sde.SdeResult result = sdm_rawScanId_SetTmxRelativePath(opaque, Library.ToUtf8(value));
                if (result != Sde.SdeResult.SUCCESS)
                {
                    throw Sde.SdeException.Get(result);
                }
            }
        }

        /// <summary>
        /// Takes no callback and returns nothing; the native step works on this record with the
        /// given scan parameters and only reports failure.
        /// </summary>
        public void PrepareStations(ScanProcessParameter aScanProcessParameter)
        {
            Sde.SdeResult result = sdm_rawScanId_PrepareStations(opaque, aScanProcessParameter.opaque);
            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }
        }

        /// <summary>
        /// Returns one ScanTimeRange per sector. The first native call only sizes the buffer,
        /// because times is still null there.
        /// </summary>
        public IList<ScanTimeRange> GetScanTimeRange(ScanProcessParameter aScanProcessParameter)
        {
            double[] times = null;

            Sde.SdeResult result;
            long count;
            //Get array size
            result = sdm_rawScanId_GetSectorsTimeRange(opaque, aScanProcessParameter.opaque, times, out count);
            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }

            //Get data
            times = new double[count];
            // This second call fills times and writes count again, and the loop below uses that
            // value.
            result = sdm_rawScanId_GetSectorsTimeRange(opaque, aScanProcessParameter.opaque, times, out count);
            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }

            //Convert array of double into list of ScanTimeRange
            var rv = new List<ScanTimeRange>();
            // The doubles are read as consecutive start/stop pairs. With count = 6, ranges
            // (t0,t1), (t2,t3) and (t4,t5) come out, giving 3 entries.
            for (int i = 0; i < count; i += 2)
            {
                double startTime = times[i];
                double stopTime = times[i + 1];
                rv.Add(new ScanTimeRange { ScanStartTime = startTime, ScanStopTime = stopTime });
            }

            return rv;
        }

        /// <summary>
        /// Same time ranges as the other overload, but it also returns one 3D station position per
        /// range through the ref list.
        /// </summary>
        public IList<ScanTimeRange> GetScanTimeRange(ScanProcessParameter aScanProcessParameter, ref List<System.Windows.Media.Media3D.Point3D> aStationsPosition)
        {
            double[] times = null;
            Sde.SdeResult result;
            long count;
            //Get array size
            result = sdm_rawScanId_GetSectorsTimeRange(opaque, aScanProcessParameter.opaque, times, out count);
            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }
            //Get data
            times = new double[count]; 
            // Three coordinates per station and one station per time range, using integer
            // division. For example, count = 6 gives 3 ranges, so 3 × 3 = 9 doubles.
            long pointCount = ((count / 2) * 3);
            double[] positions = new double[pointCount];

            // The sizing came from GetSectorsTimeRange, but the data comes from the
            // WithScansPosition import, which fills both arrays and updates count.
            result = sdm_rawScanId_GetSectorsTimeRangeWithScansPosition(opaque, aScanProcessParameter.opaque, times, positions, out count);
            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }

            //Convert array of double into list of ScanTimeRange
            var rv = new List<ScanTimeRange>();
            // Pairs are read exactly as in the first overload, using the count written by the call
            // above.
            for (int i = 0; i < count; i += 2)
            {
                double startTime = times[i];
                double stopTime = times[i + 1];
                rv.Add(new ScanTimeRange { ScanStartTime = startTime, ScanStopTime = stopTime });
            }

            // Any list the caller passed in is emptied first. Other references to that old list
            // therefore see it cleared, even though the ref variable is then pointed at a new
            // list.
            if (aStationsPosition != null)
            {
                aStationsPosition.Clear();
            }
            // After this line the caller's variable refers to a fresh list that holds only the
            // stations read below.
            aStationsPosition = new List<System.Windows.Media.Media3D.Point3D>();
            // Reads x, y, z triples. A positions array of [x0,y0,z0,x1,y1,z1] yields two Point3D
            // values, and the bound is pointCount, computed from the first count.
            for (long i = 0; i < pointCount; i+=3)
            {
                double x = positions[i];
                double y = positions[i + 1];
                double z = positions[i + 2];
                aStationsPosition.Add(new System.Windows.Media.Media3D.Point3D(x, y, z));
            }
            return rv;
        }

        /// <summary>
        /// Caller-facing form of the new-scan callback. It receives a ready ScanId wrapper instead
        /// of a raw handle, plus the scan's PointLLA, start and stop times, and the user data.
        /// </summary>
        public delegate void BuildScanDelegate(Sde.ScanId scanId, PointLLA pointLLA, double scanStartTime, double scanStopTime, IntPtr userData);

		/// <summary>
		/// Native-facing form that receives the raw opaque handle. The attribute marks it for
		/// marshaling as an unmanaged function pointer.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
		internal delegate void BuildScanInternalDelegate(Sde.SdeOpaquePtr scanId, PointLLA pointLLA, double scanStartTime, double scanStopTime, IntPtr userData);

		/// <summary>
		/// Builds scans through the native library, which reports each new scan through
		/// newScanDelegate instead of returning one. newScanUserData and userData are two separate
		/// pointers passed to the native call beside the two callbacks.
		/// </summary>
		public void BuildScanId(ScanProcessParameter aScanProcessParameter, BuildScanDelegate newScanDelegate, IntPtr newScanUserData = default(IntPtr), Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
		{

            IntPtr progressCallback = IntPtr.Zero;
            if (progressionCallback != null)
            {
                this.progressCallback = progressionCallback; // Saved ref to the delegate 
                progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
            }

            IntPtr buildScanCallback = IntPtr.Zero;

			if (newScanDelegate != null)
			{

				// The adapter wraps every raw handle in a new Sde.DbObject and Sde.ScanId before
				// calling the caller's delegate. The ud pointer it receives is forwarded
				// unchanged.
				buildScanInternalDelegate = (Sde.SdeOpaquePtr sdeOpaquePtr, PointLLA lla, double startTime, double stopTime, IntPtr ud)=>
				{
                    newScanDelegate.Invoke(new Sde.ScanId(new Sde.DbObject(sdeOpaquePtr)), lla, startTime, stopTime, ud);
                };
				buildScanCallback = Marshal.GetFunctionPointerForDelegate(buildScanInternalDelegate);
			}

			// Either callback pointer may be IntPtr.Zero if its delegate was not supplied.
			Sde.SdeResult result = sdm_rawScanId_BuildScanId(opaque, aScanProcessParameter.opaque, buildScanCallback, newScanUserData, progressCallback, userData);

            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }
        }

        /// <summary>
        /// Unlike BuildScanId, this returns a single scan. The native call writes the new handle
        /// straight into dbo.opaque through the out parameter, and that object is then wrapped in a
        /// ScanId.
        /// </summary>
        public Sde.ScanId BuildScanId_Deprecated_v2(ScanProcessParameter aScanProcessParameter, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
        {
            Sde.DbObject dbo = new Sde.DbObject();
            IntPtr progressCallback = IntPtr.Zero;
            if (progressionCallback != null)
            {
                this.progressCallback = progressionCallback; // Saved ref to the delegate 
                progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
            }

            Sde.SdeResult result = sdm_rawScanId_BuildScanId_Deprecated_v2(opaque, aScanProcessParameter.opaque, out dbo.opaque, progressCallback, userData);

            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }

            return new Sde.ScanId(dbo);
        }

        /// <summary>
        /// Takes the trajectory as a file path, converted to UTF-8 bytes, together with its Gpst
        /// start time and a scanner calibration handle. It returns the one ScanId whose handle the
        /// native call writes into dbo.
        /// </summary>
        public Sde.ScanId BuildScanId_Deprecated(string aTrajectoryPath, double trajectoryScanStartGpst, Calibration aScannerCalibration, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
        {
            Sde.DbObject dbo = new Sde.DbObject();
            IntPtr progressCallback = IntPtr.Zero;
            if (progressionCallback != null)
            {
                this.progressCallback = progressionCallback; // Saved ref to the delegate 
                progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
            }

            Sde.SdeResult result = sdm_rawScanId_BuildScanId_Deprecated_v1(opaque, Library.ToUtf8(aTrajectoryPath), trajectoryScanStartGpst, aScannerCalibration.opaque, out dbo.opaque, progressCallback, userData);

            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }

            return new Sde.ScanId(dbo);
        }

		/// <summary>
		/// Same flow as BuildScanId_Deprecated, with an extra ColorizerParameters handle passed to
		/// the colour-building import.
		/// </summary>
		public Sde.ScanId BuildScanIdWithColor_Deprecated(string aTrajectoryPath, double trajectoryScanStartGpst, Calibration aScannerCalibration, ColorizerParameters aColorizerParameters, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
		{
			Sde.DbObject dbo = new Sde.DbObject();
			IntPtr progressCallback = IntPtr.Zero;
			if (progressionCallback != null)
			{
				this.progressCallback = progressionCallback; // Saved ref to the delegate 
				progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
			}

			Sde.SdeResult result = sdm_rawScanId_BuildScanIdWithColor_Deprecated(opaque, Library.ToUtf8(aTrajectoryPath), trajectoryScanStartGpst, aScannerCalibration.opaque, aColorizerParameters.opaque, out dbo.opaque, progressCallback, userData);

			if (result != Sde.SdeResult.SUCCESS)
			{
				throw Sde.SdeException.Get(result);
			}

			return new Sde.ScanId(dbo);
		}

        /// <summary>
        /// Same flow again, but the scanner setup comes from a CalibrateResult handle rather than a
        /// Calibration.
        /// </summary>
        public Sde.ScanId BuildScanIdFromCalibrationResult_Deprecated(string aTrajectoryPath, double trajectoryScanStartGpst, CalibrateResult aCalibrateResult, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
        {
            Sde.DbObject dbo = new Sde.DbObject();
            IntPtr progressCallback = IntPtr.Zero;
            if (progressionCallback != null)
            {
                this.progressCallback = progressionCallback; // Saved ref to the delegate 
                progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
            }

            Sde.SdeResult result = sdm_rawScanId_BuildScanIdFromCalibrationResult(opaque, Library.ToUtf8(aTrajectoryPath), trajectoryScanStartGpst, aCalibrateResult.opaque, out dbo.opaque, progressCallback, userData);

            if (result != Sde.SdeResult.SUCCESS)
            {
                throw Sde.SdeException.Get(result);
            }

            return new Sde.ScanId(dbo);
        }

        /// <summary>
        /// Both directions call the native record each time, and there is no managed copy of the
        /// value.
        /// </summary>
        public double StartTime
        {
            get
            {
                Sde.SdeResult result;
                double value;
                result = sdm_rawScanId_GetStartTime(opaque, out value);
                if (result != Sde.SdeResult.SUCCESS)
                {
                    throw Sde.SdeException.Get(result);
                }
                return value;
            }
            set
            {
                Sde.SdeResult result;
                result = sdm_rawScanId_SetStartTime(opaque, value);
                if (result != Sde.SdeResult.SUCCESS)
                {
                    throw Sde.SdeException.Get(result);
                }
            }
        }

        public bool IsMtaApplied
        {
            get
            {   
                Sde.SdeResult result;
                Sde.SdeBool mta;
                result = sdm_rawScanId_IsMtaApplied(opaque, out mta);   
                if (result != Sde.SdeResult.SUCCESS)
                {
                    throw Sde.SdeException.Get(result);
                }
                // Only Sde.SdeBool.TRUE maps to true; any other value the native side returns
                // reads as false.
                return mta == Sde.SdeBool.TRUE ? true : false;
            }
        }

        /// <summary>
        /// Copies every MobilePoint from the caller's collection into a native Sde.List. The list
        /// handle, the UTF-8 trajectory path and the scanner extrinsic handle go to the native
        /// call. The ref parameter is only read here, and the using block disposes the native list
        /// once the call returns or throws.
        /// </summary>
        public void GetRawPointsInformationFromAbsoluteCoordinates(string trajectoryPath, Calibration scannerExtrinsic, ref ICollection<MobilePoint> lMobilePointsAbsolutePosition, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
        {
            IntPtr progressCallback = IntPtr.Zero;
            if (progressionCallback != null)
            {
                this.progressCallback = progressionCallback; // Saved ref to the delegate 
                progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
            }

            using (var list = new Sde.List())
            {
                foreach (MobilePoint mtp in lMobilePointsAbsolutePosition)
                {
                    list.Add(mtp);
                }
               
                Sde.SdeResult result = sdm_rawScanId_GetRawPointsInformationFromAbsoluteCoordinates(opaque, Library.ToUtf8(trajectoryPath), scannerExtrinsic.opaque, list.opaque, progressCallback, userData);
                if (result != Sde.SdeResult.SUCCESS)
                {
                    throw Sde.SdeException.Get(result);
                }
            }
        }

		/// <summary>
		/// Same copy-then-call pattern as the method above, but the scanner setup comes from a
		/// ScanProcessParameter handle instead of a trajectory path and calibration.
		/// </summary>
		public void GetRawPointsInformationFromAbsoluteCoordinatesNew(ScanProcessParameter aScanProcessParameter, ref ICollection<MobilePoint> aMobilePointsAbsolutePosition, Sde.ProgressionDelegate progressionCallback = null, IntPtr userData = default(IntPtr))
		{
			IntPtr progressCallback = IntPtr.Zero;
			if (progressionCallback != null)
			{
				this.progressCallback = progressionCallback; // Saved ref to the delegate 
				progressCallback = Marshal.GetFunctionPointerForDelegate(this.progressCallback);
			}

			using (var list = new Sde.List())
			{
				foreach (MobilePoint mtp in aMobilePointsAbsolutePosition)
				{
					list.Add(mtp);
				}

				Sde.SdeResult result = sdm_rawScanId_GetRawPointsInformationFromAbsoluteCoordinatesNew(opaque, aScanProcessParameter.opaque, list.opaque, progressCallback, userData);
				if (result != Sde.SdeResult.SUCCESS)
				{
					throw Sde.SdeException.Get(result);
				}
			}
		}

		/// <summary>
		/// Each read asks the native side for the model handle and wraps it in a new
		/// TmxProcessParameters, so two reads return two different wrapper objects.
		/// </summary>
		public TmxProcessParameters TmxProcessParameters
		{
			get
			{
				var model = new Sde.SdeObject();
				// The native call writes the handle directly into the opaque field of the empty
				// Sde.SdeObject created just above.
				var result = sdm_rawScanId_GetTmxProcessParameters(opaque, out model.opaque);
				if (result != Sde.SdeResult.SUCCESS)
				{
					throw Sde.SdeException.Get(result);
				}
				return new TmxProcessParameters(model);
			}
		}
	}
}
