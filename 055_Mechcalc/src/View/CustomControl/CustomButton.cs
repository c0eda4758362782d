using System.ComponentModel;
using System.Windows.Forms;

namespace Mechcalc.View.CustomControl;

/// <summary>
/// Button showing TooltipText while the mouse is over it.
/// </summary>
public class CustomButton : Button
{
    private readonly ToolTip _toolTip = new ToolTip();
    private string _tooltipText = "";

    public CustomButton()
    {
    }

    /// <summary>
    /// Adding to the container disposes the button along with it.
    /// </summary>
    public CustomButton(IContainer container)
    {
        container.Add(this);
    }

    [DefaultValue("")]
    public string TooltipText
    {
        get => _tooltipText;
        set
        {
            // Null is stored as an empty string, matching the DefaultValue, so the getter never
            // returns null.
            _tooltipText = value ?? "";
            _toolTip.SetToolTip(this, _tooltipText);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing) _toolTip.Dispose();
        base.Dispose(disposing);
    }
}
