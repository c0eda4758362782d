namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// interface used to implement a componnent that host other embedded 
    /// components such as an angle or a bearing edit control.
    /// All the changeNow events of the embedded componnents will be reported by the "ChangeValueNow"
    /// event
    /// </summary>
    public interface IChangeValueNowEmbeddableControl
    {
        /// <summary>
        /// Raised for the ChangeValueNow events of every embedded control, so a host can subscribe
        /// once.
        /// </summary>
        event ChangeValueNowEventHandler ChangeValueNow;
    }
}
