// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a cloud of points held by the engine, known by its handle.
namespace Brimeto.Sde
{
    public class Cloud : SdeObject
    {
        internal Cloud(SdeObject obj)
            : base(obj.Handle)
        {
        }
    }
}
