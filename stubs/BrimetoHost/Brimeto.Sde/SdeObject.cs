// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a native engine object known by its opaque handle.
namespace Brimeto.Sde
{
    public class SdeObject
    {
        public SdeOpaquePtr opaque;

        public SdeObject()
        {
        }

        protected internal SdeObject(SdeOpaquePtr handle)
        {
            opaque = handle;
        }

        public SdeOpaquePtr Handle => opaque;
    }
}
