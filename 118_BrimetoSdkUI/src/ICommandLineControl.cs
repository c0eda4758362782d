using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <typeparam name="TCustomControlType">The type of the requested custom control type.</typeparam>
    /// <summary>
    /// Response interface for platform input controls.
    /// </summary>
    public interface ICommandLineControl<out TCustomControlType> where TCustomControlType : class, ICustomControl
    {
        /// <summary>
        /// Gets the custom input control.
        /// </summary>
        TCustomControlType Control { get; }
        /// <summary>
        /// Gets the keyword observable for this control.
        /// </summary>
        IKeywordObservable KeywordObservable { get; }
        /// <summary>
        /// Requests to process current value.
        /// </summary>
        void RequestProcessCurrentValue();
        /// <summary>
        /// Gets the message observable.
        /// </summary>
        IObservable<string> MessageObservable { get; }
        /// <summary>
        /// Gets the currently selected function.
        /// </summary>
        Func<string> ResultTextFunc { get; }
        /// <summary>
        /// Sets the text box text.
        /// </summary>
        /// <param name="text">The text.</param>
        void SetTextBoxText(string text);
        /// <summary>
        /// Gets or sets transformation function for GDI cursors. This allows for GDI cursors to be transformed; such as in inverted screens where X and Y are switched with Z, rotations, etc.
        /// </summary>
        Func<Point3D, Point3D> TransformGdiCursorPointFunc { get; set; }
        /// <summary>
        /// Gets the focus observable.
        /// </summary>
        IObservable<bool> FocusObservable { get; }
    }
} 
