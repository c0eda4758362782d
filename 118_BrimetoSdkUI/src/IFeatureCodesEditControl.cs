using System;
using Brimeto.Vce.Features.FeatureCoding;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Defines a feature code edit control as a combination of a text edit 
    /// and a button which opens the feature code editor.
    /// </summary> 
    public interface IFeatureCodesEditControl : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter,
        IEmbeddableControl
    {
        /// <summary>
        /// Provides the parsed feature code observation. It is only valid if
        /// the text is parsable.
        /// </summary>
        FeatureCodeObservation FeatureCodeObservation { get; }

        /// <summary>
        /// This event is raised when the text changes,
        /// but does not wait until hitting Enter key. 
        /// </summary>
        event EventHandler TextChanged;

        /// <summary>
        /// Gets or sets a boolean whether to show the editor button or not.
        /// </summary>
        bool ShowButton { get; set; }

        /// <summary>
        /// This event is raised when the text is valid and the Event subscriber has no control over to deny to access it.
        /// </summary>
        event FeatureCodeDataChangedEventHandler FeatureCodeDataChanged;

        /// <summary>
        /// This event is raised when the details button is clicked.
        /// </summary>
        event EventHandler DetailsButtonClick;

        /// <summary>
        /// Sends or forces to validate the input. It is only valid if the text is parsable.
        /// </summary>
        void ValidateInput(bool forceParsing = false);

        /// <summary>
        /// Forces to show the editor
        /// </summary>
        void ShowFeatureCodeEditor();

        /// <summary>
        /// Formats the text and sets it to the control
        /// </summary>
        void FormatText();
    }
}
