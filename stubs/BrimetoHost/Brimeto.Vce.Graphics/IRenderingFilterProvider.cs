// Stand-in for Brimeto.Vce.Graphics.IRenderingFilterProvider of the host application's SDK: decides which drawn entities a pick may find.
namespace Brimeto.Vce.Graphics
{
    public interface IRenderingFilterProvider
    {
        /// <summary>Whether the entity may be picked.</summary>
        bool AllowPicking(Brimeto.Vce.Interfaces.SnapIn.IRepresentGraphically entity);
    
        /// <summary>Whether the entity is shown.</summary>
        bool IsVisible(Brimeto.Vce.Interfaces.SnapIn.IRepresentGraphically entity);
    }
}
