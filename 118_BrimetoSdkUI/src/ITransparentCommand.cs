using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// InheritedExport makes MEF export every implementation of this interface without needing its
    /// own attribute.
    /// </summary>
    [InheritedExport]
    public interface ITransparentCommand<TControlType, TReturnType> where TControlType : class, ICustomControl
    {
        /// <summary>
        /// Caption is the text shown for the command.
        /// </summary>
        string Caption { get; }
        /// <summary>
        /// GetValue finishes asynchronously with the value the user gives. A null validateInputFunc
        /// and a null cursorHandler are their defaults, so both may be left out.
        /// </summary>
        Task<TReturnType> GetValue(ICommandLineCommandPlatform platform, ICommandLineControl<TControlType> configuredControl, Func<TControlType, bool> validateInputFunc = null, ShowGdiCursorHandler cursorHandler = null);
        /// <summary>
        /// The keyword by which this command is chosen at the command line.
        /// </summary>
        IKeyword Keyword { get; }
    }
    /// <summary>
    /// Cursor Argument
    /// </summary>
    public partial class GdiCursorEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets Cursor Point3D
        /// </summary>
        public Point3D CursorPoint1 { get; set; }
        /// <summary>
        /// Gets or sets Cursor Point3D
        /// </summary>
        public Point3D CursorPoint2 { get; set; }
        /// <summary>
        /// Gets or sets Cursor Shape
        /// </summary>
        public GdiCursorShape CursorShape { get; set; }
        /// <summary>
        /// Gets or sets Cursor Draw Mode
        /// </summary>
        public GdiDrawMode DrawMode { get; set; }
        /// <summary>
        /// Gets or sets Gdi Pen Color
        /// </summary>
        public Color PenColor { get; set; }
        /// <summary>
        /// Gets or sets Gdi Brush Color
        /// </summary>
        public Color BrushColor { get; set; }
    }
}
