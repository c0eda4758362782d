using System;
using System.Collections.Generic;
using System.Windows;
using HorizontalAlignment = Brimeto.Vce.Alignment.HorizontalAlignment;
using VerticalAlignment = Brimeto.Vce.Alignment.VerticalAlignment;
using Spiral = Brimeto.Vce.Geometry.PolySeg.Segment.Spiral;
using Brimeto.Names;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.DiskIO;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Properties;
using Brimeto.Sdk.SurveyCAD;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.IModel.Containers;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.IModel
{
	public partial class IModelImporter : IImporter
	{
		#region Private/Protected Methods

		private bool ConvertAlignmentToLinestrings(IModelAlignment iModelAlignment)
		{
			System.Collections.Generic.List<uint> newSerialNumbers = new System.Collections.Generic.List<uint>();
			System.Collections.Generic.List<ISnapIn> removeThesePVs = new System.Collections.Generic.List<ISnapIn>();

			foreach (ISnapIn iii in iModelAlignment.SnapIns)
			{
				ProfileView pv = iii as ProfileView;
				if (pv != null)
				{
					HorizontalAlignment ha = pv.HorizontalAlignment;
					PolySeg hPolySeg = ha.ComputePolySeg();
					hPolySeg.DeleteZeroLengthSegments();

					foreach (Brimeto.Vce.Alignment.SegmentBase segment in ha.Segments)
					{
						if (segment is Spiral)
						{
							IModel3DCompSettings m3dcs = Model3DCompSettings.ProvideSettingsObject(project);
							if (m3dcs != null)
							{
								hPolySeg = (PolySeg)hPolySeg.Clone();
								hPolySeg.LinearizeSpirals(m3dcs.HorzProximityTolerance);
								hPolySeg.ComputeStationing();
							}

							importInformation.AddMessage(LogReportMessageType.Warning,
							                                  string.Format(
								                                  AssemblyContext.GetResourceString("ConvertedSpirals", true), pv.Name),
							                                  0);
							break;
						}
					}

					VerticalAlignment va1 = pv.FindVertical();	// get "vertical alignment for surface" - this is what cogo generates to display throw station...
					if (va1 != null)
					{
						// create copy of horizontal alignment, trim it to station range of vertical (cloning is done to prevent problems when horizontal
						// alignment is terminated with 'extra' points - e.g. as occurs when horizontal alignment is extended for display)...
						PolySeg hps = (PolySeg)hPolySeg.Clone();

						// create copy of vertical alignment...
						PolySeg vps = va1.ComputePolySeg();
						vps.DeleteZeroLengthSegments();

						if (hps.Break(vps.FirstNode.Point.X, out Segment t1, out Point3D ptTan1) &
						    hps.Break(vps.LastNode.Point.X, out Segment t2, out Point3D ptTan2))
						{
							hps.TrimAtBreaks();
						}
						else
						{
							// hide the nodes outside the station range of the vertical, then trim...
							for (Node n1 = hps.FirstNode; n1 != null; n1 = n1.Next)
							{
								if (n1.Station < vps.FirstNode.Point.X - 2 || n1.Station > vps.LastNode.Point.X + 2)
									n1.Visible = false;
							}

							hps.Trim();
						}

						if (hps.NumberOfNodes > 1)
						{
							// craft a HLS to replicate this geometry...
							Linestring hls = (Linestring)project.GetMemberContainer(MandatoryContainers.Cartography).Add(typeof(Linestring));
							importedFile.RelatedObjects.Add(hls.SerialNumber);
							hls.Name = pv.Name;
							hls.Layer = pv.Layer;
							hls.Color = pv.Color;
							hls.LineStyle = ha.LineStyle;
							hls.BeginStation = hps.FirstNode.Station;
							hls.Append(hps, vps, false, true);
							newSerialNumbers.Add(hls.SerialNumber);
						}
					}

					// create linestrings for the remaining dependent vertical alignments also...
					foreach (ISnapIn isi in pv)
					{	// user vertical alignments (correctly positioned for design) need trimming...
						VerticalAlignment va = isi as VerticalAlignment;
						if (va != null && va != va1)
						{	// should only be "user type VerticalAlignments" here (a single "vertical alignment for surface" is dep).
							PolySeg hps = (PolySeg)hPolySeg.Clone();
							PolySeg vps = va.ComputePolySeg();
							vps.DeleteZeroLengthSegments();

							// trim as above...
							if (hps.Break(vps.FirstNode.Point.X, out Segment t1, out Point3D ptTan1) &
							    hps.Break(vps.LastNode.Point.X, out Segment t2, out Point3D ptTan2))
							{
								hps.TrimAtBreaks();
							}
							else
							{
								// hide the nodes outside the station range of the vertical, then trim...
								for (Node n1 = hps.FirstNode; n1 != null; n1 = n1.Next)
								{
									if (n1.Station < vps.FirstNode.Point.X - 2 || n1.Station > vps.LastNode.Point.X + 2)
										n1.Visible = false;
								}

								hps.Trim();
							}

							if (hps.NumberOfNodes > 1)
							{
								// craft a HLS to replicate this geometry...
								Linestring hls = (Linestring)project.GetMemberContainer(MandatoryContainers.Cartography).Add(typeof(Linestring));
								importedFile.RelatedObjects.Add(hls.SerialNumber);
								hls.Name = pv.Name;
								hls.Layer = pv.Layer;
								hls.Color = pv.Color;
								hls.LineStyle = ha.LineStyle;
								hls.BeginStation = hps.FirstNode.Station;
								hls.Append(hps, vps, false, true);
							}
						}
					}

					// and a cloned version for the cartographic horizontal...
					if (va1 == null)
					{
						Linestring hls = (Linestring)project.GetMemberContainer(MandatoryContainers.Cartography).Add(typeof(Linestring));
						importedFile.RelatedObjects.Add(hls.SerialNumber);
						hls.Name = pv.Name;
						hls.Layer = pv.Layer;
						hls.Color = pv.Color;
						hls.LineStyle = ha.LineStyle;
						hls.BeginStation = hPolySeg.BeginStation;
						hls.Append(hPolySeg, null, false, true);
						newSerialNumbers.Add(hls.SerialNumber);
					}

					// remove pv member now...
					project.GetMemberContainer(MandatoryContainers.Cartography).Remove(pv.SerialNumber);
					removeThesePVs.Add(pv);
				}
			}

			foreach (ISnapIn isi in removeThesePVs)
				iModelAlignment.SnapIns.Remove(isi);

			foreach (uint sn in newSerialNumbers)
				iModelAlignment.SnapIns.Add(project.Concordance[sn]);

			return newSerialNumbers.Count > 0;
		}

		#endregion
	}
}
