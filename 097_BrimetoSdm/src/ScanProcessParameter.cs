using System.Runtime.InteropServices;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Managed handle to a native ScanProcessParameter object of the scan matching library. The callers pass only its
    /// handle to the native calls; it is created and deleted natively like the other handle objects.
    /// </summary>
    public class ScanProcessParameter : HandleObject
    {
        private const string SDM_API_DLL = "SDM_API_x64.dll";

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_scanProcessParameter_Create(out SdeOpaquePtr scanProcessParameter);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_scanProcessParameter_Delete(ref SdeOpaquePtr scanProcessParameter);

        public ScanProcessParameter()
        {
            Sde.SdeResult result = sdm_scanProcessParameter_Create(out opaque);
            if (result != Sde.SdeResult.SDE_OK)
            {
                throw SdeException.Get(result);
            }
            Register();
        }

        internal ScanProcessParameter(SdeObject obj) : base(obj)
        {
        }

        protected override void Delete()
        {
            sdm_scanProcessParameter_Delete(ref opaque);
        }
    }
}
