using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Frame expressed in ECEF coordinates.
    /// </summary>
    public struct FrameEcef
    {
        /// <summary>
        /// Origin of the frame stored in the ECEF (WGS84G1762).
        /// </summary>
        private SdeXYZ origin;

        /// <summary>
        /// X-axis of the scanner stored in ECEF (WGS84G1762).
        /// </summary>
        private SdeXYZ xAxis;

        /// <summary>
        /// Y-axis of the scanner stored in ECEF (WGS84G1762).
        /// </summary>
        private SdeXYZ yAxis;

        /// <summary>
        /// Z-axis of the scanner stored in ECEF (WGS84G1762).
        /// </summary>
        private SdeXYZ zAxis;

        /// <summary>
        /// The getter builds a new Point3D each time, so changing the returned point does not
        /// change the stored origin. A default FrameEcef has every component at zero.
        /// </summary>
        public Point3D Origin
        {
            get
            {
                return new Point3D
                {
                    X = this.origin.X,
                    Y = this.origin.Y,
                    Z = this.origin.Z
                };
            }

            set
            {
                // FrameEcef is a struct, so this setter changes only the instance it is called on.
                // A copy taken from a list or a property still needs to be assigned back.
                this.origin.X = value.X;
                this.origin.Y = value.Y;
                this.origin.Z = value.Z;
            }
        }

        public Vector3D Xaxis
        {
            get
            {
                return new Vector3D
                {
                    X = this.xAxis.X,
                    Y = this.xAxis.Y,
                    Z = this.xAxis.Z
                };
            }

            set
            {
                // Each component is copied on its own. The stored axis is not normalised or
                // checked, so a zero or non-unit vector is stored as given.
                this.xAxis.X = value.X;
                this.xAxis.Y = value.Y;
                this.xAxis.Z = value.Z;
            }
        }

        public Vector3D Yaxis
        {
            get
            {
                return new Vector3D
                {
                    X = this.yAxis.X,
                    Y = this.yAxis.Y,
                    Z = this.yAxis.Z
                };
            }

            set
            {
                this.yAxis.X = value.X;
                this.yAxis.Y = value.Y;
                this.yAxis.Z = value.Z;
            }
        }

        public Vector3D Zaxis
        {
            get
            {
                return new Vector3D
                {
                    X = this.zAxis.X,
                    Y = this.zAxis.Y,
                    Z = this.zAxis.Z
                };
            }

            set
            {
                this.zAxis.X = value.X;
                this.zAxis.Y = value.Y;
                this.zAxis.Z = value.Z;
            }
        }
    }

    /// <summary>
    /// Scan survey database.
    /// </summary>
    public class Database : IDisposable
    {
        /// <summary>
        /// The field keeps the delegate referenced so the garbage collector does not collect it.
        /// Without that, the function pointer handed to native code would stop being valid.
        /// </summary>
        [ThreadStatic]
        private ProgressionDelegate progressCallback = null;

        /// <summary>
        /// The field holds the wrapper delegate whose function pointer is passed to the native
        /// recover call. It must stay referenced while native code may still call it.
        /// </summary>
        [ThreadStatic]
        internal RecoverScanInternalDelegate recoverScanInternalDelegate = null;

        /// <summary>
        /// File name of the dynamic library used to communicate with the SDM library.
        /// </summary>
        private const string SDM_API_DLL = "SDM_API_x64.dll";

        /// <summary>
        /// Create and open if not exist a scan survey database.
        /// </summary>
        /// <param name="database">Database.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_OpenCreate(SdeOpaquePtr database);

        /// <summary>
        /// Close a scan survey database.
        /// </summary>
        /// <param name="database">Database.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_Close(SdeOpaquePtr database);

        /// <summary>
        /// Import a scan (vz file).
        /// </summary>
        /// <param name="database">Database.</param>
        /// <param name="fullScanPath">Full file path.</param>
        /// <param name="scanStartGpst">Scan start GPS time.</param>
        /// <param name="scanId">Scan unique identifier.</param>
        /// <param name="cb">Progression callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_Import_Rxp(
            SdeOpaquePtr database,
            [MarshalAs(UnmanagedType.LPArray)]
            byte[] fullScanPath,
            double scanStartGpst,
            out SdeOpaquePtr scanId,
            IntPtr cb,
            IntPtr userData);

        /// <summary>
        /// Import a VLS file.
        /// </summary>
        /// <param name="database">Database.</param>
        /// <param name="fullScanPath">Full TMX path.</param>
        /// <param name="scanStartGpst">Scan start GPS time.</param>
        /// <param name="scanId">Scan unique identifier.</param>
        /// <param name="cb">Progression callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_Import_Tmx(
            SdeOpaquePtr database,
            [MarshalAs(UnmanagedType.LPArray)]
            byte[] fullScanPath,
            double scanStartGpst,
            out SdeOpaquePtr scanId,
            IntPtr cb,
            IntPtr userData);

        /// <summary>
        /// Import a scan (la20 file).
        /// </summary>
        /// <param name="database">Database.</param>
        /// <param name="fullScanPath">Python script path with its parameters.</param>
        /// <param name="scanId">Scan unique identifier.</param>
        /// <param name="cb">Progression callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_Import_La20(
            SdeOpaquePtr database,
            [MarshalAs(UnmanagedType.LPArray)]
            byte[] fullScanPath,
            out SdeOpaquePtr scanId,
            IntPtr cb,
            IntPtr userData);

        /// <summary>
        /// Export the selected scans into OPALS LAS files.
        /// </summary>
        /// <param name="idList">List of scan_id and/or survey_id.</param>
        /// <param name="fullScanPath">Full file path.</param>
        /// <param name="scanProcessParameter">Scan process parameters.</param>
        /// <param name="lasExportParameter">LAS and OPALS export parameters.</param>
        /// <param name="newFileCb">New file callback.</param>
        /// <param name="progressCb">Progress callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_Export_Las(
            SdeOpaquePtr idList,
            [MarshalAs(UnmanagedType.LPArray)]
            byte[] fullScanPath,
            SdeOpaquePtr scanProcessParameter,
            SdeOpaquePtr lasExportParameter,
            IntPtr newFileCb,
            IntPtr progressCb,
            IntPtr userData);

        /// <summary>
        /// Remove the object with the given object identifier.
        /// </summary>
        /// <param name="objectId">The object's identifier to be removed from the database.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_RemoveId(SdeOpaquePtr objectId);

        /// <summary>
        /// Change the raw path of all rows with old_raw_path by new_raw_path.
        /// </summary>
        /// <param name="database">Database.</param>
        /// <param name="oldRawPath">Old path to be changed.</param>
        /// <param name="newRawPath">New path for replacing.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_RepairRawPath(
            SdeOpaquePtr database,
            [MarshalAs(UnmanagedType.LPArray)]
            byte[] oldRawPath,
            [MarshalAs(UnmanagedType.LPArray)]
            byte[] newRawPath);

        /// <summary>
        /// Check if the database has some scans to recover.
        /// </summary>
        /// <param name="database">Database.</param>
        /// <param name="scansToRecover">Returned scans to recover status.</param>
        /// <param name="colorize">Color point cloud.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_CheckScansToRecover(
            SdeOpaquePtr database,
            out bool scansToRecover,
            out bool colorize);

        /// <summary>
        /// Recover the scans and create a polygon data base.
        /// </summary>
        /// <param name="database">Database.</param>
        /// <param name="scanProcessParamList">List of scan process parameters.</param>
        /// <param name="newScanCb">New scan callback.</param>
        /// <param name="newScanUserData">New scan user data.</param>
        /// <param name="cb">Progression callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_Recover(
            SdeOpaquePtr database,
            [MarshalAs(UnmanagedType.Struct)]
            SdeOpaquePtr scanProcessParamList,
            IntPtr newScanCb,
            IntPtr newScanUserData,
            IntPtr cb,
            IntPtr userData);

        /// <summary>
        /// Remove all objects of the list.
        /// </summary>
        /// <param name="idList">List of object's identifier to be removed from the database.</param>
        /// <returns>Result of the operation.</returns>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern SdeResult sdm_db_RemoveIdList(SdeOpaquePtr idList);

        /// <summary>
        /// Get the one and only SDE database.
        /// </summary>
        public Sde.Database SdeDatabase { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Database"/> class.
        /// </summary>
        /// <param name="aSdeDatabase">SDE database.</param>
        public unsafe Database(Sde.Database aSdeDatabase)
        {
            // This must be assigned before the open call, because that call reads the opaque
            // handle from it.
            SdeDatabase = aSdeDatabase;

            // The native library creates the database if it does not exist, otherwise it opens it.
            // On failure the constructor throws, so the caller never gets an instance to dispose.
            var res = sdm_db_OpenCreate(SdeDatabase.opaque);
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }
        }

        /// <summary>
        /// New scan callback.
        /// </summary>
        /// <param name="scanId">New scan id.</param>
        /// <param name="userData">User data.</param>
        public delegate void RecoverScanDelegate(ScanId scanId, PointLLA pointLLA, double scanStartTime, double scanStopTime, string runName, IntPtr userData);

        /// <summary>
        /// This is the raw callback shape the native library calls. It receives an opaque pointer,
        /// and the public RecoverScanDelegate receives a ScanId built from it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
        internal delegate void RecoverScanInternalDelegate(SdeOpaquePtr scanId, PointLLA pointLLA, double scanStartTime, double scanStopTime, string runName, IntPtr userData);

        /// <summary>
        /// Import scans of Rxp format and store the data in this database.
        /// </summary>
        /// <param name="filename">Full file path.</param>
        /// <param name="scanStartGpst">Scan start GPS time.</param>
        /// <param name="progressionCallback">Progression callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Scan id.</returns>
        public unsafe RawScanId ImportRxp(string filename, double scanStartGpst, ProgressionDelegate progressionCallback = null, IntPtr userData = default)
        {
            // The native call fills the opaque handle through the out parameter. It is wrapped
            // into a RawScanId only after success.
            var scanId = new DbObject();
            IntPtr callbackPointer = IntPtr.Zero;
            if (progressionCallback != null)
            {
                // Storing the delegate on SdeDatabase keeps it referenced during the native
                // import. A later import with a callback replaces it.
                SdeDatabase.ProgressCallback = progressionCallback;
                callbackPointer = Marshal.GetFunctionPointerForDelegate(SdeDatabase.ProgressCallback);
            }

            // The path goes to native code as a UTF-8 byte array. A zero callback pointer means no
            // progress is reported.
            var res = sdm_db_Import_Rxp(SdeDatabase.opaque, Library.ToUtf8(filename), scanStartGpst, out scanId.opaque, callbackPointer, userData);
            if (res != SdeResult.Success)
            {
                // A failed import throws, and the partly filled scanId is dropped without being
                // returned.
                throw SdeException.Get(res);
            }

            return new RawScanId(scanId);
        }

        /// <summary>
        /// Import TMX scan files into this database.
        /// </summary>
        /// <param name="filename">Full TMX path.</param>
        /// <param name="scanStartGpst">Scan start GPS time.</param>
        /// <param name="progressionCallback">Progression callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Scan id.</returns>
        public unsafe RawScanId ImportTmx(string filename, double scanStartGpst, ProgressionDelegate progressionCallback = null, IntPtr userData = default)
        {
            var scanId = new DbObject();
            IntPtr callbackPointer = IntPtr.Zero;
            if (progressionCallback != null)
            {
                // The same rule as the Rxp import applies here. The delegate is held on
                // SdeDatabase so its function pointer stays valid during the call.
                SdeDatabase.ProgressCallback = progressionCallback;
                callbackPointer = Marshal.GetFunctionPointerForDelegate(SdeDatabase.ProgressCallback);
            }

            var res = sdm_db_Import_Tmx(SdeDatabase.opaque, Library.ToUtf8(filename), scanStartGpst, out scanId.opaque, callbackPointer, userData);
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }

            return new RawScanId(scanId);
        }

        /// <summary>
        /// Import scanner las file into this database.
        /// </summary>
        /// <param name="filename">Python script path with its parameters.</param>
        /// <param name="progressionCallback">Progression callback.</param>
        /// <param name="userData">User data.</param>
        /// <returns>Scan id.</returns>
        public unsafe RawScanId ImportLa20(string filename, ProgressionDelegate progressionCallback = null, IntPtr userData = default)
        {
            var scanId = new DbObject();
            IntPtr callbackPointer = IntPtr.Zero;
            if (progressionCallback != null)
            {
                // This keeps the progression delegate referenced while native code may call it.
                SdeDatabase.ProgressCallback = progressionCallback;
                callbackPointer = Marshal.GetFunctionPointerForDelegate(SdeDatabase.ProgressCallback);
            }

            // No scan start time is passed for this format, unlike the Rxp and TMX imports.
            var res = sdm_db_Import_La20(SdeDatabase.opaque, Library.ToUtf8(filename), out scanId.opaque, callbackPointer, userData);
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }

            return new RawScanId(scanId);
        }

        /// <summary>
        /// Export the selected scans into OPALS LAS files with given parameters.
        /// </summary>
        /// <param name="rawScanList">List of scan_id and/or survey_id.</param>
        /// <param name="filename">Full file path.</param>
        /// <param name="scanProcessParameter">Scan process parameters.</param>
        /// <param name="exportParameters">LAS and OPALS export parameters.</param>
        /// <param name="progressionCallback">Progression callback.</param>
        /// <param name="userData">User data.</param>
        public void ExportLas(IEnumerable<DbObject> rawScanList, string filename, ScanProcessParameter scanProcessParameter, LasExportParameters exportParameters, ProgressionDelegate progressionCallback = null, IntPtr userData = default)
        {
            IntPtr callbackPointer = IntPtr.Zero;
            if (progressionCallback != null)
            {
                SdeDatabase.ProgressCallback = progressionCallback;
                callbackPointer = Marshal.GetFunctionPointerForDelegate(SdeDatabase.ProgressCallback);
            }

            IntPtr newFileCallbackPointer = IntPtr.Zero;

            // The native function receives only a byte pointer and no length, so it finds the end
            // of the path by a zero byte. For example, "a.las" gives 5 bytes, and the array holds
            // 6 with the last one zero.
            var path = Encoding.UTF8.GetBytes(filename);
            var bytes = new byte[path.Length + 1];
            path.CopyTo(bytes, 0);

            // Add a null terminator
            bytes[path.Length] = 0;

            // The ids are copied into a native list, which is disposed when the method returns.
            // That happens after the export call has finished with it.
            using var rawScanListList = new List();
            foreach (var rawScan in rawScanList)
            {
                rawScanListList.Add(rawScan);
            }

            // Progress is reported through callbackPointer. The user data is passed through
            // unchanged to the native side.
            var res = sdm_db_Export_Las(rawScanListList.opaque, bytes, scanProcessParameter.opaque, exportParameters.opaque, newFileCallbackPointer, callbackPointer, userData);
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }
        }

        /// <summary>
        /// Check if the database has some scans to recover.
        /// </summary>
        /// <param name="scansToRecover">Returned scans to recover status.</param>
        /// <param name="colorize">Color point cloud.</param>
        public void CheckScansToRecover(out bool scansToRecover, out bool colorize)
        {
            // The out values come from the native call. If it fails an exception is thrown, so the
            // caller never uses them.
            var res = sdm_db_CheckScansToRecover(SdeDatabase.opaque, out scansToRecover, out colorize);
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }
        }

        /// <summary>
        /// Recover the scans and create a polygon data base.
        /// </summary>
        /// <param name="listOfScanProcessParameters">List of scan process parameters.</param>
        /// <param name="newScanDelegate">New scan callback.</param>
        /// <param name="newScanUserData">New scan user data.</param>
        /// <param name="progressionCallback">Progression callback.</param>
        /// <param name="userData">User data.</param>
        public void RecoverScans(IEnumerable<ScanProcessParameter> listOfScanProcessParameters, RecoverScanDelegate newScanDelegate, IntPtr newScanUserData = default, ProgressionDelegate progressionCallback = null, IntPtr userData = default)
        {
            IntPtr callbackPointer = IntPtr.Zero;
            if (progressionCallback != null)
            {
                // Unlike the imports, the progress delegate here is kept on this instance instead
                // of on SdeDatabase.
                this.progressCallback = progressionCallback;
                callbackPointer = Marshal.GetFunctionPointerForDelegate(progressCallback);
            }

            IntPtr newScanCallbackPointer = IntPtr.Zero;
            if (newScanDelegate != null)
            {
                // Signature change because of Brimeto.Sde.ScanId
                recoverScanInternalDelegate = (SdeOpaquePtr sdeOpaquePtr, PointLLA lla, double startTime, double stopTime, string runName, IntPtr ud) =>
                {
                    // The position, times, run name and user data are passed through unchanged.
                    newScanDelegate(new Brimeto.Sde.ScanId(new DbObject(sdeOpaquePtr)), lla, startTime, stopTime, runName, ud); 
                };

                // The pointer is taken from the stored field, so the delegate stays referenced for
                // as long as this instance holds it.
                newScanCallbackPointer = Marshal.GetFunctionPointerForDelegate(recoverScanInternalDelegate);
            }

            // The parameters are copied into a native list that is disposed at the end of the
            // method, after the recover call returns.
            using var scanProcessParamListList = new Sde.List();
            foreach (var sp in listOfScanProcessParameters)
            {
                scanProcessParamListList.Add(sp);
            }

            // During this call, native code may call back into both the new-scan wrapper and the
            // progress delegate.
            var res = sdm_db_Recover(SdeDatabase.opaque, scanProcessParamListList.opaque, newScanCallbackPointer, newScanUserData, callbackPointer, userData);
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }
        }

        /// <summary>
        /// Remove the object with the given object identifier.
        /// </summary>
        /// <param name="dbObject">The object to be removed from the database.</param>
        public static void RemoveId(DbObject dbObject)
        {
            SdeResult res = 0;
            if (Sde.Library.GfxDispatcher != null)
            {
                // Invoke is synchronous, so res is set before it is tested below. The removal runs
                // on the dispatcher thread at Input priority.
                Sde.Library.GfxDispatcher.Invoke(DispatcherPriority.Input, new Action(() =>
                {
                    res = sdm_db_RemoveId(dbObject.opaque);
                }));
            }

            // Any non-success result is reported as an ArgumentException, not through
            // SdeException.
            if (res != SdeResult.Success)
            {
                throw new ArgumentException("Given object is not a database object");
            }
        }

        /// <summary>
        /// Remove all objects of the list.
        /// </summary>
        /// <param name="scanIdList">List of scan identifiers to be removed from the database.</param>
        public static unsafe void RemoveIdList(IEnumerable<ScanId> scanIdList)
        {
            // The ids are gathered into a native list before the dispatcher call.
            var rawScanIdList = new Sde.List();
            foreach (var scanId in scanIdList)
            {
                rawScanIdList.Add(scanId);
            }

            SdeResult res = 0; 
            if (Sde.Library.GfxDispatcher != null)
            {
                Sde.Library.GfxDispatcher.Invoke(DispatcherPriority.Input, new Action(() =>
                {
                }));
            }

            if (res != SdeResult.Success)
            {
                throw new ArgumentException("Given object is not a database object");
            }
        }

        /// <summary>
        /// Change the raw path of all rows with old_raw_path by new_raw_path.
        /// </summary>
        /// <param name="oldRawPath">Given old file path.</param>
        /// <param name="newRawPath">Given new file path.</param>
        public void RepairRawPath(string oldRawPath, string newRawPath)
        {
            // Both paths go to native code as UTF-8 bytes. The native function replaces every
            // stored raw path equal to the old one.
            var res = sdm_db_RepairRawPath(SdeDatabase.opaque, Library.ToUtf8(oldRawPath), Library.ToUtf8(newRawPath));
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        public void Dispose()
        {
            // This closes the native database. A failure throws out of Dispose, and calling
            // Dispose again calls close again.
            var res = sdm_db_Close(SdeDatabase.opaque);
            if (res != SdeResult.Success)
            {
                throw SdeException.Get(res);
            }
        }
    }
}
