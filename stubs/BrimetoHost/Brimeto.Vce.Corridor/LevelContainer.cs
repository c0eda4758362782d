// Stand-in for Brimeto.Vce.Corridor.LevelContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Corridor
{
    /// <summary>The project's corridor levels.</summary>
    public class LevelContainer : EntityContainerBase, IEnumerable<Level>
    {
        public LevelContainer(uint serialNumber) : base(serialNumber) { }

        /// <summary>The project's level container, added under the root the first time.</summary>
        public static LevelContainer ProvideLevelContainer(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<LevelContainer>().FirstOrDefault() ?? root.Add<LevelContainer>();
        }

        IEnumerator<Level> IEnumerable<Level>.GetEnumerator() => this.OfType<Level>().ToList().GetEnumerator();

        /// <summary>The first of the project's levels the predicate takes (null: none).</summary>
        public Level FirstOrDefault(System.Func<Level, bool> predicate) => this.OfType<Level>().FirstOrDefault(predicate);
    }
}
