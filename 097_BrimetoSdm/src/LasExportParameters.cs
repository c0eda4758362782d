using System.Runtime.InteropServices;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Managed handle to a native LasExportParameters object of the scan matching library. The callers pass only its
    /// handle to the native calls; it is created and deleted natively like the other handle objects.
    /// </summary>
    public class LasExportParameters : HandleObject
    {
        private const string SDM_API_DLL = "SDM_API_x64.dll";

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_lasExportParameters_Create(out SdeOpaquePtr lasExportParameters);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_lasExportParameters_Delete(ref SdeOpaquePtr lasExportParameters);

        public LasExportParameters()
        {
            Sde.SdeResult result = sdm_lasExportParameters_Create(out opaque);
            if (result != Sde.SdeResult.SDE_OK)
            {
                throw SdeException.Get(result);
            }
            Register();
        }

        internal LasExportParameters(SdeObject obj) : base(obj)
        {
        }

        protected override void Delete()
        {
            sdm_lasExportParameters_Delete(ref opaque);
        }
    }
}
