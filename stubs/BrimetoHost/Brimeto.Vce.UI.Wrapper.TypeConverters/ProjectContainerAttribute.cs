// Stand-in for Brimeto.Vce.UI.Wrapper.TypeConverters.ProjectContainerAttribute of the host application's SDK: names the project a grid property's values belong to (the attribute under the name the property wrappers give it).
namespace Brimeto.Vce.UI.Wrapper.TypeConverters
{
    public class ProjectContainerAttribute : Brimeto.Properties.ProjectContainerAttribute
    {
        public ProjectContainerAttribute(Brimeto.Vce.Interfaces.Client.IProject project) : base(project) { }
    }
}
