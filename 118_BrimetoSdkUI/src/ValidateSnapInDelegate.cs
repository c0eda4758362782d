/*
 * A predicate that decides whether a given ISnapIn entity is accepted.
 */
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public delegate bool ValidateSnapInDelegate(ISnapIn entity);
}
