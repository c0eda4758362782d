using System;

namespace Brimeto.Oblerex.Data.Novapoint.Wrapper
{
    public partial class CqRoadModelLinesWrapper
    {
        /// <summary>
        /// The number of horizontal alignment elements of the design model's road lines.
        /// </summary>
        public unsafe int SizeHorizontal()
        {
            var result = Module1.HorizontalElementCount(Module1.GetLines(Module1.GetRoadModel(aDesignModel)));
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The number of vertical alignment elements of the design model's road lines.
        /// </summary>
        public unsafe int SizeVertical()
        {
            var result = Module1.VerticalElementCount(Module1.GetLines(Module1.GetRoadModel(aDesignModel)));
            GC.KeepAlive(this);
            return result;
        }
    }
}
