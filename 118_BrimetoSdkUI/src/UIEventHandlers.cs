/*
 * Handler types for the IUiEvents events. Each takes a sender and its event data, except
 * UIProjectEventHandler, whose first argument is the IProject itself.
 */
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    public delegate void UIAfterCustomDefinitionChangedEventHandler(object sender, UIEventArgs e);

    public delegate void UIAfterImportFilesHandler(object sender, UIAfterImportFilesArgs e);

    public delegate void UIEventHandler(object sender, UIEventArgs e);

    public delegate void UINotificationEventHandler(object sender, UINotificationEventArgs e);

    public delegate void UIProjectEventHandler(IProject Project, UIEventArgs e);
}
