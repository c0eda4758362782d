using System;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// Numbering order of a page: conversion from the stored number and comparison of positions.
    /// </summary>
    public static class OrderInPageExt
    {
        private const double Tolerance = 1.0e-6;

        /// <summary>Numbering runs to the right (every order except right-to-left).</summary>
        public static bool IsLeftToRight(this OrderInPage order)
        {
            return order != OrderInPage.RightToLeft;
        }

        /// <summary>Numbering runs upward (only bottom-to-top).</summary>
        public static bool IsBottomToTop(this OrderInPage order)
        {
            return order == OrderInPage.BottomToTop;
        }

        public static OrderInPage ToEnum(this int value)
        {
            return Enum.IsDefined(typeof(OrderInPage), value) ? (OrderInPage)value : OrderInPage.Horizontal;
        }

        public static OrderInPage ToEnum(this short value)
        {
            return ToEnum((int)value);
        }

        /// <summary>
        /// The direction of the line from this point to the other: its longer axis decides.
        /// </summary>
        public static OrderInPage GetOrderEnumByPoints(this Point3d from, Point3d to)
        {
            double dx = to.X - from.X;
            double dy = to.Y - from.Y;
            if (Math.Abs(dx) >= Math.Abs(dy))
            {
                return dx >= 0 ? OrderInPage.LeftToRight : OrderInPage.RightToLeft;
            }
            return dy <= 0 ? OrderInPage.TopToBottom : OrderInPage.BottomToTop;
        }

        public static int CompareOrder(this OrderInPage order, Point3d src, Point3d dst)
        {
            int x = Compare(src.X, dst.X);
            int y = -Compare(src.Y, dst.Y);
            switch (order)
            {
                case OrderInPage.Vertical:
                    return x != 0 ? x : y;
                case OrderInPage.LeftToRight:
                    return x != 0 ? x : y;
                case OrderInPage.RightToLeft:
                    return x != 0 ? -x : y;
                case OrderInPage.TopToBottom:
                    return y != 0 ? y : x;
                case OrderInPage.BottomToTop:
                    return y != 0 ? -y : x;
                default:
                    return y != 0 ? y : x;
            }
        }

        /// <summary>
        /// Points in different areas of the page's separators follow the order of their areas.
        /// </summary>
        public static int CompareOrder(this OrderInPage order, Point3d src, Point3d dst, SeparatedArea separatedArea)
        {
            if (separatedArea != null)
            {
                // Area indices grow upward, so the area rows are compared from the top by negating Y.
                var srcArea = separatedArea.GetAreaPos(src);
                var dstArea = separatedArea.GetAreaPos(dst);
                int area = order.CompareOrder(new Point3d(srcArea.X, -srcArea.Y, 0), new Point3d(dstArea.X, -dstArea.Y, 0));
                if (area != 0)
                {
                    return area;
                }
            }
            return order.CompareOrder(src, dst);
        }

        /// <summary>
        /// Extents compare by their upper-left corner.
        /// </summary>
        public static int CompareOrder(this OrderInPage order, Extents3d src, Extents3d dst, SeparatedArea separatedArea = null)
        {
            return order.CompareOrder(UpperLeft(src), UpperLeft(dst), separatedArea);
        }

        public static int CompareOrder(this OrderInPage order, WireElement src, WireElement dst)
        {
            return order.CompareOrder(src.GetWireBounds(), dst.GetWireBounds());
        }

        public static int CompareOrder(this OrderInPage order, WireElement src, WireElement dst, SeparatedArea separatedArea)
        {
            return order.CompareOrder(src.GetWireBounds(), dst.GetWireBounds(), separatedArea);
        }

        private static Point3d UpperLeft(Extents3d ext)
        {
            return new Point3d(ext.MinPoint.X, ext.MaxPoint.Y, 0);
        }

        private static int Compare(double a, double b)
        {
            return Math.Abs(a - b) <= Tolerance ? 0 : a.CompareTo(b);
        }
    }
}
