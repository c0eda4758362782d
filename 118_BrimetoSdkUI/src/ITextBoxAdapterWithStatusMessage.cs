/*
 * Adds a settable status message string to the text box adapter.
 */
namespace Brimeto.Sdk.UI
{
    public interface ITextBoxAdapterWithStatusMessage : ITextBoxAdapter
    {
        string StatusMessage { get; set; }
    }
}
