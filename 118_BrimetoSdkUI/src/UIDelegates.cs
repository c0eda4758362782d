/*
 * Declares the delegate types that the UI layer's events and callbacks use. They cover value
 * changes, command UI events and logging, menu item creation, custom cursor drawing, digitizer
 * input, the Enter key, error messages, feature code edits and context menu verbs.
 */
using System;
using System.Collections;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public delegate void ChangeValueNowEventHandler(object sender, EventArgs e);

    public delegate void CommandUiEventHandler(IUiCommand Command);

    public delegate void CommandUiLogEventHandler(IUiCommand Command, CommandUiLogArgs Settings);

    public delegate IMenuItemController CreateCommandMenuItemDelegate(string text, string command, string[] parameters);

    /// <summary>
    /// Receives the view collection, the view sending the message, the mouse position and a native
    /// drawing device to draw into.
    /// </summary>
    public delegate void DelegateDrawingInstruction(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition, IViewNativeDrawingInstructions device);

    public delegate void DelegatePrepareDrawingInstruction(CustomCursorDrawingInstruction customCursorDrawingInstruction);

    /// <summary>
    /// Unlike the other digitizer handlers, this one returns a bool to the code that raises it.
    /// </summary>
    public delegate bool DigitizerCursorUpdateEventHandler(object sender, DigitizerCursorUpdateEventArgs e);

    public delegate void DigitizerEventHandler(object sender, DigitizerEventArgs e);

    public delegate void DigitizerLocationEventHandler(object sender, DigitizerLocationEventArgs e);

    public delegate void DigitizerRawEventHandler(object sender, DigitizerRawEventArgs e);

    public delegate void EnterKeyPressedEventHandler(object sender);

    public delegate void ErrorMessageEventHandler(object sender, ErrorMessageEventArgs e);

    public delegate void FeatureCodeDataChangedEventHandler(object sender, FeatureCodeChangedEventArgs e);

    /// <summary>
    /// Takes the feature code data and a read-only flag, and returns FeatureCodeEditData for the
    /// caller to use.
    /// </summary>
    public delegate FeatureCodeEditData FeatureCodesEditorCallback(FeatureCodeEditData data, bool isReadOnly);

    /// <summary>
    /// Returns an array of menu item controllers for a view, a click position and the current
    /// selection.
    /// </summary>
    public delegate IMenuItemController[] GetContextVerbsHandler(IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities selection);
}
