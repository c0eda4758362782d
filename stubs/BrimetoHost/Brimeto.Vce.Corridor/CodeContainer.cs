// Stand-in for Brimeto.Vce.Corridor.CodeContainer of the host application's SDK: the project's template node codes.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Corridor
{
    public class CodeContainer : EntityContainerBase
    {
        public CodeContainer(uint serialNumber) : base(serialNumber) { }

        /// <summary>The project's code container, added under the root the first time.</summary>
        public static CodeContainer ProvideCodeContainer(Project project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<CodeContainer>().FirstOrDefault() ?? root.Add<CodeContainer>();
        }

        /// <summary>Whether a code has the label.</summary>
        public bool Contains(string templateLabel) => this.OfType<Code>().Any(c => c.TemplateLabel == templateLabel);
    }
}
