// Stands in for SharpVectors (the SVG library for WPF): the box that shows an SVG file. Plain stand-in: no SVG
// renderer is here, so it keeps the file's URI and shows an empty box of its size.
using System;
using System.Windows.Controls;

namespace SharpVectors.Converters
{
    public class SvgViewbox : Viewbox
    {
        /// <summary>
        /// The SVG file to show, relative to the application or absolute.
        /// </summary>
        public Uri Source { get; set; }
    }
}
