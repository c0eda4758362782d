// Stand-in for Brimeto.Vce.GraphicsEngine.OverlayBag of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.GraphicsEngine
{
    /// <summary>Temporary graphics a command draws over the view.</summary>
    public class OverlayBag
    {
        public OverlayBag()
        {
        }

        /// <summary>A bag the views know under that id (the id it is removed by).</summary>
        public OverlayBag(System.Guid id)
        {
            Id = id;
        }

        public System.Guid Id { get; }
    }
}
