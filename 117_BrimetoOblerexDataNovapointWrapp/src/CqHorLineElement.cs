/*
 * Holds one horizontal line element as an immutable value. The constructor copies twelve doubles
 * into private fields, and each field is exposed through a get-only property, so nothing changes
 * after construction.
 */
using System.Linq;

namespace Brimeto.Oblerex.Data.Novapoint.Wrapper
{
    public class CqHorLineElement
    {
        /// <summary>
        /// Parameter order is not property order: dTo comes after dEastTo rather than after dFrom,
        /// and the offsets come last. Callers must pass the values positionally in exactly this
        /// sequence.
        /// </summary>
        public CqHorLineElement(double dElementNo, double dFrom, double dRadiusFrom, double dRadiusTo, double dClothoidParam, double dNorthFrom, double dEastFrom, double dNorthTo, double dEastTo, double dTo, double dOffsetFrom, double dOffsetTo)
        {
            elementNo = dElementNo;
            from = dFrom;
            radiusFrom = dRadiusFrom;
            radiusTo = dRadiusTo;
            clothoidParam = dClothoidParam;
            northFrom = dNorthFrom;
            eastFrom = dEastFrom;
            northTo = dNorthTo;
            eastTo = dEastTo;
            to = dTo;
            offsetFrom = dOffsetFrom;
            offsetTo = dOffsetTo;
        }

        /// <summary>
        /// The element number is stored as a double like every other value here, so callers
        /// comparing it with an integer count work with floating-point values.
        /// </summary>
        public double ElementNo
        {
            get { return elementNo; }
        }
        private double elementNo;
        public double From
        {
            get { return from; }
        }
        private double from;
        public double RadiusFrom
        {
            get { return radiusFrom; }
        }
        private double radiusFrom;
        public double RadiusTo
        {
            get { return radiusTo; }
        }
        private double radiusTo;
        public double ClothoidParam
        {
            get { return clothoidParam; }
        }
        private double clothoidParam;
        public double NorthFrom
        {
            get { return northFrom; }
        }
        private double northFrom;
        public double EastFrom
        {
            get { return eastFrom; }
        }
        private double eastFrom;
        public double NorthTo
        {
            get { return northTo; }
        }
        private double northTo;
        public double EastTo
        {
            get { return eastTo; }
        }
        private double eastTo;
        public double To
        {
            get { return to; }
        }
        private double to;
        public double OffsetFrom
        {
            get { return offsetFrom; }
        }
        private double offsetFrom;
        public double OffsetTo
        {
            get { return offsetTo; }
        }
        private double offsetTo;


    }
}
