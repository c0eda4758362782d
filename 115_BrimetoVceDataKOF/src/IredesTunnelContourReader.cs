/*
 * Builds tunnel shape templates from IREDES XML contour files and caches them per shape name.
 * Provide is the entry point: for a name it has not seen, it loads the matching XML file and reads
 * its profile points into one new tunnel shape inside a new template on the tunnel. It records the
 * new template's serial number in the raw data block and returns the cached template on later
 * calls. Each point's "richtung" value decides whether the segment to the next point is straight
 * or an arc.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using System.IO;
using System.Linq;
using System.Xml;

namespace Brimeto.Vce.Data.KOF
{
    // Hinweis:
    // Die Versionsnummern der IREDES-Dateien sind bewusst von denen der allgemeinen Schnittstelle abgekoppelt, da in der allgemeinen Datenschnittstelle immer die neueste Version verwendet wird. Die IREDES-Schnittstelle dagegen wird von mehreren Programmen eingelesen, von denen noch nicht alle auf dem neuesten Stand sind. Ein gemeinsamer Datenaustauch ist daher in vielen Fäll nur möglich, wenn die IREDES Schnittstelle auf dem aktuellen Stand bleibt.
    internal class IredesTunnelContourReader
    {
        private string m_FilePathBase;

        private RawDataBlock m_RawDataBlock;

    	private Brimeto.Vce.Alignment.Tunnel.Tunnel m_Tunnel;

        NumberFormatInfo NumberFormat = new NumberFormatInfo { NumberDecimalSeparator = "." };

        /// <summary>
        /// Keyed by the requested shape name, not by the template name, which may get a numeric
        /// suffix on creation.
        /// </summary>
        Dictionary<string, TunnelShapeTemplate> m_ShapeTemplates = new Dictionary<string, TunnelShapeTemplate>();

    	public IredesTunnelContourReader( string filePathBase, RawDataBlock rawDataBlock, Brimeto.Vce.Alignment.Tunnel.Tunnel tunnel )
		{
			m_FilePathBase = filePathBase;
			m_RawDataBlock = rawDataBlock;
    		m_Tunnel = tunnel;
    	}

    	/// <summary>
    	/// A repeated name returns the cached template, so each file is read once and its serial
    	/// number is added to the raw data block only once per name.
    	/// </summary>
    	internal TunnelShapeTemplate Provide( string shapeName )
    	{
            if (!m_ShapeTemplates.ContainsKey(shapeName))
		    {
                string xmlFilePath = Path.Combine(m_FilePathBase, shapeName + ".XML");

                TunnelShapeTemplate template = ReadXml(xmlFilePath, m_Tunnel);

    			m_ShapeTemplates.Add( shapeName, template );

                m_RawDataBlock.RelatedObjects.Add(((IUnique)template).SerialNumber);
		    }

    		return m_ShapeTemplates[shapeName];
    	}


        /// <summary>
        /// Appends a rising counter until the name is unused; if "A" and "A1" already exist, the
        /// new template is named "A2".
        /// </summary>
        private TunnelShapeTemplate CreateTunnelShapeTemplate( string name, Brimeto.Vce.Alignment.Tunnel.Tunnel tunnel )
        {
			TunnelShapeTemplate[] existingTemplates = tunnel.GetOrCreateShapeTemplateCollection.Templates;

            string baseName = name;
            int i = 1;
            while (existingTemplates.FirstOrDefault(t => t.Name.Equals(name, StringComparison.Ordinal)) != null)
            {
                name = baseName + (i++).ToString();
            }
			return tunnel.GetOrCreateShapeTemplateCollection.CreateNewTemplate( name );
		}

		private TunnelShapeTemplate ReadXml( string xmlFilePath, Brimeto.Vce.Alignment.Tunnel.Tunnel tunnel )
        {
            TunnelShapeTemplate shapeTemplate;
			TunnelShapeBase tunnelShape;

            XmlDocument doc = new XmlDocument();
            doc.Load( xmlFilePath );

			XmlNodeList dataPacks = doc.GetElementsByTagName( "DATEN_DATAPACK" );
			// Exactly one data pack is accepted; zero or several throw, and Provide then caches
			// nothing for that name.
			if ( dataPacks.Count != 1 )
			{
				throw new Exception( "Unexpected dataPack count in IREDES tunnel file: " + xmlFilePath );
			}

			// Searched across the whole document, and only the first match is used.
			string shapeName = doc.GetElementsByTagName("daten_name")[0].InnerText;

			shapeTemplate = CreateTunnelShapeTemplate( shapeName, tunnel );
        	tunnelShape = shapeTemplate.CreateTunnelShape("TS" );

			int nodeIndex = 0;
			// Holds the previous point's computed value, because each node takes its radius and
			// segment type from the point before it.
			double lastStrahlSpannenAngle = 0.0;

        	foreach ( XmlElement profilDatum in ( (XmlElement)dataPacks[0] ).GetElementsByTagName( "PF_DATUM" ) )
			{
                XmlElement gkDatum = profilDatum.ChildNodes[0] as XmlElement;

                double easty = Convert.ToDouble( gkDatum.GetElementsByTagName( "y" )[0].InnerText, NumberFormat );
                double north = Convert.ToDouble( gkDatum.GetElementsByTagName( "x" )[0].InnerText, NumberFormat );
                double strahlenRichtungWinkel = Convert.ToDouble( profilDatum.GetElementsByTagName( "richtung" )[0].InnerText, NumberFormat );
                // A "richtung" of 8 gives 50 here, while 0 stays 0, which later marks a straight
                // segment.
                double strahlenSpannenAngle1 = strahlenRichtungWinkel==0 ? 0: 400.0/strahlenRichtungWinkel;

                TunnelShapeNode node = new TunnelShapeNode();

				// The first node has no predecessor, so it gets the closed segment type and a
				// radius of 0.
				if ( nodeIndex==0 )
					node.SegmentType = SegmentType.LastSegmentClosed;
				else
					node.SegmentType = lastStrahlSpannenAngle == 0.0 ? SegmentType.StraightLine : SegmentType.Arc;

				node.Location = new Point3D( easty, north );
		        node.Radius = lastStrahlSpannenAngle;

				node.TunnelShape = tunnelShape;

				tunnelShape.Add( node );

				lastStrahlSpannenAngle = strahlenSpannenAngle1;
				nodeIndex++;
			}

			// With a single point, the node from CreateNode is placed on the same location so that
			// the last point's value still defines a segment.
			if ( tunnelShape.NodeCount == 1 ) // Only one point. Add a second node using the last angle.
			{
				TunnelShapeNode node2 = tunnelShape.CreateNode();
				node2.Location = tunnelShape.GetNode( 0 ).Location;
				node2.Radius = lastStrahlSpannenAngle;
				node2.SegmentType = lastStrahlSpannenAngle == 0.0 ? SegmentType.StraightLine : SegmentType.Arc;
			}
			return shapeTemplate;
        }
    }
}
