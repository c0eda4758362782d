// Stand-in for the member containers' Add by type of the host application's SDK: a container makes a member of the given type.
using System;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class MemberManagementExtensions
    {
        public static ISnapIn Add(this IMemberManagement members, Type type)
        {
            switch (members)
            {
                case Brimeto.Vce.Core.Components.EntityContainerBase container:
                    return container.Add(type);
                case Brimeto.Vce.Core.Components.Project project:
                    return project.Add(type);
                default:
                    return members.Add(type.GUID);
            }
        }

        /// <summary>The member of the serial number (null when the container holds none).</summary>
        public static ISnapIn Lookup(this IMemberManagement container, uint serialNumber) =>
            container.Contains(serialNumber) ? container[serialNumber] : null;

        /// <summary>Removes the member of the serial number from the container (a project: from its root).</summary>
        public static void Remove(this IMemberManagement container, uint serialNumber)
        {
            if (container is Brimeto.Vce.Core.Components.EntityContainerBase entities)
                entities.Remove(serialNumber);
            else if (container is Brimeto.Vce.Core.Components.Project project)
                project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Root).Remove(serialNumber);
        }
    }
}
