using System.Windows;


namespace Brimeto.Vis.UI.PdfCommands
{
  /// <summary>Panel for showing status messages and instructions to the user
  /// within the scope of the imput</summary>
  [System.ComponentModel.ToolboxItem(false)]
  public partial class CInstructionPanel : System.Windows.Controls.UserControl
  {
    /// <summary>Initializes object</summary>
    public CInstructionPanel()
    {
      InitializeComponent();

      m_oButtonClose.Click += _OnButtonClose;
    }


    /// <summary>Method is called when close buttom is pressed</summary>
    protected virtual void _OnButtonClose(object sender, RoutedEventArgs e)
    {
      if (EventCloseButtonPressed != null)
        EventCloseButtonPressed(sender, e);
    }


    /// <summary>Event is being fired when the close button of the panel is pressed</summary>
    public event RoutedEventHandler EventCloseButtonPressed;


    #region Dependency Property Registration .................................

    /// <summary>Content shown in the panel</summary>
    public static readonly DependencyProperty   PanelContentProperty          = DependencyProperty.Register("PanelContent", typeof(object), typeof(CInstructionPanel), new UIPropertyMetadata(null));

    /// <summary>Content shown in the panel</summary>
    public        object                        PanelContent
    {
      get { return this.GetValue(PanelContentProperty); } 
      set { this.SetValue(PanelContentProperty, value); }
    }
    #endregion .......................................................................
  }
}
