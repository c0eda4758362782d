// Stand-in for Brimeto.Vce.Corridor.CodeContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Corridor
{
    /// <summary>The project's template codes.</summary>
    public class CodeContainer : EntityContainerBase, IEnumerable<ICode>
    {
        public CodeContainer(uint serialNumber) : base(serialNumber) { }

        /// <summary>The project's code container, added under the root the first time.</summary>
        public static CodeContainer ProvideCodeContainer(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<CodeContainer>().FirstOrDefault() ?? root.Add<CodeContainer>();
        }

        IEnumerator<ICode> IEnumerable<ICode>.GetEnumerator() => this.OfType<ICode>().ToList().GetEnumerator();
    }
}
