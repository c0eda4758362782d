// Stand-in for Brimeto.Properties.ProjectContainerAttribute of the host application's SDK: names the project a grid property's values belong to.
using System;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Properties
{
    public class ProjectContainerAttribute : Attribute
    {
        public ProjectContainerAttribute(IProject project)
        {
            Project = project;
        }

        public IProject Project { get; }
    }
}
