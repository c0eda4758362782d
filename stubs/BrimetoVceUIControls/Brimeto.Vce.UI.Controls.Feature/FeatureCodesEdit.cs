// Stand-in for Brimeto.Vce.UI.Controls.Feature.FeatureCodesEdit of the host application: the WinForms box feature codes are keyed into (a plain text box holding the edit data the command gives it).
// It is the SDK's feature code box (Brimeto.Sdk.UI.IFeatureCodesEditControl).
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls.Feature
{
    public class FeatureCodesEdit : TextBox, Brimeto.Sdk.UI.IFeatureCodesEditControl
    {
        /// <summary>The feature code data the box edits.</summary>
        public object Data { get; set; }
            // The SDK's feature code box (Brimeto.Sdk.UI.IFeatureCodesEditControl): the box holds FeatureCodeEditData; its text is the code keyed.

        public Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation FeatureCodeObservation => (Data as Brimeto.Sdk.UI.FeatureCodeEditData)?.Fco;

        public event Brimeto.Sdk.UI.FeatureCodeDataChangedEventHandler FeatureCodeDataChanged;

        public event System.EventHandler DetailsButtonClick;

        public bool ShowButton { get; set; }

        /// <summary>Takes the keyed text as the data's code and tells the listeners the data changed.</summary>
        public void ValidateInput(bool forceParsing = false)
        {
            if (Data is Brimeto.Sdk.UI.FeatureCodeEditData data)
                FeatureCodeDataChanged?.Invoke(this, new Brimeto.Sdk.UI.FeatureCodeChangedEventArgs(data));
        }

        public void ShowFeatureCodeEditor() => DetailsButtonClick?.Invoke(this, System.EventArgs.Empty);

        public void FormatText() => Text = Text.Trim();

        Brimeto.Sdk.UI.IEmbeddableControlEditData Brimeto.Sdk.UI.IEmbeddableControl.EditData => Data as Brimeto.Sdk.UI.IEmbeddableControlEditData;
        Brimeto.Sdk.UI.IEmbeddableControlEditData Brimeto.Sdk.UI.IEmbeddableControl.Data { get => Data as Brimeto.Sdk.UI.IEmbeddableControlEditData; set => Data = value; }
        Brimeto.Sdk.UserInterfaces.IRasterBitmap Brimeto.Sdk.UI.IEmbeddableControl.Image => null;
        Brimeto.Sdk.UI.ImageHAlign Brimeto.Sdk.UI.IEmbeddableControl.ImageHAlign => default(Brimeto.Sdk.UI.ImageHAlign);
        public string StatusMessage { get; set; }
        Brimeto.Sdk.UI.IEmbeddableControlEditData Brimeto.Sdk.UI.IEmbeddableControl.CreateNewEditData() => null;
        public System.Action LoadedAction { get; set; }
        public System.Action UnloadedAction { get; set; }
        public Brimeto.Sdk.UI.CuiMarginConfig MarginConfig { get; set; }
        public System.Action<Brimeto.Sdk.UI.CuiModifierKeys> OnMouseDownAction { get; set; }
        public System.Action OnMouseEnterAction { get; set; }
        public System.Action OnMouseLeaveAction { get; set; }
        public System.Action<Brimeto.Sdk.UI.CuiModifierKeys> OnMouseClickAction { get; set; }
        public System.Action<Brimeto.Sdk.UI.CuiModifierKeys> OnMouseDoubleClickAction { get; set; }
        public System.Action<System.Drawing.Point> OnMouseMoveAction { get; set; }
        public double MinWidth { get; set; }
        public double MinHeight { get; set; }
        public System.Func<(string dataFormat, object item, Brimeto.Sdk.UI.CuiDragDropEffects effect)> GetDragDataFunc { get; set; }
        public Brimeto.Sdk.UI.CuiVisibility Visibility { get => Visible ? Brimeto.Sdk.UI.CuiVisibility.Visible : Brimeto.Sdk.UI.CuiVisibility.Hidden; set => Visible = value == Brimeto.Sdk.UI.CuiVisibility.Visible; }
        Brimeto.Sdk.UI.CuiHeight Brimeto.Sdk.UI.IUIElementAdapter.Height { get; set; }
        Brimeto.Sdk.UI.CuiWidth Brimeto.Sdk.UI.IUIElementAdapter.Width { get; set; }
        public bool IsEnabled { get => Enabled; set => Enabled = value; }
        public System.Action<Brimeto.Sdk.UI.IUIElementAdapter> OnIsVisibleChangedAction { get; set; }
        public System.Func<Brimeto.Sdk.UI.MenuItemController> ContextMenuFunc { get; set; }
        public System.Func<Brimeto.Sdk.UI.ICommandControlsService, Brimeto.Sdk.UI.IUIElementAdapter> ToolTipFunc { get; set; }
        public System.Action<(double newWidth, double newHeight)> OnSizeChangedAction { get; set; }

        /// <summary>The status provider the edit shows its errors through (none: it shows none).</summary>
        public StatusProvider StatusProvider { get; set; }

        /// <summary>The edit lies on its panel's background (panels set it transparent).</summary>
        public FeatureCodesEdit() => SetStyle(ControlStyles.SupportsTransparentBackColor, true);
    }
}
