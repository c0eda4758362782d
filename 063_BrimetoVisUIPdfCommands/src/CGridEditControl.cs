/*
 * Provides a grid cell editor that wraps a text box and tracks whether its shown value is
 * "assumed", plus a layer record whose ToString gives its layer name. Callers write numbers
 * through SetValue, which sets the text and the IsValueAssumed dependency property, and every
 * change of that property runs _UpdateControlState to restyle the text box. User focus, a left
 * click or most key presses clear the flag, while the control's own Focus method keeps it.
 * AnimateSelectionIfAssumedValue flashes an assumed cell and restores its styling afterwards.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Brimeto.Vis.UI.PdfCommands
{
    #region "Helper Classes"
    public class CCyrarexObject
    {
        public string m_sLayerName;
        public string m_sCyrarexLayerName;
        public uint m_nCyrarexLayerSerialNum;
        public bool m_bInUse;
        /// <summary>
        /// List controls that display this object through ToString show m_sLayerName.
        /// </summary>
        public override string ToString()
        {
            return m_sLayerName;
        }
    };
    #endregion

    #region "Grid Edit Control"
    /// <summary>
    /// Custom grid edit control used in the application custom pages.  Controls how and what
    /// data is shown/entered in the custom page grid editors.
    /// </summary>
    [ToolboxItem(false)] //< Don't allow this control to be used in the WPF designer
    public partial class CGridEditControl : UserControl
    {
        /// <summary>
        /// True only while Focus() runs, so focus given by code does not clear the assumed flag the
        /// way user focus does.
        /// </summary>
        protected bool m_bIsInFocusMethod = false;
        #region "Static Members"
        /// <summary>The UI has a concept of "assumed" values i.e. values displayed to help the user understand what the app expects.  This is that flag.  It is separate than the IsEnabled states.  It is used
        /// to gray out text shown in a control where the user is expected to populate that information.</summary>
        public static readonly DependencyProperty IsValueAssumedProperty = DependencyProperty.Register("IsValueAssumed", typeof(bool), typeof(CGridEditControl), new UIPropertyMetadata(false, _OnIsValueAssumedChanged));
        #endregion

        #region "Constructor / Loaded / Unloaded"
        public CGridEditControl()
        {
            InitializeComponent();
            m_oText.GotFocus += new RoutedEventHandler(_OnTextControlFocused);
            m_oText.KeyDown += new KeyEventHandler(_OnKeyDown);
            m_oText.Background = new SolidColorBrush(Colors.White);
            m_oText.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(_OnMouseLeftButtonDownTextControl);
        }
        #endregion

        #region "Event Handlers"
        /// <summary>
        /// Selecting all text lets typing replace the whole value.
        /// </summary>
        protected virtual void _OnTextControlFocused(object sender, RoutedEventArgs e)
        {
            m_oText.SelectAll();
            if (!m_bIsInFocusMethod)
            {
                IsValueAssumed = false;
            }
        }
        protected virtual void _OnMouseLeftButtonDownTextControl(object sender, MouseButtonEventArgs e)
        {
            IsValueAssumed = false;
        }
        /// <summary>
        /// Up and Down leave the flag alone; any other key, Tab included, clears it.
        /// </summary>
        protected virtual void _OnKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Up) || (e.Key == Key.Down))
            {
                return;
            }
            IsValueAssumed = false;
        }
        #endregion

        #region "Public Methods"
        public virtual T GetValue<T>(T oDefaultValue)
        {
            return Brimeto.Vis.UI.Core.CWpf.GetValue(m_oText, oDefaultValue);
        }
        /// <summary>
        /// The flag is reset after m_oText.Focus returns, so only a GotFocus raised during that
        /// call skips clearing IsValueAssumed.
        /// </summary>
        public virtual new void Focus()
        {
            m_bIsInFocusMethod = true;
            m_oText.Focus();
            m_bIsInFocusMethod = false;
        }
        public virtual void SelectAll()
        {
            m_oText.SelectAll();
        }
        /// <summary>
        /// NaN keeps the current text. With text "12", SetValue(NaN, false) leaves "12" and sets
        /// IsValueAssumed to true; with empty text nothing changes. Other values are written with
        /// the current culture's number format.
        /// </summary>
        public virtual void SetValue(double nValue, bool bIsValueAssumed)
        {
            if (double.IsNaN(nValue))
            {
                if (!string.IsNullOrEmpty(m_oText.Text))
                {
                    IsValueAssumed = true;
                }
                return;
            }
            m_oText.Text = nValue.ToString();
            IsValueAssumed = bIsValueAssumed;
        }
        #endregion

        #region "Protected Methods"
        /// <summary>
        /// The tooltip copies the text at the moment the flag changes and is not refreshed by later
        /// edits. Clearing the local values lets styles and defaults apply again.
        /// </summary>
        protected virtual void _UpdateControlState()
        {
            if (IsValueAssumed)
            {
                m_oText.ToolTip = string.Format("Click and type a value to change the assumed value of {0}", m_oText.Text);
                m_oText.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#16C0C0C0"));
            }
            else
            {
                m_oText.ClearValue(TextBox.BackgroundProperty);
                m_oText.ClearValue(TextBox.ToolTipProperty);
            }
        }
        /// <summary>
        /// The animation fades the Background brush colour to white over 800 ms and back, once, so
        /// the flash lasts about 1.6 s; it needs Background to be a SolidColorBrush, which
        /// _UpdateControlState sets while the value is assumed.
        /// </summary>
        public virtual void AnimateSelectionIfAssumedValue()
        {
            if (!IsValueAssumed)
            {
                return;
            }
            Duration stTime = new Duration(TimeSpan.FromMilliseconds(400));
            Storyboard oStoryBoard = new Storyboard();
            ColorAnimation oAnimation = new ColorAnimation(Colors.White, new Duration(TimeSpan.FromMilliseconds(800)));
            oAnimation.RepeatBehavior = new RepeatBehavior(1);
            oAnimation.AutoReverse = true;
            oAnimation.Completed += new EventHandler(_OnAnimationComplete);
            oStoryBoard.Children.Add(oAnimation);
            m_oText.BeginStoryboard(oStoryBoard);
            Storyboard.SetTargetProperty(oAnimation, new PropertyPath("(Background).(SolidColorBrush.Color)"));
        }
        /// <summary>
        /// Recomputing the state replaces the animated brush, or clears it if the flag was dropped
        /// during the flash.
        /// </summary>
        protected virtual void _OnAnimationComplete(object sender, EventArgs e)
        {
            _UpdateControlState();
        }
        #endregion

        #region "Properties"
        public bool IsValueAssumed
        {
            // base. is needed because GetValue<T>(T) in this class would otherwise be chosen with
            // T as DependencyProperty.
            get { return (bool)base.GetValue(IsValueAssumedProperty); }
            set { SetValue(IsValueAssumedProperty, value); }
        }
        #endregion

        #region "Event Callbacks"
        /// <summary>
        /// WPF calls this only when the value actually changes, so setting the same value again
        /// does not refresh the styling.
        /// </summary>
        public static void _OnIsValueAssumedChanged(DependencyObject oObject, DependencyPropertyChangedEventArgs oArgs)
        {
            (oObject as CGridEditControl)._UpdateControlState();
        }
        #endregion

    }
    #endregion


}
