// Stand-in for Brimeto.Vce.Graphics.IUseViewFilter of the host application's SDK: a view whose members are shown
// through a view filter (a member of the world view, by serial number).
namespace Brimeto.Vce.Graphics
{
    public interface IUseViewFilter
    {
        uint ViewFilter { get; set; }
        }
}
