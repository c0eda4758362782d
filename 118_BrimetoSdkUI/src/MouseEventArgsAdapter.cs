/*
 * Carries one mouse event: the constructor captures the button, click count, wheel delta and
 * coordinates, none of which can change afterwards. Location builds a new Point from X and Y on
 * each read.
 */
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public class MouseEventArgsAdapter : IMouseEventArgsAdapter
    {
        public MouseEventArgsAdapter(eMouseButtons button, int clicks, int x, int y, int delta)
        {
            Delta = delta;
            this.Clicks = clicks;
            Button = button;
            X = x;
            Y = y;
        }

        public int Delta { get;}

        public int Clicks { get;}

        public eMouseButtons Button { get; }

        public int X { get;}

        public int Y { get; }

        public Point Location => new Point(X, Y);
    }
}
