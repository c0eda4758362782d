// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISnapInHelpers of the host application's SDK: a member's project and coordinate system.
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class ISnapInHelpers
    {
        /// <summary>The project the member lies in; null for one in none.</summary>
        public static IProject GetProject(ISnapIn snapIn) => (snapIn as SnapInTransact)?.GetProject();

        /// <summary>The coordinate system the member's coordinates are in: a container's own, else the project grid.</summary>
        public static ICoordinateSystemDefinition GetCoordinateSystemDefinition(ISnapIn snapIn)
            => (snapIn as ISpacialContainer)?.CoordinateSystemDefinition ?? snapIn?.GetCoordinateSystemDefinition();

        /// <summary>The serial number of the container whose coordinate system the member uses.</summary>
        public static uint GetCoordinateSystemDefinitionId(ISnapIn snapIn) => GetCoordinateSystemDefinition(snapIn)?.ContainerSerial ?? 0;

        /// <summary>The length unit of a coordinate system: the stand-in's grid keeps meters.</summary>
        public static LinearType GetLinearTypeForCoordinateSystem(ICoordinateSystemDefinition definition) => LinearType.Meter;

        /// <summary>Whether the member lies in the project's world view (directly or in a container in it).</summary>
        public static bool IsWorldViewMember(ISnapIn snapIn)
        {
            for (object site = (snapIn as SnapInTransact)?.GetSite(); site != null; site = (site as SnapInTransact)?.GetSite())
                if (site is Brimeto.Vce.Core.Components.WorldView)
                    return true;
            return false;
        }

        /// <summary>The container the member lies in (null for one in none).</summary>
        public static void GetMemberManagement(ISnapIn snapIn, out IMemberManagement memberManagement)
            => memberManagement = (snapIn as SnapInTransact)?.GetSite() as IMemberManagement;

        /// <summary>The view container the member lies in, however deep (null where there is none), and the kind of view.</summary>
        public static Brimeto.Vce.Core.ViewType GetViewSite(ISnapIn snapIn, out ISnapIn viewSite)
        {
            object site = null;
            var type = Brimeto.Vce.Core.ViewType.PlanView;
            if (snapIn != null)
                type = snapIn.GetViewSite(out site);
            viewSite = site as ISnapIn;
            return type;
        }

        /// <summary>The project's member of that serial number when it is a T, else null.</summary>
        public static T FindEntity<T>(uint serialNumber, Brimeto.Vce.Core.Components.Project project) where T : class
            => project?[serialNumber] as T;
    }
}
