// Stand-in for Brimeto.Vce.Piling.PilePlan of the host application's SDK: a plain in-memory pile plan: its planned piles and their as-built recordings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Piling
{
    [Guid("6D2F4A18-9C3B-4E71-A5D0-3B8E1F2C7A49")]
    public class PilePlan : EntityContainerBase
    {
        private uint lastDiscardedId;

        public PilePlan(uint serialNumber) : base(serialNumber) { }

        private IEnumerable<PileResult> Results => this.OfType<PileResult>();

        /// <summary>The plan of the given name in the world view; null where there is none.</summary>
        public static PilePlan FindPilePlan(WorldView worldView, string name) =>
            worldView.OfType<PilePlan>().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>Whether no plan but the given one carries the name.</summary>
        public static bool IsUniqueName(string name, PilePlan except, WorldView worldView) =>
            !worldView.OfType<PilePlan>().Any(p => p != except && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>The serial number of the latest recording of the named pile not discarded yet; 0 where there is none.</summary>
        public uint FindFirstAsBuiltPile(string name) =>
            Results.Where(r => r.Name == name && !r.IsDiscarded).OrderByDescending(r => r.StartPilingTime).Select(r => r.SerialNumber).FirstOrDefault();

        /// <summary>Whether a recording of the named pile with the same piling times is already held (handed back in stored).</summary>
        public bool ResultsAlreadyStored(string name, DateTime start, DateTime end, ref PileResult stored)
        {
            var found = Results.FirstOrDefault(r => (r.Name == name || r.ManufacturerID == name) && r.StartPilingTime == start && r.EndPilingTime == end);
            if (found == null)
                return false;
            stored = found;
            return true;
        }

        public Pile FindPileWithName(string name) => this.OfType<Pile>().FirstOrDefault(p => p.Name == name);

        /// <summary>A new id for a set of discarded recordings.</summary>
        public uint getNewDiscardedID() => ++lastDiscardedId;

        /// <summary>Works out the plan's derived data again: the stand-in keeps none.</summary>
        public void Rebuild() { }
    }
}
