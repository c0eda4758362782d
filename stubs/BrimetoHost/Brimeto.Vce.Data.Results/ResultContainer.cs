// Stand-in for Brimeto.Vce.Data.Results.ResultContainer of the host application's SDK: the project's container of computation results.
using System;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Results
{
    public class ResultContainer : EntityContainerBase
    {
        public ResultContainer(uint serialNumber) : base(serialNumber) { }

        public static ResultContainer ProvideResultContainer(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<ResultContainer>().FirstOrDefault() ?? root.Add<ResultContainer>();
        }

        /// <summary>Removes every result of the given type.</summary>
        public void Remove(Type type)
        {
            foreach (var member in this.Where(type.IsInstanceOfType).ToList())
                Remove(member);
        }

        /// <summary>The first result of the given type, or null.</summary>
        public object Get(Type type) => this.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Whether the project's results are out of date (set when its data changes, cleared by a recompute).</summary>
        public bool ProjectNeedsRecompute { get; set; }
    
        /// <summary>Whether the user cancelled the project's last computation.</summary>
        public bool LastComputationCancelledByUser { get; set; }

        /// <summary>Raised when the project's results need computing again.</summary>
        public static event System.EventHandler ComputationNeeded;

        /// <summary>Tells the listeners the results need computing again.</summary>
        public static void RaiseComputationNeeded(object sender) => ComputationNeeded?.Invoke(sender, System.EventArgs.Empty);
    }
}
