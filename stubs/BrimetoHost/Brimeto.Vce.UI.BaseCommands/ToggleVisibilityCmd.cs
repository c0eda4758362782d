// Stand-in for Brimeto.Vce.UI.BaseCommands.ToggleVisibilityCmd of the host application: shows a hidden member or hides
// a shown one (plain: the stand-in keeps the hidden members' serial numbers; its views draw nothing).
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class ToggleVisibilityCmd
    {
        private static readonly HashSet<uint> hidden = new HashSet<uint>();

        /// <summary>Whether the toggle is a step of another command's undo group.</summary>
        public bool IsSubStepCommandGranularity { get; set; }

        /// <summary>Whether the member is shown.</summary>
        public static bool IsVisible(ISnapIn member) => member != null && !hidden.Contains(member.SerialNumber);

        /// <summary>Toggles the visibility of the members given (one or many).</summary>
        public void Execute(params object[] parameters)
        {
            foreach (var parameter in parameters)
            {
                if (!(parameter is ISnapIn member)) continue;
                if (!hidden.Remove(member.SerialNumber))
                    hidden.Add(member.SerialNumber);
            }
        }
    }
}
