/*
 * A three-state byte value whose zero member is pdsUndetermined, so default fields start
 * undetermined.
 */
namespace ControlDisplayedDetecter
{
    public enum TObservedControlDisplayedState : byte
    {
        pdsUndetermined,
        pdsNotDisplayed,
        pdsDisplayed,
    }
}
