/*
 * Declares CqVertLineElement, an immutable section, elevation and radius triple, and
 * CqRoadModelLinesWrapper, which walks alignments, horizontal elements and vertical elements with
 * integer cursors. The cursor methods return 1 when they move and 0 when they refuse, leaving the
 * cursor unchanged. The Read methods always return 1. getAdjustment reads a value from the native
 * design model.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Brimeto.Oblerex.Data.Novapoint.Wrapper
{
    public class CqVertLineElement
    {
        public CqVertLineElement(double section, double elevation, double radius)
        {
            this.section = section;
            this.elevation = elevation;
            this.radius = radius;
        }

        public double Section
        {
            get { return section; }
        }
        private double section;
        public double Elevation
        {
            get { return elevation; }
        }
        private double elevation;
        public double Radius
        {
            get { return radius; }
        }
        private double radius;
    }

    public partial class CqRoadModelLinesWrapper
    {
        public unsafe CqRoadModelLinesWrapper()
        {

        }

        /// <summary>
        /// Gets the IsCenterLine.
        /// </summary>
        /// <value>
        /// The IsCenterLine (READ ONLY!).
        /// </value>
        public bool IsCenterLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return isCenterLine; }
        }
        private bool isCenterLine;

        #region Aligmenthandling
        int i_alignment = 0;
        /// <summary>
        /// Skript read() noll-funktion.
        /// </summary>
        /// <returns>1</returns>
        public int Read()
        {
            return 1;
        }

        /// <summary>
        /// Positionerar till föregåend Huvud-alignment record i sekvensen
        /// </summary>
        /// <returns>0 Om positionering utanför filen ELSE 1</returns>
        public int Prev()
        {
            // Steps back one alignment while the index is above zero. For example, from index 1 it
            // moves to 0 and returns 1; a second call returns 0 and the index stays 0.
            int nextOne = i_alignment;

            if (nextOne > 0)
            {
                i_alignment = --nextOne;
                return 1;
            }

            return 0;
        }
        #endregion //Aligmenthandling


        #region Horisontalhandling
        int i_horizontals = 0;
        /// <summary>
        /// Rewinds to zero only when SizeHorizontal() reports elements; when there are none, it
        /// returns 0 and keeps the previous index.
        /// </summary>
        public int HorFirst()
        {
            if (SizeHorizontal() > 0)
            {
                i_horizontals = 0;
                return 1;
            }
            return 0;
        }
        public int HorNext()
        {
            // With three elements and index 2, nextOne is 3, which is not below 3, so it returns 0
            // and the cursor stays on the last element.
            int nextOne = i_horizontals + 1;
            if (nextOne < SizeHorizontal())
            {
                i_horizontals = nextOne;
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Skript read() noll-funktion.
        /// </summary>
        /// <returns>1</returns>
        public int HorRead()
        {
            return 1;
        }

        #endregion //Horisontalhandling


        #region Verticalhandling
        int i_verticals = 0;
        public int VerFirst()
        {
            if (SizeVertical() > 0)
            {
                i_verticals = 0;
                return 1;
            }
            return 0;
        }
        public int VerNext()
        {
            // Mirrors HorNext against SizeVertical(), so the cursor stops on the last vertical
            // element once the count is reached.
            int nextOne = i_verticals + 1;
            if (nextOne < SizeVertical())
            {
                i_verticals = nextOne;
                return 1;
            }
            return 0;
        }

        #endregion //Verticalhandling
        public unsafe double getAdjustment()
        {
            unsafe
            {
                // Goes from the design model to its road model and then to the lines, and reads
                // the adjustment from the lines.
                var _returnValue = Module1.GetAdjustment(Module1.GetLines(Module1.GetRoadModel(aDesignModel)));
                GC.KeepAlive(this);
                return _returnValue;
            }
        }
        /// <summary>
        /// Skript read() noll-funktion.
        /// </summary>
        /// <returns>1</returns>
        public int VerRead()
        {
            return 1;
        }
        /// <summary>
        /// Native design model that getAdjustment starts from.
        /// </summary>
        private unsafe NpDesignModel.CDesignModel* aDesignModel;
    }
}
