// Stand-in for Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.Interfaces.UI
{
    public interface IViewNativeDrawingInstructions : IDisposable
    {
        void DrawLine(Point from, Point to);
        void DrawLine(Point from, Point to, int width, bool dashed);
        void DrawLine(Point3D from, Point3D to);
        void DrawLine(Point3D from, Point3D to, int width, bool dashed);
        void DrawLine(Point[] points);
        void DrawLine(Point3D[] points);
        void DrawArc(double left, double top, double right, double bottom, double startX, double startY, double endX, double endY);
        void DrawArc(double left, double top, double right, double bottom, double startX, double startY, double endX, double endY, int width, bool dashed);
        void DrawText(Point anchor, string text);
        void DrawText(Point3D anchor, string text);
        void DrawCubicBezierCurve(Point3D start, Point3D control1, Point3D control2, Point3D end);
        void DrawEllipticArc(Point3D center, Point3D majorAxis, Point3D minorAxis, double startAngle, double endAngle);
            void DrawLine(Point3D[] points, int width, bool dashed);
        void DrawLine(Point[] points, int width, bool dashed);
}
}
