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
    }
}
