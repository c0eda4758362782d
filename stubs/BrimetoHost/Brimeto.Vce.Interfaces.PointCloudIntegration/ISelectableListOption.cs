// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.ISelectableListOption of the host application's SDK: an option a list shows with a check box.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface ISelectableListOption
    {
        string Name { get; }
        bool IsSelected { get; set; }
        string ToolTip { get; }
    }
}
