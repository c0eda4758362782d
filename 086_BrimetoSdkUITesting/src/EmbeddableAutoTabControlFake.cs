/*
 * Auto-tab settings fake with plain settable values.
 */
namespace Brimeto.Sdk.UI.Testing
{
    public class EmbeddableAutoTabControlFake : IEmbeddableAutoTabControl
    {
        public bool AutoTabInGrid { get; set; }
        public int TabsNeeded { get; set; }
    }
}
