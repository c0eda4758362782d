// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.MissionTrajectoryColorization of the host application's SDK:
// gives every mission of a mobile-mapping container the colouring mode and has its trajectory drawn again.
using System;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping.Exceptions;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public static class MissionTrajectoryColorization
    {
        /// <summary>Colours the container's missions by the mode (a TrajectoryColorizationMode other than None).</summary>
        public static void ColorizeAllMissions(int mode, EntityContainerBase container)
        {
            if (!Enum.IsDefined(typeof(TrajectoryColorizationMode), mode) || mode == (int)TrajectoryColorizationMode.None)
                throw new MobileMappingArgumentException("There is no trajectory colouring mode " + mode + ".");
            foreach (var mission in container.OfType<MobileMappingMission>())
            {
                mission.ColorizationMode = (TrajectoryColorizationMode)mode;
                foreach (var run in mission.Runs.Where(r => r.ActiveTrajectoryVersion != null))
                    run.ActiveTrajectoryVersion.MarkGraphicsDirty();
                mission.Refresh();
            }
        }
    }
}
