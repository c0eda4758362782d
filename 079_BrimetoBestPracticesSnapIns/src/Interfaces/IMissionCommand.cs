/*
 * Persistent mission step that exposes a read-only integer Index to callers.
 */
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IMissionCommand : IPersistentObject
    {
        int Index { get; }
    }

}
