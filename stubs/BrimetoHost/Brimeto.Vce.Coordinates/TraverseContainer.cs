// Stand-in for Brimeto.Vce.Coordinates.TraverseContainer of the host application's SDK: the project's traverses.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Coordinates
{
    public class TraverseContainer : List<Traverse>
    {
        private static readonly ConditionalWeakTable<IProject, TraverseContainer> containers = new ConditionalWeakTable<IProject, TraverseContainer>();

        public static TraverseContainer ProvideTraverseContainer(IProject project) => containers.GetValue(project, p => new TraverseContainer());
    }
}
