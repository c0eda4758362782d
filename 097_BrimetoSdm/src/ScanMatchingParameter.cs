using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sde;
namespace Brimeto.Sdm
{
    /// <summary>
    /// Encapsulates scan matching parameters.
    /// </summary>
    /// <remarks>
    /// Default scan matching parameters are:
    /// <list type="bullet">
    /// <item>ChunkLength = 50.0 m</item>
    /// </list>
    /// </remarks>
    public class ScanMatchingParameter : HandleObject
    {
        /// <summary>
        /// This is the same native library as ScanMatching; the parameter object must come from it
        /// so its handle is valid for sdm_scanMatching_Create.
        /// </summary>
        private const string SDM_API_DLL = "SDM_API_x64.dll";
        /// <summary>
        /// Creates the matching parameter to be used with
        /// <see cref="ScanMatching">ScanMatching</see>.
        /// </summary>
        /// <param name="scanMatchingParameter">The builded matching parameter container. Must be freed with
        /// <see cref="sdm_matchingParameter_Delete">sdm_matchingParameter_Delete</see>.</param>
        /// <returns><see cref="SdeResult.SDE_OK"/> or the error code.</returns>
        [DllImport(SDM_API_DLL, CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingParameter_Create(out SdeOpaquePtr scanMatchingParameter);

        /// <summary>
        /// Creates an instance of a ScanMatchingParameter object.
        /// </summary>
        /// <exception cref="Sde.SdeException">When an internal syscore
        /// error occured.</exception>
        public ScanMatchingParameter()
        {
            // The native object starts with the engine defaults, such as a chunk length of 50 m,
            // so any setter that is not called leaves its default in place.
            SdeResult result = (SdeResult)sdm_matchingParameter_Create(out this.opaque);
            // On failure nothing is registered, so there is no native handle to free.
            if (result != SdeResult.SDE_OK)
                throw SdeException.Get(result);

            // The handle is registered only after a successful create, so Delete runs only for a
            // real native object.
            Register();
        }

        /// <summary>
        /// Internal constructor to create a native object as response from an API method.
        /// </summary>
        /// <remarks>Can be used to map output objects to types derived from SdeObject.</remarks>
        /// <param name="obj">Our object</param>
        internal ScanMatchingParameter(SdeObject obj) : base(obj)
        {
        }

        /// <summary>
        /// Destructor for the matching parameter container.
        /// </summary>
        /// <param name="scanMatchingParameter">Pointer to the sdm_matchingParameter_Create container.</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL, CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingParameter_Delete(
          ref SdeOpaquePtr scanMatchingParameter);




        #region API methods
        /// <summary>
        /// Sets the chunk length.  Defaults to 50 [m] if not set.
        /// </summary>
        /// <param name="scanMatchingParameter">Pointer to the
        ///     matching parameter object</param>
        /// <param name="chunkLength">Chunk length [m]</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
           CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingParameter_SetChunkLength(
           SdeOpaquePtr scanMatchingParameter, double chunkLength);




        /// <summary>
        /// Sets the distance threshold.
        /// </summary>
        /// <param name="scanMatchingParameter">Pointer to the
        ///     matching parameter object</param>
        /// <param name="distThreshold">Distance threshold</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
           CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingParameter_SetDistanceThreshold(
           SdeOpaquePtr scanMatchingParameter, double distThreshold);



        /// <summary>
        /// Sets the normal threshold.
        /// </summary>
        /// <param name="scanMatchingParameter">Pointer to the
        ///     matching parameter object</param>
        /// <param name="normalThreshold">Normal threshold in degree</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
           CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingParameter_SetNormalThreshold(
            SdeOpaquePtr scanMatchingParameter, double normalThreshold);

        /// <summary>
        /// Sets calibrations to use. These calibrations will overwrite
        /// the calibrations in the reference and adjustable scan. If a calibration 
        /// is NULL the calibration from the scan is used. 
        /// </summary>
        /// <param name="scanMatchingParameter">Matching parameter</param>
        /// <param name="refLeftCalibration">Calibration for left head of the reference scan</param>
        /// <param name="refRightCalibration">Calibration for right head of the reference scan</param>
        /// <param name="adjLeftCalibration">Calibration for left head of the adjustable scan</param>
        /// <param name="adjRightCalibration">Calibration for right head of the adjustable scan</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
           CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingParameter_SetCalibrations(
             SdeOpaquePtr scanMatchingParameter,
             SdeOpaquePtr refLeftCalibration,
             SdeOpaquePtr refRightCalibration,
             SdeOpaquePtr adjLeftCalibration,
             SdeOpaquePtr adjRightCalibration
            );

        /// <summary>
        /// Sets run raw scan Ids.
        /// </summary>
        /// <param name="scanMatchingParameter">The scan matching parameter opaque pointer</param>
        /// <param name="leftRefScanId">Scan Id of the left raw scan of the reference scan</param>
        /// <param name="rightRefScanId">Scan Id of the right raw scan of the reference scan</param>
        /// <param name="leftMoveScanId">Scan Id of the left raw scan of the move scan</param>
        /// <param name="rightMoveScanId">Scan Id of the right raw scan of the move scan</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
           CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingParameter_SetRunRawScans(
             SdeOpaquePtr scanMatchingParameter,
             [MarshalAs(UnmanagedType.Struct)] SdeOpaquePtr leftRefScanId,
             [MarshalAs(UnmanagedType.Struct)] SdeOpaquePtr rightRefScanId,
             [MarshalAs(UnmanagedType.Struct)] SdeOpaquePtr leftMoveScanId,
             [MarshalAs(UnmanagedType.Struct)] SdeOpaquePtr rightMoveScanId
            );

        #endregion

        #region properties
        /// <summary>
        /// Set the chunk length.
        /// </summary>
        public double ChunkLength
        {
            // These properties are write-only. Values go straight to the native object and cannot
            // be read back from this wrapper.
            set
            {
                // The value is sent to the engine in metres unchanged. Range checks, if there are
                // any, happen on the native side and come back as an error result.
                SdeResult result = (SdeResult)sdm_matchingParameter_SetChunkLength(this.opaque, value);
                // A rejected value throws, and the native object keeps its previous setting.
                if (result != SdeResult.SDE_OK)
                    throw SdeException.Get(result);
            }
        }
        /// <summary>
        /// Set the distance threshold.
        /// </summary>
        public double DistanceThreshold
        {
            // The value is passed through unchanged, and any error code from the native setter
            // becomes an exception.
            set
            {
                // No unit conversion or validation happens here; the engine receives exactly the
                // value that was assigned.
                SdeResult result = (SdeResult)sdm_matchingParameter_SetDistanceThreshold(this.opaque, value);
                if (result != SdeResult.SDE_OK)
                    throw SdeException.Get(result);
            }
        }

        /// <summary>
        /// Set the normal threshold.
        /// </summary>
        public double NormalThreshold
        {
            // Per the native contract, the normal threshold is given in degrees, not radians.
            set
            {
                // The value is passed as degrees, with no conversion.
                SdeResult result = (SdeResult)sdm_matchingParameter_SetNormalThreshold(this.opaque, value);
                if (result != SdeResult.SDE_OK)
                    throw SdeException.Get(result);
            }
        }

        /// <summary>
        /// Sets the calibrations for both heads of both scans.
        /// Set to <c>null</c> to use calibrations stored in the scan files. 
        /// </summary>
        /// <param name="aRefLeftCalibration">Calibration for left head of the reference scan</param>
        /// <param name="aRefRightCalibration">Calibration for right head of the reference scan</param>
        /// <param name="aAdjLeftCalibration">Calibration for left head of the adjustable scan</param>
        /// <param name="aAdjRightCalibration">Calibration for right head of the adjustable scan</param>
        public void SetCalibrations(
         Calibration aRefLeftCalibration,
         Calibration aRefRightCalibration,
         Calibration aAdjLeftCalibration,
         Calibration aAdjRightCalibration
        )
        {

            // A null calibration is sent as an empty handle, which the engine treats as "use the
            // calibration stored in the scan". Each of the four heads can be overridden on its
            // own.
            SdeResult result = (SdeResult)sdm_matchingParameter_SetCalibrations(this.opaque,
             aRefLeftCalibration == null ? new SdeOpaquePtr() : aRefLeftCalibration.opaque,
             aRefRightCalibration == null ? new SdeOpaquePtr() : aRefRightCalibration.opaque,
             aAdjLeftCalibration == null ? new SdeOpaquePtr() : aAdjLeftCalibration.opaque,
             aAdjRightCalibration == null ? new SdeOpaquePtr() : aAdjRightCalibration.opaque
            );

            // If the call fails, an exception is thrown and the calibrations already set on the
            // native object are left as they were.
            if (result != SdeResult.SDE_OK)
                throw SdeException.Get(result);
        }


        /// <summary>
        /// Set the IDs of the raw scans for the left and right head in both files.
        /// </summary>
        /// <param name="aLeftReferenceRawScanId">ID of the left raw scan of the reference scan</param>
        /// <param name="aRightReferenceRawScanId">ID of the right raw scan of the reference scan</param>
        /// <param name="aLeftMoveRawScanId">ID of the left raw scan of the move scan</param>
        /// <param name="aRightMoveRawScanId">ID of the right raw scan of the move scan</param>
        public void SetRunRawScans(
         RawScanId aLeftReferenceRawScanId,
         RawScanId aRightReferenceRawScanId,
         RawScanId aLeftMoveRawScanId,
         RawScanId aRightMoveRawScanId
        )
        {
            // A null ID is sent as an empty opaque struct, so each of the four raw scan IDs can be
            // left unset on its own.
            SdeResult result = (SdeResult)sdm_matchingParameter_SetRunRawScans(this.opaque,
              aLeftReferenceRawScanId == null ? new SdeOpaquePtr() : aLeftReferenceRawScanId.opaque,
              aRightReferenceRawScanId == null ? new SdeOpaquePtr() : aRightReferenceRawScanId.opaque,
              aLeftMoveRawScanId == null ? new SdeOpaquePtr() : aLeftMoveRawScanId.opaque,
              aRightMoveRawScanId == null ? new SdeOpaquePtr() : aRightMoveRawScanId.opaque
            );

            // Error codes from the native setter become exceptions here, in the same way as in the
            // other setters.
            if (result != SdeResult.SDE_OK)
                throw SdeException.Get(result);
        }




        #endregion

        /// <summary>
        /// Called through the HandleObject base. The handle is passed by ref so the native delete
        /// can reset it.
        /// </summary>
        protected override void Delete()
        {
            sdm_matchingParameter_Delete(ref this.opaque);
        }
    }
}
