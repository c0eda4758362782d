/*
 * Numeric up-down control that raises an UpDown event before each step, so a handler can replace
 * or suppress the default increment by setting Handled.
 */
using System;
using System.Windows.Forms;

namespace EVNETO.GUI.Control
{
    public class CustomNumericUpDown : NumericUpDown
    {
        public delegate void UpDownEventHandler(object sender, UpDownEventArgs e);

        public event UpDownEventHandler UpDown;

        public override void DownButton()
        {
            UpDownEventArgs e = new UpDownEventArgs(false);
            // A fresh args object per press starts with Handled false, and the base step runs only
            // if no handler set it to true.
            if (this.UpDown != null)
            {
                this.UpDown(this, e);
            }

            if (!e.Handled)
            {
                base.DownButton();
            }
        }

        public override void UpButton()
        {
            UpDownEventArgs e = new UpDownEventArgs(true);
            if (this.UpDown != null)
            {
                this.UpDown(this, e);
            }

            if (!e.Handled)
            {
                base.UpButton();
            }
        }

        public class UpDownEventArgs : EventArgs
        {
            /// <summary>
            /// Direction of the press: true from UpButton, false from DownButton, fixed by the
            /// internal constructor.
            /// </summary>
            private readonly bool up;
            internal UpDownEventArgs(bool up)
            {
                this.Handled = false;
                this.up = up;
            }

            public bool Handled { get; set; }

            public bool Up
            {
                get
                {
                    return this.up;
                }
            }
        }
    }
}
