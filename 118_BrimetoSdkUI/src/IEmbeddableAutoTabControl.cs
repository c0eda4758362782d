namespace Brimeto.Sdk.UI
{
    // PIs may support automatic embedded tabbing
    public interface IEmbeddableAutoTabControl
    {
        // Called by the CommandInfo to tell the control to tab after enter is pressed
        bool AutoTabInGrid { get; set; }

        // Called by the CommandInfo to get the number of tabs needed to move to the next item.
        int TabsNeeded { get; set; }
    }
}
