// Stand-in for Brimeto.Vce.UI.BaseCommands.LimitBoxViewInteractionDefinition of the host application's SDK: how a limit box
// is shown for editing in a view: from the front or not, its screen position and size, its colour and the view.
using System.Drawing;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class LimitBoxViewInteractionDefinition
    {
        public LimitBoxViewInteractionDefinition(bool frontView, float x, float y, SizeF size, Color color, IHoopsView view)
        {
            FrontView = frontView;
            Location = new PointF(x, y);
            Size = size;
            Color = color;
            View = view;
        }

        public bool FrontView { get; }
        public PointF Location { get; }
        public SizeF Size { get; }
        public Color Color { get; }
        public IHoopsView View { get; }
    }
}
