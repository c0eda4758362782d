using System;
using System.Linq;
using ReactiveUI;

namespace Brimeto.Sdk.UI;
/// <summary>
/// Extensions for IUiCommandHost
/// </summary>
public static class CommandHostExtensions
{
    /// <summary>
    /// Builds an input window whose button row is the caller's action buttons followed by OK and
    /// Cancel. When modal, the dialog is shown and null is returned after it closes; when not
    /// modal, the view is returned unshown for the caller to display.
    /// </summary>
    public static ICommandView CreateAndShowInputWindow(this IUiCommandHost host, IUiCommand command,
      int width, int height,
      Func<ICommandControlsService, IUIElementAdapter> contentFunc,
      Func<ICommandControlsService, IButtonAdapter[]> actionButtonFunc,
      Func<bool> okButtonAction,
      bool modal = true
      )
    {
        // Declared before the button lambdas so they can close the view; it is assigned by the
        // post-creation callback and again by the returned value.
        ICommandView? ui = null;

        (int, int, int, int, int, int) SetSizeAndCenter((int x, int y, int w, int h) arg)
        {
            // The parent's position and size are passed in, and the window is centred on them at
            // the requested width and height.
            return arg.SetSizeAndCenterFunc(width, height);
        }

        IButtonAdapter[] ButtonFunc(ICommandControlsService x)
        {
            var actionButtons = actionButtonFunc(x);
            // OK closes the window only when okButtonAction returns true, so a failed check keeps
            // the dialog open.
            var okButtonEnabled = ReactiveCommand.Create(() =>
            {
                if (okButtonAction())
                    ui!.Close();
            });
            var okButton = x.CreateDefaultButton(StringTable.OK, okButtonEnabled);
            var cancelButtonEnabled = ReactiveCommand.Create(() =>
            {
                ui!.Close();
            });
            var cancelButton = x.CreateCancelButton(StringTable.Cancel, cancelButtonEnabled);

            var buttons = new IButtonAdapter[] { okButton, cancelButton };
            // Caller buttons come first, so OK and Cancel always sit at the end of the row.
            return actionButtons.Concat(buttons).ToArray();
        }

        // The callback sets ui right after creation, before the view is returned, so a button
        // pressed early still sees a non-null view.
        ui = host.CreateCommandView(command, contentFunc, ButtonFunc, a => { ui = a; });
        if (modal)
            ui.ShowDialog(modal, SetSizeAndCenter);
        else
            return ui;
        // Reached only on the modal path, after ShowDialog returns.
        return null;
    }


    public static ICommandView CreateAndShowInputWindow(this IUiCommandHost host, IUiCommand command,
     int width, int height,
     Func<ICommandControlsService, IUIElementAdapter> contentFunc,
     Func<bool> okButtonAction,
     bool modal = true
     )
    {
        // Same window with no extra action buttons, only OK and Cancel.
        return host.CreateAndShowInputWindow(command, width, height, contentFunc, x => Array.Empty<IButtonAdapter>(), okButtonAction, modal);

    }

    public static ICommandView CreateAndShowInputWindowWithGroupbox(this IUiCommandHost host, IUiCommand command,
      int width, int height, string groupBoxCaption,
      Func<ICommandControlsService, IUIElementAdapter> groupBoxContentFunc,
      Func<bool> okButtonAction,
      bool modal = true
      )
    {
        // Wraps the caller's content in a group box with the given caption.
        IUIElementAdapter ContentFunc(ICommandControlsService x) => x.CreateGroupBox(groupBoxCaption, groupBoxContentFunc);
        return host.CreateAndShowInputWindow(command, width, height, ContentFunc, okButtonAction, modal);

    }

    /// <summary>
    /// Input and Output in the format of {x, y, w, h}
    /// </summary>
    /// <param name="arg"></param>
    /// <param name="windowWidth"></param>
    /// <param name="windowHeight"></param>
    /// <returns></returns>
    public static (int, int, int, int, int, int) SetSizeAndCenterFunc(this (int x, int y, int w, int h) arg, int windowWidth, int windowHeight)
    {
        // The result is (x, y, w, h, half w, half h) centred on the parent. For parent (0, 0, 800,
        // 600) with width 200 and height 100 this gives (300, 250, 200, 100, 100, 50). Note that
        // windowWidth is placed in the x and w slots and windowHeight in the y and h slots.
        return (
            arg.x + arg.w / 2 - windowWidth / 2,
            arg.y + arg.h / 2 - windowHeight / 2,
            windowWidth, windowHeight,
            windowWidth / 2, windowHeight / 2);
    }

    /// <inheritdoc cref="UIExtensions.CreateCommandView(IUiCommandHost, IUiCommand, Func{ICommandControlsService, IButtonAdapter})"/>
    /// <summary>
    /// CreateCommandView extension that takes an action button func (for OK and Cancel)
    /// </summary>
    /// <returns></returns>
    public static ICommandView CreateCommandView(this IUiCommandHost host
        , IUiCommand command
        , Func<ICommandControlsService, IUIElementAdapter>? commandControlsFunc
        , Func<ICommandControlsService, IButtonAdapter[]> actionButtonsFunc
        , Action<ICommandView>? postCreationAction = null)
    {
        // No command tools are passed for this overload.
        var ret = host.CreateCommandViewWithTools(command, commandControlsFunc, actionButtonsFunc, null);
        if (postCreationAction != null)
            postCreationAction(ret);
        return ret;
    }

    /// <inheritdoc cref="UIExtensions.CreateCommandViewWithTools(IUiCommandHost, IUiCommand, Func{ICommandControlsService, IButtonAdapter}?, Func{ICommandControlsService, IButtonAdapter}?, Func{ICommandControlsService, ICommandTool}[])" />
    /// <summary>
    /// CreateCommandView extension that takes an action button func (for OK and Cancel) and a postCreation action
    /// </summary>
    /// <returns></returns>
    public static ICommandView CreateCommandViewWithTools(
        this IUiCommandHost host,
        IUiCommand command,
        Func<ICommandControlsService, IUIElementAdapter>? commandControlsFunc,
        Func<ICommandControlsService, IButtonAdapter[]> actionButtonsFunc,
        Func<ICommandControlsService, ICommandTool>[]? commandToolFuncs,
        Action<ICommandView>? postCreationAction)
    {
        var ret = host.CreateCommandViewWithTools(command, commandControlsFunc, actionButtonsFunc, commandToolFuncs);
        // Runs after the view is built, so the action receives the finished view.
        if (postCreationAction != null)
            postCreationAction(ret);
        return ret;
    }

}
