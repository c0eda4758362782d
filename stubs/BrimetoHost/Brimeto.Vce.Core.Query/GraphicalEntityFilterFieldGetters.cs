// Stand-in for Brimeto.Vce.Core.Query.GraphicalEntityFilterFieldGetters of the host application's SDK: keeps the
// picked entities that can be snapped to or are shown. The stand-in has no hidden or unsnappable entities: every
// member that is in the project passes.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Query
{
    public class GraphicalEntityFilterFieldGetters
    {
        /// <summary>The serial numbers of the picked items (serial numbers or members) that are in the project.</summary>
        public static ICollection FilterForSnapability(IProject project, ICollection picked, IQueryCache queryCache)
            => InProject(project, Serials(picked.Cast<object>())).ToList();

        /// <summary>The serial numbers of the members.</summary>
        public static uint[] FilterForSnapability(IEnumerable<ISnapIn> members, IQueryCache queryCache)
            => members.Where(member => member != null).Select(member => member.SerialNumber).ToArray();

        /// <summary>The serial numbers that are in the project.</summary>
        public static uint[] FilterForVisibility(IProject project, uint[] serials, IQueryCache queryCache)
            => InProject(project, serials).ToArray();

        private static IEnumerable<uint> Serials(IEnumerable<object> picked)
            => picked.Select(item => item is ISnapIn member ? member.SerialNumber : item is uint serial ? serial : 0u).Where(serial => serial != 0);

        private static IEnumerable<uint> InProject(IProject project, IEnumerable<uint> serials)
        {
            var concordance = (project as IProjectInternals)?.Concordance;
            return concordance == null ? serials : serials.Where(serial => concordance.Lookup(serial) != null);
        }

        private readonly Brimeto.Vce.Graphics.IRenderingFilterProvider filter;

        /// <summary>The getters of a view's filter.</summary>
        public GraphicalEntityFilterFieldGetters(Brimeto.Vce.Graphics.IRenderingFilterProvider filter)
        {
            this.filter = filter;
        }

        /// <summary>Whether the view's filter lets the member be picked (a boolean).</summary>
        public object Snappable(object member) => member is IRepresentGraphically drawn && (filter?.AllowPicking(drawn) ?? true);

        /// <summary>Whether the member is shown (a boolean).</summary>
        public object Visible(object member) => Brimeto.Vce.UI.BaseCommands.ToggleVisibilityCmd.IsVisible(member as ISnapIn);
    }
}
