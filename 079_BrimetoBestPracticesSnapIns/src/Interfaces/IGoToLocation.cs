/*
 * Pairs a target ILocation with a heading, both settable by callers.
 */
using Brimeto.Vce.Interfaces;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IGoToLocation
    {
        ILocation Location { get; set; }

        double Heading { get; set; }

    }
}
