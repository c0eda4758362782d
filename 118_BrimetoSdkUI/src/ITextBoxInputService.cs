using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// ITextBoxInputService
    /// </summary>
    public interface ITextBoxInputService
    {
        /// <summary>
        /// Gets user input from text box
        /// </summary>
        /// <param name="caption">Caption to be displayed in the text box window</param>
        /// <param name="prompt">Prompt to be displayed in the text box window</param>
        /// <param name="validationFunc">Validation function to be called when user enter text input</param>
        /// <param name="ownerViewGuid">Guid of view or its parent</param>
        /// <returns>Input string</returns>
        string GetInputFromUser(string caption, string prompt, Func<string, string> validationFunc, Guid ownerViewGuid = default(Guid));
    }
}
