// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): the CM_MOUSEWHEEL message, unpacking keys and delta from WParam and the position from LParam.
namespace Borland.Vcl
{
    public class TCMMouseWheel : TMessage
    {
        public TMessage OriginalMessage { get { return this; } }

        public TShiftState ShiftState
        {
            get
            {
                int keys = (int)(WParam.ToInt64() & 0xFFFF);
                TShiftState s = 0;
                if ((keys & 0x04) != 0) s |= TShiftState.ssShift;
                if ((keys & 0x08) != 0) s |= TShiftState.ssCtrl;
                if ((keys & 0x01) != 0) s |= TShiftState.ssLeft;
                if ((keys & 0x02) != 0) s |= TShiftState.ssRight;
                if ((keys & 0x10) != 0) s |= TShiftState.ssMiddle;
                return s;
            }
        }

        public short WheelDelta { get { return unchecked((short)((WParam.ToInt64() >> 16) & 0xFFFF)); } }

        public TSmallPoint Pos
        {
            get
            {
                long l = LParam.ToInt64();
                return new TSmallPoint { X = unchecked((short)(l & 0xFFFF)), Y = unchecked((short)((l >> 16) & 0xFFFF)) };
            }
        }
    }
}
