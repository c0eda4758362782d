using System;
using Brimeto.Sde;
using System.Runtime.InteropServices;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Encapsulates the result status of one matched pair of scan chunks.
    /// </summary>
    public class ScanMatchingStatistics : HandleObject
    {
        /// <summary>
        /// The statistics handles returned by ScanMatching come from this same library, so they are
        /// valid to use with these calls.
        /// </summary>
        private const string SDM_API_DLL = "SDM_API_x64.dll";

        /// <summary>
        /// Matching Scan Ids
        /// </summary>
        public MatchingScanIds scanIds;

        /// <summary>
        /// Statistic values of one matched chunk pair
        /// </summary>
        public struct MatchingStatistics
        {
            /// <summary>
            /// Gets or sets the RMS in tangential direction (in [m]).
            /// </summary>
            public double RmsTangential { get; set; }

            /// <summary>
            /// Gets or sets the RMS in radial direction (in [m]).
            /// </summary>
            public double RmsRadial { get; set; }

            /// <summary>
            /// Gets or sets the RMS in vertical direction (in [m]).
            /// </summary>
            public double RmsVertical { get; set; }

            /// <summary>
            /// Gets or sets the timestamp of the center point in the reference chunk (in [s]).
            /// </summary>
            public double ChunkCenterTimestampRef { get; set; }

            /// <summary>
            /// Gets or sets the timestamp of the center point in the moved chunk (in [s]).
            /// </summary>
            public double ChunkCenterTimestampComp { get; set; }
        }

        /// <summary>
        /// Scan Ids used for the matching
        /// </summary>
        public struct MatchingScanIds
        {
            /// <summary>
            /// ScanId of the reference point cloud
            /// </summary>
            public RawScanId refScanId { get; set; }
            /// <summary>
            /// ScanId of the moved point cloud
            /// </summary>
            public RawScanId compScanId { get; set; }
        }



        /// <summary>
        /// Creates an empty matching statistics container.
        /// </summary>
        /// <param name="scanMatchingStatistics">The newly builded matching statistics container. Must be freed with
        /// <see cref="sdm_matchingStatistics_Delete">sdm_matchingStatistics_Delete</see>.</param>
        /// <returns><see cref="SdeResult.SDE_OK"/> or the error code.</returns>
        [DllImport(SDM_API_DLL, CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingStatistics_Create(out SdeOpaquePtr scanMatchingStatistics);

        /// <summary>
        /// Destroys the scan matching statistics container. 
        /// </summary>
        /// <param name="scanMatchingStatistics">Pointer to the scan matching statistics container.</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL, CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingStatistics_Delete(ref SdeOpaquePtr scanMatchingStatistics);


        /// <summary>
        /// Gets the RMS in tangential, radial and vertical direction and stores it to 
        /// rmsInTrajectoryDirection, rmsHorizontalOrthogonal and rmsVerticalOrthogonal.
        /// This method is not cheap, so better cache the result in a variable.
        /// </summary>
        /// <param name="scanMatchingStatistics">The scan matching statistics opaque pointer</param>
        /// <param name="rmsInTrajectoryDirection">RMS of the tangential direction</param>
        /// <param name="rmsHorizontalOrthogonal">RMS of the radial direction</param>
        /// <param name="rmsVerticalOrthogonal">RMS of the vertical direction</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
          CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingStatistics_GetRmsValues(
            SdeOpaquePtr scanMatchingStatistics,
            out double rmsInTrajectoryDirection,
            out double rmsHorizontalOrthogonal,
            out double rmsVerticalOrthogonal);

        /// <summary>
        /// Gets the timestamp of the chunk center in the reference scan.
        /// </summary>
        /// <param name="scanMatchingStatistics">The scan matching statistics opaque pointer</param>
        /// <param name="timestampRef">Timestamp of the chunk center in the reference scan</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
          CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingStatistics_GetPointTimestampRef(
            SdeOpaquePtr scanMatchingStatistics,
            out double timestampRef);

        /// <summary>
        /// Gets the timestamp of the chunk center in the movable scan.
        /// </summary>
        /// <param name="scanMatchingStatistics">The scan matching statistics opaque pointer</param>
        /// <param name="timestampComp">Timestamp of the chunk center in the movable scan</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
          CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_matchingStatistics_GetPointTimestampComp(
            SdeOpaquePtr scanMatchingStatistics,
            out double timestampComp);

        /// <summary>
        /// Creates an empty matching statistics container.
        /// </summary>
        /// <exception cref="Sde.SdeException">When an internal error occured.</exception>
        public ScanMatchingStatistics()
        {
            // This creates an empty native container, not one that holds results from a matching
            // run. Result objects come from the internal constructor instead.
            SdeResult result = (SdeResult)sdm_matchingStatistics_Create(out this.opaque);
            // If creation fails, the constructor throws before Register, so no handle is tracked.
            if (result != SdeResult.SDE_OK)
                throw SdeException.Get(result);

            // This only registers a handle that was created successfully.
            Register();
        }

        /// <summary>
        /// Internal constructor to create a native object as response from an API method.
        /// </summary>
        /// <param name="obj">Our object</param>
        internal ScanMatchingStatistics(SdeObject obj) : base(obj)
        {
        }


        /// <summary>
        /// Statistics
        /// </summary>
        /// <returns>Matching statistics.</returns>
        /// <exception cref="Sde.SdeException">When an internal syscore
        /// error occured.</exception>
        public MatchingStatistics Statistics
        {
            // Each read makes three native calls, and the RMS call is documented as expensive, so
            // cache the returned struct instead of reading the property again.
            get
            {
                // The array slots are passed as out arguments: index 0 is tangential, 1 is radial
                // and 2 is vertical, matching the native argument order.
                double[] res = new double[3];
                SdeResult result = (SdeResult)sdm_matchingStatistics_GetRmsValues(
                    this.opaque, out res[0], out res[1], out res[2]);
                // A failure here throws before any field of the result is set, so a partly filled
                // struct is never returned.
                if (result != SdeResult.SDE_OK)
                    throw SdeException.Get(result);

                // The struct is filled in step by step. If a later call fails, this struct is
                // thrown away and not returned.
                MatchingStatistics stat = new MatchingStatistics();
                stat.RmsTangential = res[0];
                stat.RmsRadial = res[1];
                stat.RmsVertical = res[2];

                // The timestamp is in seconds, at the centre point of the reference chunk.
                double timestampRef;
                result = (SdeResult)sdm_matchingStatistics_GetPointTimestampRef(this.opaque,
                    out timestampRef);
                // A failed timestamp query discards the RMS values already read.
                if (result != SdeResult.SDE_OK)
                    throw SdeException.Get(result);
                stat.ChunkCenterTimestampRef = timestampRef;

                // The timestamp is in seconds, at the centre point of the moved chunk.
                double timestampComp;
                result = (SdeResult)sdm_matchingStatistics_GetPointTimestampComp(this.opaque,
                    out timestampComp);
                if (result != SdeResult.SDE_OK)
                    throw SdeException.Get(result);
                stat.ChunkCenterTimestampComp = timestampComp;

                // A copy of the value type is returned, so later changes to it do not affect the
                // native object.
                return stat;
            }
        }

        /// <summary>
        /// Called through the HandleObject base. The handle is passed by ref so the native side can
        /// clear it.
        /// </summary>
        protected override void Delete()
        {
            sdm_matchingStatistics_Delete(ref this.opaque);
        }
    }
}
