/*
 * Exposes CuiCanvasAdapter through ICanvasAdapter, adding only two constructors that pass straight
 * to the base class.
 */
using System.Windows;
using System.Windows.Controls;

namespace Brimeto.Sdk.UI
{
    internal class CanvasAdapter : CuiCanvasAdapter, ICanvasAdapter
    {
        public CanvasAdapter()
            : base()
        {
        }

        public CanvasAdapter(Canvas canvas)
            : base(canvas)
        {
        }
    }
}
