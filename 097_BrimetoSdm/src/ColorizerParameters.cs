using System.Runtime.InteropServices;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Managed handle to a native ColorizerParameters object of the scan matching library. The callers pass only its
    /// handle to the native calls; it is created and deleted natively like the other handle objects.
    /// </summary>
    public class ColorizerParameters : HandleObject
    {
        private const string SDM_API_DLL = "SDM_API_x64.dll";

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_colorizerParameters_Create(out SdeOpaquePtr colorizerParameters);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_colorizerParameters_Delete(ref SdeOpaquePtr colorizerParameters);

        public ColorizerParameters()
        {
            Sde.SdeResult result = sdm_colorizerParameters_Create(out opaque);
            if (result != Sde.SdeResult.SDE_OK)
            {
                throw SdeException.Get(result);
            }
            Register();
        }

        internal ColorizerParameters(SdeObject obj) : base(obj)
        {
        }

        protected override void Delete()
        {
            sdm_colorizerParameters_Delete(ref opaque);
        }
    }
}
