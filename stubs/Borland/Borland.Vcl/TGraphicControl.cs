// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): a control drawn on its parent, with a canvas.
using System.Windows.Forms;

namespace Borland.Vcl
{
    public class TGraphicControl : TControl
    {
        private TCanvas canvas;

        /// <summary>The canvas of the paint in progress, else one measuring on the control's own surface.</summary>
        public TCanvas Canvas
        {
            get { return canvas ?? (canvas = new TCanvas()); }
        }

        private TNotifyEvent onPaint;

        public TNotifyEvent get_OnPaint() { return onPaint; }

        public void set_OnPaint(TNotifyEvent value) { onPaint = value; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TCanvas saved = canvas;
            canvas = new TCanvas(e.Graphics);
            try
            {
                Paint();
            }
            finally
            {
                canvas = saved;
            }
        }

        protected virtual void Paint()
        {
            if (onPaint != null) onPaint(this);
        }
    }
}
