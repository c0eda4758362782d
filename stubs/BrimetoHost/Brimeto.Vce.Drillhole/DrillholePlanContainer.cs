// Stand-in for Brimeto.Vce.Drillhole.DrillholePlanContainer of the host application's SDK: a plain in-memory drill plan: its planned holes and the holes drilled.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Drillhole
{
    public class DrillholePlanContainer : EntityContainerBase
    {
        public DrillholePlanContainer(uint serialNumber) : base(serialNumber) { }

        public DrillholeSettingsClassBase Settings { get; set; } = new DrillholeSettingsClassBase();

        public SurfaceRebuildMethod RebuildMethod { get; set; }

        /// <summary>The name itself where no plan among the members carries it, else the name with the first free number.</summary>
        public static string GetUniqueName(string name, IMemberManagement members)
        {
            var taken = new HashSet<string>(members.OfType<DrillholePlanContainer>().Select(p => p.Name), StringComparer.OrdinalIgnoreCase);
            string unique = name;
            for (int i = 1; taken.Contains(unique); i++)
                unique = name + i;
            return unique;
        }

        public static DrillholePlanContainer FindDrillPlan(WorldView worldView, string name) =>
            worldView.OfType<DrillholePlanContainer>().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>The id itself where no hole of the plan carries it, else the id with the first free number.</summary>
        public string GetUniqueHoleID(string id)
        {
            var taken = new HashSet<string>(this.OfType<Brimeto.Vce.Data.Drillhole>().Select(h => h.ID));
            string unique = id;
            for (int i = 1; taken.Contains(unique); i++)
                unique = id + i;
            return unique;
        }

        public IEnumerable<DrillholeResult> DrillholeResultWithId(string id) => this.OfType<DrillholeResult>().Where(r => r.ID == id);
    }
}
