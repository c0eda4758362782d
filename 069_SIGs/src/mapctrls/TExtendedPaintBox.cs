/*
 * Extends a paint box with mouse-wheel and mouse-leave callbacks. A wheel message arrives at
 * CMMouseWheel and goes to DoMouseWheel, which offers it to the OnMouseWheel handler. Otherwise it
 * turns the accumulated delta into whole up or down steps for OnMouseWheelUp and OnMouseWheelDown,
 * and if nothing handles it the message goes on to the parent. Each event holds a single handler
 * in a field read and written by synchronized accessors.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace mapctrls
{


    #region class TExtendedPaintBox
    [TUnitName("mapctrls")]
    public class TExtendedPaintBox : TPaintBox
    {
        #region OnMouseWheel Event
        [MessageMethod(45123)]
        public virtual void CMMouseWheel(ref TCMMouseWheel Message)
        {
            // Result defaults to zero, meaning not handled, and becomes one only when DoMouseWheel
            // reports the wheel as handled.
            Message.Result = new IntPtr(0);
            if (DoMouseWheel(Message.ShiftState, Message.WheelDelta, NativeApi.SmallPointToPoint(Message.Pos)))
            {
                Message.Result = new IntPtr(1);
            }
            else if (Parent != null)
            {
                // Unhandled wheel input goes to the parent with the original WParam and LParam,
                // and the parent's result becomes this control's result. With no parent it stays
                // zero.
                Message.Result = Parent.Perform(45123u, Message.OriginalMessage.WParam, Message.OriginalMessage.LParam);
            }
        }

        #endregion

        #region OnMouseWheel Event

        #region Variable Definitions
        /// <summary>
        /// Carries the part of the wheel delta that has not yet made a whole 120-unit step; its
        /// sign gives the direction of that remainder.
        /// </summary>
        internal int AccumulatedWheelDelta = 0;
        internal TMouseWheelEvent MouseWheelCallback;
        internal TMouseWheelUpDownEvent MouseWheelDownCallback;
        internal TMouseWheelUpDownEvent MouseWheelUpCallback;
        internal TNotifyEvent MouseLeaveCallback;
        #endregion

        protected internal virtual bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos)
        {
            bool Handled = false;
            if ((MouseWheelCallback != null))
            {
                MouseWheelCallback(this, Shift, WheelDelta, MousePos, ref Handled);
            }
            // The accumulator is only touched when the OnMouseWheel handler did not claim the
            // message, so a claimed message leaves any remainder unchanged.
            if (!Handled)
            {
                {
                    this.AccumulatedWheelDelta += WheelDelta;
                    // Turns the running total into whole steps of 120. For example, a remainder of
                    // 0 and a delta of -300 give -300, then two down steps leave -180 and then
                    // -60, which is kept for the next message. Handled ends as the result of the
                    // last step and stays false when no full step is reached.
                    while (Math.Abs(AccumulatedWheelDelta) >= 120)
                    {
                        {
                            bool wheelingDown = AccumulatedWheelDelta < 0;
                            AccumulatedWheelDelta = Math.Abs(AccumulatedWheelDelta) - 120;
                            if (wheelingDown)
                            {
                                {
                                    // The magnitude was reduced above, so the negative sign is put
                                    // back on any nonzero remainder.
                                    if (AccumulatedWheelDelta != 0)
                                        AccumulatedWheelDelta = -AccumulatedWheelDelta;
                                    Handled = DoMouseWheelDown(Shift, MousePos);
                                }
                            }
                            else
                            {
                                Handled = DoMouseWheelUp(Shift, MousePos);
                            }
                        }
                    }
                }
            }
            return Handled;
        }

        /// <summary>
        /// Reports false unless the OnMouseWheelDown handler sets its ref flag to true;
        /// DoMouseWheelUp does the same with its own handler.
        /// </summary>
        protected internal virtual bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos)
        {
            bool result = false;
            if ((MouseWheelDownCallback != null))
            {
                MouseWheelDownCallback(this, Shift, MousePos, ref result);
            }
            return result;
        }

        protected internal virtual bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos)
        {
            bool result = false;
            if ((MouseWheelUpCallback != null))
            {
                MouseWheelUpCallback(this, Shift, MousePos, ref result);
            }
            return result;
        }

        protected internal virtual void DoMouseLeave()
        {
            if ((MouseLeaveCallback != null))
            {
                MouseLeaveCallback(this);
            }
        }

        /// <summary>
        /// Add replaces the one stored handler instead of combining delegates, and remove clears it
        /// whatever handler is passed. The other events below work the same way.
        /// </summary>
        public event TMouseWheelEvent OnMouseWheel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnMouseWheel(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnMouseWheel(null);
            }
        }

        /// <summary>
        /// Sends the raw message to this control under the message number CMMouseWheel handles, so
        /// it runs through the same path and its result is copied back.
        /// </summary>
        public void MouseWheelHandler(ref TMessage Message)
        {
            Message.Result = Perform(45123u, Message.WParam, Message.LParam);
        }

        /// <summary>
        /// These accessors are synchronized, so reads and writes of a callback field lock on this
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseWheelEvent get_OnMouseWheel()
        {
            TMouseWheelEvent result = MouseWheelCallback;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseWheel(TMouseWheelEvent Value)
        {
            MouseWheelCallback = Value;
        }

        public event TMouseWheelUpDownEvent OnMouseWheelDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnMouseWheelDown(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnMouseWheelDown(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseWheelUpDownEvent get_OnMouseWheelDown()
        {
            TMouseWheelUpDownEvent result = MouseWheelDownCallback;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
        {
            MouseWheelDownCallback = Value;
        }

        public event TMouseWheelUpDownEvent OnMouseWheelUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnMouseWheelUp(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnMouseWheelUp(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TMouseWheelUpDownEvent get_OnMouseWheelUp()
        {
            TMouseWheelUpDownEvent result = MouseWheelUpCallback;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
        {
            MouseWheelUpCallback = Value;
        }

        public event TNotifyEvent OnMouseLeave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnMouseLeave(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnMouseLeave(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnMouseLeave()
        {
            TNotifyEvent result = MouseLeaveCallback;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseLeave(TNotifyEvent Value)
        {
            MouseLeaveCallback = Value;
        }
        #endregion
        //--------------------------------------------------------------------------------
        #region Constructors and Destructors

        static TExtendedPaintBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(mapctrls.Units.mapctrls).TypeHandle);
        }

        /// <summary>
        /// Passes the owner to the base paint box and does nothing else, so every callback starts
        /// null and the accumulator starts at zero.
        /// </summary>
        public TExtendedPaintBox(Component AOwner) : base(AOwner)
        {

        }
        #endregion
    }
    #endregion
}
