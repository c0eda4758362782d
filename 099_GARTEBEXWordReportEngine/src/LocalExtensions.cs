/*
 * Joins strings, and lets an OpenXML part's XML be edited as one cached XDocument and written
 * back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;

namespace GARTEBEX.WordReportEngine
{
	internal static class LocalExtensions
	{
		public static string StringConcatenate(this IEnumerable<string> source)
		{
			var sb = new StringBuilder();
			foreach (var s in source)
				sb.Append(s);
			return sb.ToString();
		}

		public static XDocument GetXDocument(this OpenXmlPart part)
		{
			// The tree is cached as an annotation, so later calls return the same instance and
			// edits accumulate until PutXDocument.
			XDocument xmlDocument = part.Annotation<XDocument>();
			if (xmlDocument != null)
				return xmlDocument;

			using (XmlReader xr = XmlReader.Create(new StreamReader(part.GetStream())))
				xmlDocument = XDocument.Load(xr);
			part.AddAnnotation(xmlDocument);
			return xmlDocument;
		}

		public static void PutXDocument(this OpenXmlPart part)
		{
			XDocument xmlDocument = part.GetXDocument();
			if (xmlDocument == null)
				return;

			// FileMode.Create replaces the part's previous content with the cached tree.
			using (XmlWriter w = XmlWriter.Create(part.GetStream(FileMode.Create, FileAccess.Write)))
				xmlDocument.Save(w);
		}
	}
}
