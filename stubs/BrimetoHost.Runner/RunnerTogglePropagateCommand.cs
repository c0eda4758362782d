// Stand-in for the host's project-explorer visibility command (TogglePropagateToRelatedEntity: a node's check box shows or
// hides the member it stands for, with the member's children when asked): it sets the Visible state of the current
// project's member of that serial number and, propagated, of the members it holds.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public class RunnerTogglePropagateCommand : ILicense
    {
        public const string Key = "TogglePropagateToRelatedEntity";

        public Feature[] LicenseCodes => new Feature[0];

        public bool IsLicenseValid() => true;

        /// <summary>Parameters: the member's serial number, shown or not, and whether its children follow.</summary>
        public void Execute(params object[] parameters)
        {
            var project = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (project == null || parameters.Length < 3 || !(parameters[1] is bool visible) || !(parameters[2] is bool forChildren))
                return;
            var member = project.Concordance.Lookup(System.Convert.ToUInt32(parameters[0]));
            SetVisible(member, visible);
            if (forChildren && member is IEnumerable<ISnapIn> children)
                foreach (var child in children)
                    SetVisible(child, visible);
        }

        private static void SetVisible(object member, bool visible)
        {
            var property = member?.GetType().GetProperty("Visible", typeof(bool));
            if (property != null && property.CanWrite)
                property.SetValue(member, visible);
        }
    }
}
