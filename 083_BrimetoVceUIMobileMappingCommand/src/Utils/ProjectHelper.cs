/*
 * Turns the user's global selection in the open project into mobile mapping missions or batch
 * files. Both methods read the project from BrimetoOffice.TheOffice and return null when no
 * project is open.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.Utils
{
    public static class ProjectHelper
    {
        /// <summary>
        ///     Gets the selected mission
        /// </summary>
        /// <returns>
        ///     The selected mission
        /// </returns>
        public static MobileMappingMission GetSelectedMission()
        {
            var project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;

            if (project == null)
            {
                return null;
            }

            // Only the first selected member that implements the mission member interface counts,
            // so a selection spanning several missions yields the first one's mission.
            var selected = GlobalSelection.SelectedMembers(project)
                .OfType<IMobileMappingMissionMember>()
                .FirstOrDefault();

            if (selected == null)
            {
                return null;
            }

            return selected.ContainingMission;
        }

        /// <summary>
        ///     Gets the containing batch file(s) of a mission
        /// </summary>
        /// <returns>
        ///     The batch files
        /// </returns>
        public static IEnumerable<MobileMappingBatchFile> GetSelectedBatchFiles()
        {
            var project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;

            if (project == null)
            {
                return null;
            }

            // The OfType and Select steps run only when the caller enumerates the result, and
            // nothing removes duplicates: two selected members of one batch file yield that file
            // twice.
            return GlobalSelection.SelectedMembers(project)
                .OfType<IMobileMappingBatchFileMember>()
                .Select(m => m?.ContainingBatchFile);
        }
    }
}
