using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Sde;
using System.Linq;
using System.Collections;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Container for the scan matching algorithm.
    /// </summary>
    /// <remarks>
    /// Example usage:
    /// <code>
    ///   // Processing Parameters
    ///   ScanProcessParameter procParamLessFiltered = new ScanProcessParameter();
    ///   procParamLessFiltered.LineWeeding.Angle = 2.5;
    ///   procParamLessFiltered.LineWeeding.PointDistance = 0.03;
    /// 
    ///   ScanProcessParameter procParamMoreFiltered = new ScanProcessParameter();
    ///   procParamMoreFiltered.LineWeeding.Angle = 5.0;
    ///   procParamMoreFiltered.LineWeeding.PointDistance = 0.06;
    /// 
    ///  // Matching Parameters
    ///   ScanMatchingParameter matchingParameter = new ScanMatchingParameter();
    ///   matchingParameter.ChunkLength = 20.0;
    ///  
    ///   // Create a instance of the ScanMatching object
    ///   ScanMatching scanMatching = new ScanMatching(
    ///       procParamLessFiltered,
    ///       procParamMoreFiltered,
    ///       matchingParameter);
    /// 
    ///   // Query the matching results...
    ///   foreach (ScanMatchingStatistics statistic in scanMatching.StatisticsList)
    ///   {
    ///       Console.WriteLine("RmsTangential: " + statistic.Statistics.RmsTangential);
    ///   }
    /// </code>
    /// </remarks>
    public class ScanMatching : HandleObject
    {
        /// <summary>
        /// Storage for the progress delegate.
        /// </summary>
        /// <remarks>By keeping a reference to the delegate in this field, we
        /// make sure that it will not be garbage collected while the
        /// native matching object may still call it.</remarks>
        [System.ThreadStatic]
        private ProgressionDelegate progressCallback;



        /// <summary>
        /// Every class in this namespace names the same x64 native library, so this wrapper can
        /// only load in a 64-bit process.
        /// </summary>
        private const string SDM_API_DLL = "SDM_API_x64.dll";
        /// <summary>
        /// Creates an instance of a ScanMatching object.
        /// </summary>
        /// <param name="scanProcessParameterRef">The scan process parameter for the
        /// reference point set.</param>
        /// <param name="scanProcessParameterComp">The scan process parameter for
        /// the moved point set.</param>
        /// <param name="matchingParameter">The matching parameter.</param>
        /// <param name="scanMatching">The newly built pending scan process instance. Must be freed with
        /// <see cref="sdm_scanMatching_Delete">sdm_scanMatching_Delete</see>.</param>
        /// <param name="cb">A callback function that is called after the processing of
        /// each point cloud is finished. You can pass NULL if you don't need progress
        /// information.</param>
        /// <param name="userData">The user data object that is passed to the callback function</param>
        /// <returns><see cref="SdeResult.SDE_OK"/> or the error code.</returns>
        [DllImport(SDM_API_DLL, CharSet = CharSet.Ansi,
          CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_scanMatching_Create(
            SdeOpaquePtr scanProcessParameterRef,
            SdeOpaquePtr scanProcessParameterComp,
            SdeOpaquePtr matchingParameter,
            out SdeOpaquePtr scanMatching,
            IntPtr cb,
            IntPtr userData);


        /// <summary>
        /// Creates an instance of a ScanMatching object.
        /// </summary>
        /// <param name="refProcessParameter">The scan process parameter for the
        /// reference point set.</param>
        /// <param name="moveProcessParameter">The scan process parameter for
        /// the moved point set.</param>
        /// <param name="matchingParameter">The matching parameter.</param>
        /// <param name="progressionCallback">A callback function that is called as the engine
        /// progresses.</param>
        /// <param name="userData">User data that is passed to the callback function.</param>
        /// <exception cref="Sde.SdeException">When an internal syscore
        /// error occured.</exception>
        public ScanMatching(
            ScanProcessParameter refProcessParameter,
            ScanProcessParameter moveProcessParameter,
            ScanMatchingParameter matchingParameter,
            ProgressionDelegate progressionCallback = null,
            IntPtr userData = new IntPtr()
        )
        {
            // IntPtr.Zero is passed to the engine when no progress callback is given, which is the
            // NULL that the native create call accepts.
            IntPtr cb = IntPtr.Zero;
            if (progressionCallback != null)
            {
                // The delegate is stored in a field before its function pointer is taken, so that
                // something managed still references it while native code may call it. The field
                // is marked ThreadStatic, so the reference it keeps belongs to the thread that
                // runs this constructor.
                progressCallback = progressionCallback;
                // GetFunctionPointerForDelegate does not keep the delegate alive by itself; the
                // pointer is valid only while the stored reference holds it.
                cb = Marshal.GetFunctionPointerForDelegate(progressCallback);
            }

            // The matching is built inside this call. The three parameter objects must still be
            // undisposed, because only their opaque handles are passed. A null parameter throws
            // NullReferenceException before the native call.
            SdeResult result = (SdeResult)sdm_scanMatching_Create(
                refProcessParameter.opaque,
                moveProcessParameter.opaque,
                matchingParameter.opaque,
                out this.opaque,
                cb,
                userData);
            // If creation fails, the constructor throws before Register, so this object never
            // takes ownership of a native handle.
            if (result != SdeResult.SDE_OK)
                throw SdeException.Get(result);

            // Register runs only after creation succeeds, so Delete will not be called for a
            // handle that was never created.
            Register();
        }

        /// <summary>
        /// Internal constructor to create a native object as response from an API method.
        /// </summary>
        /// <param name="obj">Our object</param>
        internal ScanMatching(SdeObject obj) : base(obj)
        {
        }

        /// <summary>
        /// Destructor for the scan matching container.
        /// </summary>
        /// <param name="scanMatching">Pointer to the scan matching container.</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL, CharSet = CharSet.Ansi,
          CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_scanMatching_Delete(ref SdeOpaquePtr scanMatching);

        /// <summary>
        /// Retrieves a list of statistics.
        /// </summary>
        /// <param name="scanMatching">The scan matching object - Generated by sdm_scanMatching_Create()</param>
        /// <param name="matchingStatisticsList">ScanMatchingStatistics handle</param>
        /// <returns>SdeError code</returns>
        [DllImport(SDM_API_DLL,
          CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 sdm_scanMatching_GetMatchingStatisticsList(
            SdeOpaquePtr scanMatching,
            SdeOpaquePtr matchingStatisticsList);

        /// <summary>
        /// Retrieves the statistics for the matching.
        /// </summary>
        /// <returns>Matching statistics.</returns>
        /// <exception cref="Sde.SdeException">When an internal syscore
        /// error occured.</exception>
        public ICollection<ScanMatchingStatistics> StatisticsList
        {
            // Each read makes a new native query and builds a new list of wrappers, so cache the
            // result instead of reading the property inside a loop.
            get
            {
                // The managed copy is returned, so it is still usable after the temporary native
                // list below has been disposed.
                List<ScanMatchingStatistics> results = new List<ScanMatchingStatistics>();
                // The native call fills this list, which must be created beforehand. The using
                // block releases the list container whatever happens, including when an exception
                // is thrown.
                using (List list = new List())
                {
                    // The list handle is passed by value, so the engine fills the existing
                    // container rather than returning a new one.
                    SdeResult result = (SdeResult)sdm_scanMatching_GetMatchingStatisticsList(
                        this.opaque, list.opaque);
                    // On failure the exception is thrown inside the using block, so the list is
                    // still disposed and no partial results are returned.
                    if (result != SdeResult.SDE_OK)
                        throw SdeException.Get(result);

                    // Each element is wrapped through the internal SdeObject constructor; the
                    // wrappers are created while the list is still alive.
                    foreach (SdeObject obj in list)
                    {
                        // One statistics object is made for each matched chunk pair the engine
                        // reports. An empty list gives an empty collection, not null.
                        ScanMatchingStatistics stat = new ScanMatchingStatistics(obj);
                        results.Add(stat);
                    }
                }
                // The collection may be empty when no chunk pairs were matched.
                return results;
            }
        }

        /// <summary>
        /// This is called by the HandleObject base once it has registered the handle. The handle is
        /// passed by ref so the native side can clear it.
        /// </summary>
        protected override void Delete()
        {
            sdm_scanMatching_Delete(ref this.opaque);
        }
    }
}
