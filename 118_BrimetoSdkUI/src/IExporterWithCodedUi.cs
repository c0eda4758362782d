namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A Custom Exporter can optionally provide a custom input panel. Implement
    /// this interface on the Exporter to enable it.
    /// </summary>
    public interface IExporterWithCodedUi
    {
        /// <summary>
        /// Called when the Exporter in the Export Manager changes
        /// to this Exporter it has implemented this interface.
        /// </summary>
        /// <param name="service">Create your Input panel using the ICommandControlsService provided.</param>
        /// <param name="updateFileName">Called when the user finishes entering the name or changes it.</param>
        /// <returns>Return the Input panel by calling CreateInputPanel at the end of your Input panel creation sequence.</returns>
        ICommandSubControlCodedUI CreateInputPanel(ICommandControlsService service, System.Action<string> updateFileName);
    }
}
