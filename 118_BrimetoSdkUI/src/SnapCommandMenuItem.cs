/*
 * A menu item that carries a caption or a snap command, a click handler, a result callback and
 * extra parameters. SetMenuItem copies the enabled state, the caption and a click action onto an
 * adapter. When the adapter fires that action, the click handler gets this item as sender, so it
 * can read SnapCommand, SubMenu and Params back. Enabled starts false, so it has to be set before
 * SetMenuItem for the item to show as enabled.
 */
using System;

using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
  public class SnapCommandMenuItem : IMenuItemController, ISnapCommandMenuItem
  {
    public SnapCommandMenuItem(string caption, EventHandler onClick, EventHandler resultCallBack, params object[] parameter)
    {
      // A caption-only item has no snap command.
      snapCommand = null;
      this.caption = caption;
      this.onClick = onClick;
      submenu = String.Empty;
      this.parameter = parameter;
      this.resultCallBack = resultCallBack;
    }

    public SnapCommandMenuItem(ISnapCommand command, EventHandler onClick, EventHandler resultCallBack, params object[] parameter)
    {
      // The caption comes from the command, so a null command throws here. SubMenu keeps its
      // empty-string initializer.
      this.caption = command.Caption;
      this.onClick = onClick;
      this.snapCommand = command;
      this.parameter = parameter;
      this.resultCallBack = resultCallBack;
    }

    public SnapCommandMenuItem(ISnapCommand command, string subMenu, EventHandler onClick, EventHandler resultCallBack, params object[] parameter)
    {
      this.caption = command.Caption;
      this.onClick = onClick;
      this.snapCommand = command;
      this.submenu = subMenu;
      this.parameter = parameter;
      this.resultCallBack = resultCallBack;
    }

    public EventHandler ResultCallBack
    {
      get { return resultCallBack; }
      set { resultCallBack = value; }
    }

    public ISnapCommand SnapCommand
    {
      get { return snapCommand; }
    }

    public string SubMenu
    {
      get { return submenu; }
      set { submenu = value; }
    }

    public object[] Params
    {
      get { return parameter; }
      set { parameter = value; }
    }

    #region Member Implementation

    public void SetMenuItem(Brimeto.Sdk.UserInterfaces.IMenuItemAdapter menuItemAdapter)
    {
      // Enabled is read only at this call; changing it later does not reach the adapter unless
      // SetMenuItem runs again.
      menuItemAdapter.IsEnabled = Enabled;
      // The private pass-through is handed over instead of onClick, so the handler receives this
      // item as sender.
      menuItemAdapter.OnClickedAction = onClickPassThrough;
      menuItemAdapter.DisplayName = this.caption; 
    }

    private ISnapCommand snapCommand;
    private readonly string caption;
    private readonly EventHandler onClick;
    private EventHandler resultCallBack;
    private object[] parameter;
    private string submenu = string.Empty;
    private bool enabled = false;

    public bool Enabled
    {
      get { return enabled; }
      set { enabled = value; }
    }


    private void onClickPassThrough()
    {
      // EventArgs carries no data; the handler gets everything from the sender.
      onClick(this, new EventArgs());
    }

    #endregion
  }
}
