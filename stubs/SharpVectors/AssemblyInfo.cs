// Stands in for SharpVectors (the SVG library for WPF): its XAML namespace, which maps to SharpVectors.Converters.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://sharpvectors.codeplex.com/svgc/", "SharpVectors.Converters")]
