using System;
using System.Runtime.InteropServices;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Wraps a native TMX process-parameters object held in opaque. Every accessor calls the native
    /// library directly, and any result other than SE_SUCCESS becomes an SdeException.
    /// </summary>
    public class TmxProcessParameters : HandleObject
    {
        /// <summary>
        /// Every import below returns its result code as a 64-bit value, which the wrappers cast to
        /// Sde.SdeResult before checking it.
        /// </summary>
        const string SDM_API_DLL = "SDM_API_x64.dll";

        /// <summary>
        /// Creates a new object
        /// </summary>
        /// <param name="tmxProcessParameters"> new object </param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_Create(out SdeOpaquePtr tmxProcessParameters);

        /// <summary>Destroys an object and reclaims its memory. Sets object pointer to null;</summary>
        /// <param name="tmxProcessParameters">object to destroy </param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_Delete(ref SdeOpaquePtr tmxProcessParameters);

        /// <summary>Specifies whether MTA will be applied throughout the processing.</summary>
        /// <param name="tmxProcessParameters">TMX process parameters </param>
        /// <param name="aFlag">indicates whether MTA will be applied.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_SetApplyMta(SdeOpaquePtr tmxProcessParameters, SdeBool aFlag);

        /// <summary>Gets whether MTA will be applied throughout the processing.</summary>
        /// <param name="tmxProcessParameters">TMX process parameters</param>
        /// <param name="aFlag">indicates whether MTA will be applied.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_GetApplyMta(SdeOpaquePtr tmxProcessParameters, out SdeBool aFlag);

        /// <summary>Sets amplitude range to filter this point out is not in injected point.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum amplitude.</param>
        /// <param name="v2">The maximum amplitude.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_SetAmplitudeRange(SdeOpaquePtr tmxProcessParameters, float v1, float v2);

        /// <summary>Gets amplitude range to filter this point out is not in injected point.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum amplitude.</param>
        /// <param name="v2">The maximum amplitude.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_GetAmplitudeRange(SdeOpaquePtr tmxProcessParameters, out float v1, out float v2);

        /// <summary>Sets reflectance range to filter this point out is not in injected.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum reflectance.</param>
        /// <param name="v2">The maximum reflectance.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_SetReflectanceRange(SdeOpaquePtr tmxProcessParameters, float v1, float v2);

        /// <summary>Gets reflectance range to filter this point out is not in injected.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum reflectance.</param>
        /// <param name="v2">The maximum reflectance.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_GetReflectanceRange(SdeOpaquePtr tmxProcessParameters, out float v1, out float v2);


        /// <summary>Sets deviation range to filter this point out is not in injected.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum deviation.</param>
        /// <param name="v2">The maximum deviation.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_SetDeviationRange(SdeOpaquePtr tmxProcessParameters, int v1, int v2);

        /// <summary>Gets deviation range to filter this point out is not in injected.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum deviation.</param>
        /// <param name="v2">The maximum deviation.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_GetDeviationRange(SdeOpaquePtr tmxProcessParameters, out int v1, out int v2);

        /// <summary>Sets processing time range. Points out of this time range are not processed.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum processing time.</param>
        /// <param name="v2">The maximum processing time.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_SetRange(SdeOpaquePtr tmxProcessParameters, double v1, double v2);

        /// <summary>Gets processing time range. Points out of this time range are not processed.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">The minimum processing time.</param>
        /// <param name="v2">The maximum processing time.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_GetRange(SdeOpaquePtr tmxProcessParameters, out double v1, out double v2);

        /// <summary>Sets threshold of adaptive pose stamping in a scan line.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">Threshold to check the distance between two points to stamp a new pose.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_SetSpatialSamplingInScanLineThreshold(SdeOpaquePtr tmxProcessParameters, float v1);

        /// <summary>Gets threshold of adaptive pose stamping in a scan line.</summary>
        /// <param name="tmxProcessParameters">object</param>
        /// <param name="v1">Threshold to check the distance between two points to stamp a new pose.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_GetSpatialSamplingInScanLineThreshold(SdeOpaquePtr tmxProcessParameters, out float v1);

        /// <summary>Specifies any timing difference between UTM and GPS time.</summary>
        /// <param name="tmxProcessParameters">TMX process parameters</param>
        /// <param name="v1">timing difference between UTM and GPS time.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_SetUtmToGpsTimeOffset(SdeOpaquePtr tmxProcessParameters, double v1);

        /// <summary>Gets any timing difference between UTM and GPS time.</summary>
        /// <param name="tmxProcessParameters">TMX process parameters</param>
        /// <param name="v1">timing difference between UTM and GPS time.</param>
        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_tmxProcessParameters_GetUtmToGpsTimeOffset(SdeOpaquePtr tmxProcessParameters, out double v1);


        /// <summary>
        /// Register runs only after the native create succeeds. If creation fails, the exception
        /// leaves the constructor before Register is reached.
        /// </summary>
        public TmxProcessParameters()
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_Create(out opaque);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
            Register();
        }

        /// <summary>
        /// Adopts an object that already exists through the base class, so no native create is made
        /// here.
        /// </summary>
        internal TmxProcessParameters(SdeObject obj) : base(obj)
        {
        }

        /// <summary>
        /// The native side takes SdeBool, so the value is mapped by hand. When reading, any value
        /// other than SdeBool.True comes back as false.
        /// </summary>
        public Boolean ApplyMta
        {
            get
            {
                SdeBool v;
                Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_GetApplyMta(opaque, out v);
                if (result != Sde.SdeResult.SE_SUCCESS)
                    throw SdeException.Get(result);
                return v == SdeBool.True;
            }
            set
            {
                Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_SetApplyMta(opaque, value ? SdeBool.True : SdeBool.False);
                if (result != Sde.SdeResult.SE_SUCCESS)
                    throw SdeException.Get(result);
            }
        }

        /// <summary>
        /// Both bounds are passed through as given, with no ordering check here. Any rejection
        /// comes from the native result and is thrown as an SdeException.
        /// </summary>
        public void SetAmplitudeRange(Single min, Single max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_SetAmplitudeRange(opaque, min, max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        /// <summary>
        /// Both bounds come back from a single native call, so they are read as one pair.
        /// </summary>
        public void GetAmplitudeRange(out Single min, out Single max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_GetAmplitudeRange(opaque, out min, out max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        /// <summary>
        /// Same contract as SetAmplitudeRange, but it applies to reflectance. The bounds are passed
        /// through unchecked.
        /// </summary>
        public void SetReflectanceRange(Single min, Single max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_SetReflectanceRange(opaque, min, max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        public void GetReflectanceRange(out Single min, out Single max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_GetReflectanceRange(opaque, out min, out max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }


        /// <summary>
        /// Deviation bounds are ints, unlike the float amplitude and reflectance bounds, so
        /// fractional limits cannot be expressed here.
        /// </summary>
        public void SetDeviationRange(int min, int max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_SetDeviationRange(opaque, min, max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        public void GetDeviationRange(out int min, out int max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_GetDeviationRange(opaque, out min, out max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        /// <summary>
        /// Sets the processing time range; points outside it are not processed. Both doubles go to
        /// the native call unchanged.
        /// </summary>
        public void SetRange(Double min, Double max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_SetRange(opaque, min, max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        public void GetRange(out Double min, out Double max)
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_GetRange(opaque, out min, out max);
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        /// <summary>
        /// This is the distance threshold between two points in a scan line that decides when a new
        /// pose is stamped. Each get and set is a separate native call.
        /// </summary>
        public Single SpatialSamplingInScanLineThreshold
        {
            get
            {
                Single v;
                Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_GetSpatialSamplingInScanLineThreshold(opaque, out v);
                if (result != Sde.SdeResult.SE_SUCCESS)
                    throw SdeException.Get(result);
                return v;
            }
            set
            {
                Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_SetSpatialSamplingInScanLineThreshold(opaque, value);
                if (result != Sde.SdeResult.SE_SUCCESS)
                    throw SdeException.Get(result);
            }
        }

        /// <summary>
        /// Offset between UTM and GPS time. It is stored natively as a double and read back from
        /// the native object on every get.
        /// </summary>
        public Double UtmToGpsTimeOffset
        {
            get
            {
                Double v;
                Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_GetUtmToGpsTimeOffset(opaque, out v);
                if (result != Sde.SdeResult.SE_SUCCESS)
                    throw SdeException.Get(result);
                return v;
            }
            set
            {
                Sde.SdeResult result = (Sde.SdeResult)sdm_tmxProcessParameters_SetUtmToGpsTimeOffset(opaque, value);
                if (result != Sde.SdeResult.SE_SUCCESS)
                    throw SdeException.Get(result);
            }
        }

        /// <summary>
        /// The handle is passed by ref so the native delete can reset it. The result code is
        /// ignored, so a failed delete raises nothing during teardown.
        /// </summary>
        protected override void Delete()
        {
            sdm_tmxProcessParameters_Delete(ref opaque);
        }
    }
}
