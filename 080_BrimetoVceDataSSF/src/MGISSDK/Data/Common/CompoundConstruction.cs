// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Collections.Generic;
using System.Linq;
using Brimeto.MGISSDK.Positions;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>A construction built on other constructions; by itself it gives their positions in order.</summary>
    public class CompoundConstruction : Construction
    {
        private readonly List<Construction> constructions = new List<Construction>();

        public void AddConstruction(Construction construction) => constructions.Add(construction);

        public int ConstructionCount => constructions.Count;

        public Construction GetConstruction(int index) => constructions[index];

        /// <summary>The positions of the constructions it is built on, each recalculated.</summary>
        protected List<Wgs84Position> InputPositions()
        {
            foreach (var construction in constructions)
                construction.Recalculate();
            return constructions.SelectMany(c => c.OutputPositions).ToList();
        }

        public override void Recalculate() => OutputPositions = InputPositions();
    }
}
