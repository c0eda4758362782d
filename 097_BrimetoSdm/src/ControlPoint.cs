using System.Runtime.InteropServices;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Managed handle to a native ControlPoint object of the scan matching library. The callers pass only its
    /// handle to the native calls; it is created and deleted natively like the other handle objects.
    /// </summary>
    public class ControlPoint : HandleObject
    {
        private const string SDM_API_DLL = "SDM_API_x64.dll";

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_controlPoint_Create(out SdeOpaquePtr controlPoint);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Sde.SdeResult sdm_controlPoint_Delete(ref SdeOpaquePtr controlPoint);

        public ControlPoint()
        {
            Sde.SdeResult result = sdm_controlPoint_Create(out opaque);
            if (result != Sde.SdeResult.SDE_OK)
            {
                throw SdeException.Get(result);
            }
            Register();
        }

        internal ControlPoint(SdeObject obj) : base(obj)
        {
        }

        protected override void Delete()
        {
            sdm_controlPoint_Delete(ref opaque);
        }
    }
}
