// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ImitationTypeCategories of the host SDK: the categories of member types names are unique within.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public enum ImitationTypeCategories
    {
        None,
    }
}
