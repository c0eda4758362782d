/*
 * Mouse-position SIG for the map view: it carries X, Y, the shift state and a mouse-tools flag,
 * and delivers itself to each subscriber through its map-view mouse-position notify callback.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SIGs.Units;

namespace SIGs
{
    public partial class TSIGMapViewMousePositionChange
        : TSIGPositionChange
    {
        // Shift that is associated with the mouse-move event
        internal Borland.Vcl.TShiftState shiftState;

        // Marks events raised by the mouse tools
        internal bool mouseToolsPrivileged;

        /// <summary>
        /// A direct cast, so a subscriber lacking the notify interface raises InvalidCastException.
        /// </summary>
        protected internal override void PublishToSubscriber([In] [Borland.Delphi.IInterface] object Subscriber)
        {
            ((ISIG_Notify_MapViewMousePositionChange)Subscriber).SIG_Notify_MapViewMousePositionChange(this);
        }

        [Browsable(false)]
        public Borland.Vcl.TShiftState Shift
        {
            get
            {
                Borland.Vcl.TShiftState Shift = this.shiftState;
                return Shift;
            }
            set
            {
                shiftState = value;
            }
        }

        [Browsable(false)]
        public bool MouseToolsPrivilegedEvent
        {
            get
            {
                bool MouseToolsPrivilegedEvent = mouseToolsPrivileged;
                return MouseToolsPrivilegedEvent;
            }
            set
            {
                mouseToolsPrivileged = value;
            }
        }
        /// <summary>
        /// Registers the notify GUID; the accepted subscriber type stays object, from
        /// TSIGBase(Guid).
        /// </summary>
        public TSIGMapViewMousePositionChange()
        : base(global::SIGs.Units.SIGs.kISIG_Notify_MapViewMousePositionChangeGUID)
        {
            mouseToolsPrivileged = false;
        }
        /// <summary>
        /// The fields are set before delegating so subscribers read the new values; the mouse-tools
        /// flag keeps whatever value it already had.
        /// </summary>
        public void Publish(object Sender, [In] double X, [In] double Y, [In] Borland.Vcl.TShiftState Shift)
        {
            xCoordinate = X;
            yCoordinate = Y;
            shiftState = Shift;
            Publish(Sender);
        }
    }
}
