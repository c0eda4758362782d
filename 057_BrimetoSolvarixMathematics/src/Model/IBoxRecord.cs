/*
 * Stores an integer rectangle as separate left, bottom, right and top edges, with constructors for
 * an explicit box, a copy of another box and an inverted starting box.
 */
using System;
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Mathematics.Model
{
    public class IBoxRecord
    {
        public int Left { get; set; }
        public int Bottom { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }

        /// <summary>
        /// Sets Left and Bottom to Int32.MaxValue and Right and Top to Int32.MinValue, so the box
        /// starts with Left greater than Right and Bottom greater than Top.
        /// </summary>
        public IBoxRecord(Boolean prime)
        {
            Left = Int32.MaxValue;
            Bottom = Int32.MaxValue;
            Right = Int32.MinValue;
            Top = Int32.MinValue;
        }
        public IBoxRecord(int l, int b, int r, int t)
        {
            Left = l;
            Bottom = b;
            Top = t;
            Right = r;
        }

        public IBoxRecord(IBoxRecord ibox)
        {
            Left = ibox.Left;
            Bottom = ibox.Bottom;
            Top = ibox.Top;
            Right = ibox.Right;
        }

        /// <summary>
        /// Copies all four edges from ibox, the same assignment the copy constructor makes.
        /// </summary>
        public void CopyFrom(IBoxRecord ibox)
        {
            Left = ibox.Left;
            Bottom = ibox.Bottom;
            Top = ibox.Top;
            Right = ibox.Right;
        }
    }

}
