using System;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Console class for creating a StatusDisplayer which uses through an IImageService interface
    /// Brimeto.Sdk.UserInterfaces.IImageService.GetImage(System.String,Brimeto.Sdk.UserInterfaces.IconSize,System.String)
    /// to create images to show how the productivity extension is doing.
    /// Has two images one for informational messages and one for warning messages.
    /// </summary>
    /// <code language="CS" title="UsingUIClasses">
    ///  using System;
    ///  using System.Collections.Generic;
    ///  using System.Diagnostics.Contracts;
    ///  using System.Linq;
    ///  using Brimeto.Icd.Shared;
    ///  using Brimeto.Icd.Interfaces;
    ///  using Brimeto.Icd.Interfaces.Assets;
    ///  using Brimeto.Icd.ProductivityTemplate;
    ///  using Brimeto.Icd.ProductivityTemplate.Parsers;
    ///  using Brimeto.Sdk.Configuration;
    ///  using Brimeto.Sdk.Geodetic;
    ///  using Brimeto.Sdk.Geodetic.Coordinates;
    ///  using Brimeto.Sdk.Geometry;
    ///  using Brimeto.Sdk.Transport;
    ///  using Brimeto.Sdk.Transport.MessageTypes.Ascii;
    ///  using Brimeto.Sdk.Transport.TransportTypes;
    ///  using Brimeto.Sdk.Transport.Types;
    ///  using Brimeto.Sdk.Units;
    ///  using Brimeto.Sdk.UserInterfaces;
    /// 
    ///  public class UsingUIClasses
    ///  {
    ///      private TransportExtensionConnection transportExtensionConnection;
    ///      private readonly StatusDisplayer statusDisplayer;
    ///
    ///      public UsingUIClasses(ICommandControlsService service, IImageService imageService)
    ///      {
    ///          statusDisplayer = new StatusDisplayer(service, imageService);
    ///      }
    ///  
    ///      public void CheckForErrortsAndWarnings()
    ///      {
    ///          if (transportExtensionConnection == null)
    ///          {
    ///              statusDisplayer.ClearErrorsAndWarnings();
    ///              return;
    ///          }
    ///  
    ///          var nextMessage = transportExtensionConnection.NextReceivedMessageOrNull();
    ///          if (nextMessage == null)
    ///          {
    ///              statusDisplayer.ClearErrorsAndWarnings();
    ///              return;
    ///          }
    ///  
    ///          if (nextMessage is ParseErrorMessage parseMessage)
    ///          {
    ///              statusDisplayer.SetError(parseMessage.Error);
    ///              switch (parseMessage.Error)
    ///              {
    ///                  case ProductivityTemplateTransportParsers.ErrorNameTooLong:
    ///                      return;
    ///                  case ProductivityTemplateTransportParsers.ErrorNameMissing:
    ///                      return;
    ///              }
    ///          }
    ///  
    ///          if (nextMessage is WarningMessage warning)
    ///          {
    ///              statusDisplayer.SetWarning(warning.Warning);
    ///              return;
    ///          }
    ///          if (nextMessage is ResultCodeMessage resultCode)
    ///          {
    ///              switch (resultCode.ResultCode)
    ///              {
    ///                  case ProductivityTemplateBoundTransportRules.ResultCodeDuplicatedName:
    ///                      return;
    ///                  case ProductivityTemplateBoundTransportRules.ResultCodeNameTooLong:
    ///                      return;
    ///                  case ProductivityTemplateBoundTransportRules.ResultCodeUnexpectedNameProvided:
    ///                      return;
    ///                  case ProductivityTemplateBoundTransportRules.ResultCodeUnknownMacro:
    ///                      return;
    ///              }
    ///          }
    ///          statusDisplayer.ClearErrorsAndWarnings();
    ///      }
    ///  }
    /// </code>
    public class StatusDisplayer : IDisplayStatus, IUIElementAdapter
    {
        #region Fields

        private readonly IUIElementAdapter dockLayout;
        private IImageElementAdapter errorImage;
        private IImageElementAdapter warningImage;

        #endregion

        #region Construction

        public StatusDisplayer(ICommandControlsService service, IImageService imageService)
        {
            dockLayout = service.CreateDockLayout(false,
                                                  (CuiDock.Right,
                                                   a => errorImage = a.CreateImage(imageService.GetImage("Information_16.ico",
                                                                                                         IconSize.small),
                                                                                   adapter => adapter.MarginConfig =
                                                                                       CuiMarginConfig.Zero)),
                                                  (CuiDock.Right,
                                                   a => warningImage = a.CreateImage(imageService.GetImage("Alert_16.ico",
                                                                                                           IconSize.small),
                                                                                     adapter => adapter.MarginConfig =
                                                                                         CuiMarginConfig.Zero)));
            errorImage.Visibility = CuiVisibility.Collapsed;
            warningImage.Visibility = CuiVisibility.Collapsed;
            dockLayout.Height = CuiHeight.Auto;
        }

        #endregion

        #region Properties 

        /// <summary>
        /// This call sets an error with a message.
        /// An error has higher priority then a warning and will override an existing warning.
        /// </summary>
        /// <param name="parseStatusMessage">The message that you want displayed as part
        /// of the tool tip when this error is shown.
        /// </param>
        /// <returns>
        /// Changes visibility of an image to show there is an error.
        /// </returns>
        public void SetError(string parseStatusMessage)
        {
            ErrorMessage = parseStatusMessage;
            UpdateImageVisibilityAndHints(ErrorMessage, errorImage);
        }

        /// <summary>
        /// This call sets a warning with a message.
        /// A warning is lower priority then an error and will be overridden by an existing error.
        /// </summary>
        /// <param name="parseStatusMessage">The message that you want displayed as part
        /// of the tool tip when this warning is shown.
        /// </param>
        /// <returns>
        /// Changes visibility of an image to show there is a warning.
        /// </returns>
        public void SetWarning(string parseStatusMessage)
        {
          WarningMessage = parseStatusMessage;
          UpdateImageVisibilityAndHints(WarningMessage, warningImage);
        }

        /// <summary>
        /// Clear any errors and warnings that have been set.
        /// </summary>
        public void ClearErrorsAndWarnings()
        {
            ErrorMessage = string.Empty;
            WarningMessage = string.Empty;
            UpdateImageVisibilityAndHints(string.Empty, warningImage);
            UpdateImageVisibilityAndHints(string.Empty, errorImage);
        }

        /// <summary>
        /// Gets the current error message. This is the message that was last set by SetError and has not yet been cleared.
        /// </summary>
        /// <returns>
        /// The current error message.
        /// </returns>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Gets the current warning message. This is the message that was last set by SetWarning and has not yet been
        /// cleared.
        /// </summary>
        /// <returns>
        /// The current warning message.
        /// </returns>
        public string WarningMessage { get; private set; }

#endregion

        #region IUIElementAdapter

        public CuiMarginConfig MarginConfig { get => dockLayout.MarginConfig; set => dockLayout.MarginConfig = value; }
        public Action LoadedAction { get => dockLayout.LoadedAction; set => dockLayout.LoadedAction = value; }
        public Action UnloadedAction { get => dockLayout.UnloadedAction; set => dockLayout.UnloadedAction = value; }
        public Action<CuiModifierKeys> OnMouseDownAction { get => dockLayout.OnMouseDownAction; set => dockLayout.OnMouseDownAction = value; }
        public Action OnMouseEnterAction { get => dockLayout.OnMouseEnterAction; set => dockLayout.OnMouseEnterAction = value; }
        public Action OnMouseLeaveAction { get => dockLayout.OnMouseLeaveAction; set => dockLayout.OnMouseLeaveAction = value; }
        public Action<CuiModifierKeys> OnMouseClickAction { get => dockLayout.OnMouseClickAction; set => dockLayout.OnMouseClickAction = value; }
        public Action<CuiModifierKeys> OnMouseDoubleClickAction { get => dockLayout.OnMouseDoubleClickAction; set => dockLayout.OnMouseDoubleClickAction = value; }
        public Action<System.Drawing.Point> OnMouseMoveAction { get => dockLayout.OnMouseMoveAction; set => dockLayout.OnMouseMoveAction = value; }
        public double MinWidth { get => dockLayout.MinWidth; set => dockLayout.MinWidth = value; }
        public double MinHeight { get => dockLayout.MinHeight; set => dockLayout.MinHeight = value; }
        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc { get => dockLayout.GetDragDataFunc; set => dockLayout.GetDragDataFunc = value; }
        public string Name { get => dockLayout.Name; set => dockLayout.Name = value; }
        public object Tag { get => dockLayout.Tag; set => dockLayout.Tag = value; }
        public CuiVisibility Visibility { get => dockLayout.Visibility; set => dockLayout.Visibility = value; }
        public CuiHeight Height { get => dockLayout.Height; set => dockLayout.Height = value; }
        public CuiWidth Width { get => dockLayout.Width; set => dockLayout.Width = value; }
        public bool IsEnabled { get => dockLayout.IsEnabled; set => dockLayout.IsEnabled = value; }
        public Action<IUIElementAdapter> OnIsVisibleChangedAction { get => dockLayout.OnIsVisibleChangedAction; set => dockLayout.OnIsVisibleChangedAction = value; }
        public Func<MenuItemController> ContextMenuFunc { get => dockLayout.ContextMenuFunc; set => dockLayout.ContextMenuFunc = value; }
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get => dockLayout.ToolTipFunc; set => dockLayout.ToolTipFunc = value; }
        public Action<(double newWidth, double newHeight)> OnSizeChangedAction { get => dockLayout.OnSizeChangedAction; set => dockLayout.OnSizeChangedAction = value; }

        #endregion

        #region Functions

        private void UpdateImageVisibilityAndHints(string parseStatusMessage,
                                                   IImageElementAdapter errorImage)
        {
            errorImage.ToolTipFunc = a => a.CreateTextBlock(parseStatusMessage);
            errorImage.Visibility = string.IsNullOrEmpty(parseStatusMessage)
                                                    ? CuiVisibility.Collapsed
                                                    : CuiVisibility.Visible;
        }

        #endregion
    }
}
