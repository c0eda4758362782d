/*
 * Imports a tunnel cross-section from a line-based text file into the project's first tunnel. Run
 * walks the file once: a "Titel" line names the template, each "Ursprung" line starts a new shape
 * node, "Polyline" sets that node's location and "Radius" sets its segment radius. After the file
 * ends, a closing node back at the first node's location is appended, and the shape's serial
 * number is recorded on the imported raw data block. GetTunnelCorridor makes sure a corridor and a
 * tunnel exist before templates are looked up or created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Data.KOF
{
	public class ApdReader
	{
		private IProject Project;
		private IImportInformation ImportInfo;
		private string importPath;
		/// <summary>
		/// Parses with "." as the decimal separator whatever the machine culture is.
		/// </summary>
		private readonly NumberFormatInfo provider = new NumberFormatInfo
		{
			NumberDecimalSeparator = "."
		};
		private RawDataBlock importedBlock;

		public ApdReader(string fileName, IProject iProject, IImportInformation importInformation, RawDataBlock importedFile)
		{
			this.importPath = fileName;
			this.ImportInfo = importInformation;
			this.importedBlock = importedFile;
			this.Project = iProject;
		}

		public void Run()
		{
			// Called first so that a corridor with at least one tunnel exists before the template
			// is created.
			this.GetTunnelCorridor();
			double previousRadius = 0;
			using (StreamReader streamReader = new StreamReader(this.importPath))
			{
				string text = streamReader.ReadLine();
				TunnelShapeTemplate template = this.CreateTemplate("temp_");
				TunnelShapeBase shape = template.CreateTunnelShape("shape_1");
				TunnelShapeNode currentNode = null;
				TunnelShapeNode previousNode = null;
				while (text != null)
				{
					string[] parts = text.Split(' ');
					if (text.StartsWith("Titel"))
					{
						// The name is made unique against existing templates, so a repeated title
						// gets a number appended.
						template.Name = this.GetUniqueTemplateName(parts[1].Trim());
					}
					else if (text.StartsWith("Ursprung"))
					{
						previousNode = currentNode;
						currentNode = shape.CreateNode();
					}
					else if (text.StartsWith("Polyline"))
					{
						double[] coordinates = this.ParseNumbers(parts[1].Trim());
						double x = coordinates[0];
						double y = coordinates[1];
						currentNode.Location = new Point3D(x, y);
					}
					else if (text.StartsWith("Radius"))
					{
						// The node receives the radius from the previous "Radius" line, and this
						// value is held for the next node. The first node is always None; a held
						// radius within 0.0001 of zero gives Line, otherwise Arc.
						double radius = Convert.ToDouble(parts[1].Trim(), this.provider);
						currentNode.Radius = previousRadius;
						currentNode.SegmentType = (previousNode == null) ? SegmentType.None : (DoubleComparer.Equals(0.0, previousRadius, 0.0001) ? SegmentType.Line : SegmentType.Arc);
						previousRadius = radius;
					}
					text = streamReader.ReadLine();
				}
				// A single node is closed with the last radius read.
				if (shape.NodeCount == 1)
				{
					TunnelShapeNode closingNode = shape.CreateNode();
					closingNode.Radius = previousRadius;
					closingNode.Location = shape.GetNode(0).Location;
					closingNode.SegmentType = DoubleComparer.Equals(0.0, closingNode.Radius, 0.0001) ? SegmentType.Line : SegmentType.Arc;
				}
				else
				{
					// With more nodes, the closing node takes the second node's radius.
					TunnelShapeNode node = shape.GetNode(1);
					TunnelShapeNode closingNode = shape.CreateNode();
					closingNode.Location = shape.GetNode(0).Location;
					closingNode.Radius = node.Radius;
					closingNode.SegmentType = DoubleComparer.Equals(0.0, closingNode.Radius, 0.0001) ? SegmentType.Line : SegmentType.Arc;
				}
				this.importedBlock.RelatedObjects.Add(shape.SerialNumber);
			}
		}

		private string GetUniqueTemplateName(string baseName)
		{
			// Checks only the first tunnel's templates, ignoring case. If "Shape" and "Shape1"
			// exist, the loop returns "Shape2".
			TunnelShapeTemplate[] templates = this.GetTunnelCorridor().GetOrCreateTunnelCollection.Tunnels[0].GetOrCreateShapeTemplateCollection.Templates;
			int num = 1;
			string pName = baseName;
			while (templates.FirstOrDefault((TunnelShapeTemplate t) => t.Name.Equals(pName, StringComparison.OrdinalIgnoreCase)) != null)
			{
				pName = baseName + num++;
			}
			return pName;
		}

		private TunnelShapeTemplate CreateTemplate(string name)
		{
			TunnelCorridor corridor = this.GetTunnelCorridor();
			_ = corridor.GetOrCreateTunnelCollection.Tunnels[0].GetOrCreateShapeTemplateCollection.Templates;
			name = this.GetUniqueTemplateName(name);
			return corridor.GetOrCreateTunnelCollection.Tunnels[0].GetOrCreateShapeTemplateCollection.CreateNewTemplate(name);
		}

		/// <summary>
		/// Collects runs of digits, '-', '.' and 'E' into numbers; any other character ends a run.
		/// For example, "(12.5,-3)" yields [12.5, -3].
		/// </summary>
		private double[] ParseNumbers(string value)
		{
			string text = "";
			List<double> list = new List<double>();
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if (Regex.IsMatch(c.ToString(), "[0-9-]") || c == '.' || c == 'E')
				{
					text += c.ToString();
				}
				else if (text != "")
				{
					list.Add(Convert.ToDouble(text, provider));
					text = "";
				}
			}
			// Flushes a number that runs to the end of the string.
			if (text != "")
			{
				list.Add(Convert.ToDouble(text, provider));
				text = "";
			}
			return list.ToArray();
		}

		private TunnelCorridor GetTunnelCorridor()
		{
			TunnelCorridor corridor = null;
			// If several corridors exist, the last one found is used.
			foreach (ISnapIn snapIn in this.Project.GetMemberContainer(MandatoryContainers.Alignments))
			{
				if (snapIn is TunnelCorridor)
				{
					corridor = snapIn as TunnelCorridor;
				}
			}
			if (corridor == null)
			{
				corridor = this.Project.GetMemberContainer(MandatoryContainers.Alignments).Add(typeof(TunnelCorridor)) as TunnelCorridor;
			}
			// A new or empty corridor gets a default-named tunnel, so Tunnels[0] can be read
			// afterwards.
			if (!corridor.HasTunnels)
			{
				corridor.GetOrCreateTunnelCollection.CreateNewTunnel(StringTable.TunnelImporter_TunnelDefaultName);
			}
			return corridor;
		}
	}
}
