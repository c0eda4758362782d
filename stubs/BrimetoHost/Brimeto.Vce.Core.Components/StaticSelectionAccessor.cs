// Stand-in for Brimeto.Vce.Core.Components.StaticSelectionAccessor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>Reads and sets which of the project's selection sets hold one entity.</summary>
    public class StaticSelectionAccessor : IAccessSelectionSets
    {
        private readonly IProject project;
        private readonly uint serialNumber;

        public StaticSelectionAccessor(IProject project, uint serialNumber)
        {
            this.project = project;
            this.serialNumber = serialNumber;
        }

        private IEnumerable<StaticSelection> Sets
            => project == null ? Enumerable.Empty<StaticSelection>() : project.GetMemberContainer(MandatoryContainers.SelectionSetContainer).OfType<StaticSelection>();

        public string[] GroupingArray => Sets.Where(s => s.Contains(serialNumber)).Select(s => s.Name).ToArray();

        public void SetGrouping(string selectionSetName, bool isMember, bool exclusive)
        {
            foreach (var set in Sets)
            {
                if (string.Equals(set.Name, selectionSetName, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (isMember) set.Add(serialNumber); else set.Remove(serialNumber);
                }
                else if (exclusive)
                {
                    set.Remove(serialNumber);
                }
            }
        }

        public void SetGrouping(IEnumerable<(string SelectionSetName, bool? Checked)> groupings)
        {
            foreach (var grouping in groupings ?? Enumerable.Empty<(string, bool?)>())
            {
                if (grouping.Checked.HasValue)
                    SetGrouping(grouping.SelectionSetName, grouping.Checked.Value, false);
            }
        }

        public void SetGrouping(string[] selectionSetNames, bool isMember, bool exclusive)
        {
            var names = new HashSet<string>(selectionSetNames ?? new string[0], StringComparer.InvariantCultureIgnoreCase);
            foreach (var set in Sets)
            {
                if (names.Contains(set.Name))
                {
                    if (isMember) set.Add(serialNumber); else set.Remove(serialNumber);
                }
                else if (exclusive)
                {
                    set.Remove(serialNumber);
                }
            }
        }
    }
}
