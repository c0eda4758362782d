/*
 * Describes one cached image and the cross-section frames marked on it, with a file path and
 * save/load logic for each. Every cache path starts from GetShortFilename, which joins the image
 * ID with the original file's extension. Frames are created, selected and deleted through this
 * object, which stays their owner. SaveToDisk writes an ImageInfo > Frame > Line > Pt XML tree,
 * LoadFromDisk rebuilds the frame list from such a tree, and Clone copies the image and its frames
 * into a new owner.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows;
using System.IO;
using Brimeto.Sdk.Alignment;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Model;
using Brimeto.Vis.Tools;

namespace Brimeto.Vis.UI.PdfCommands
{
	/// <summary>
	/// Fields are public and are read and set directly by other code, so the path helpers and
	/// SaveToDisk always use the current values.
	/// </summary>
	public class CImageInfo : DependencyObject
	{
		public string m_sOriginalFilename;
		public List<CCrossSectionData> m_oCrossSections = new List<CCrossSectionData>();
		public Guid m_nImageID = Guid.Empty;
		public double m_nImageWidth = 1.0;
		public double m_nImageHeight = 1.0;
		public double m_nRotation = 0.0;

		/// <summary>
		/// May be null even when frames exist; GetSelectedFrame then picks the first frame and
		/// keeps it here.
		/// </summary>
		protected CCrossSectionData m_oSelectedFrame = null;

		public virtual string GetImagePath()
		{
			try
			{
				// Any exception, such as an unavailable cache, gives null instead of a path.
				return Path.Combine(CImageCache.Get().GetCacheFolder(), this.GetShortFilename());
			}
			catch (Exception) { return null; }
		}

		public virtual string GetImageInfoPath()
		{
			try
			{
				// ChangeExtension replaces only the last extension and adds the dot itself, so
				// "{id}_.pdf" becomes "{id}_.xml.xml".
				return Path.ChangeExtension(this.GetImagePath(), "xml.xml");
			}
			catch (Exception) { return null; }
		}

		public virtual string GetThumbnailPath()
		{
			try
			{
				return Path.Combine(CImageCache.Get().GetThumbnailFolder(), this.GetShortFilename());
			}
			catch (Exception) { return null; }
		}

		public virtual string GetDisplayName()
		{
			try
			{
				// Drops the directory part, so "C:\plans\a.pdf" shows as "a.pdf".
				return Path.GetFileName(m_sOriginalFilename);
			}
			catch (Exception) { return null; }
		}

		public virtual string GetShortFilename()
		{
			try
			{
				// For "plan.pdf" this is ".pdf", so the result is "{guid-in-braces}_.pdf"; a name
				// with no extension gives "{guid}_". Trim removes only slash characters, not the
				// dot.
				string sExt = Path.GetExtension(m_sOriginalFilename);
				sExt = sExt.Trim('/');
				return m_nImageID.ToString("B") + "_" + sExt;
			}
			catch (Exception) { return null; }
		}

		public virtual string GetVectorDataPath()
		{
			try
			{
				// Same stem as the image, for example "{id}_.ADATA" next to "{id}_.pdf".
				return Path.ChangeExtension(this.GetImagePath(), ".ADATA");
			}
			catch (Exception) { return null; }
		}

		public virtual void DeleteFrame(CCrossSectionData oData)
		{
			// Clears the selection first so that GetSelectedFrame falls back to the first
			// remaining frame and not a removed one.
			if (m_oSelectedFrame == oData)
			{
				m_oSelectedFrame = null;
			}
			m_oCrossSections.Remove(oData);

		}

		public virtual CCrossSectionData CreateCrossSectionData()
		{
			// The new frame gets this object as its owner and goes to the end of the list.
			var oData = new CCrossSectionData(this);
			m_oCrossSections.Add(oData);
			return oData;
		}

		public virtual void SelectFrame(CCrossSectionData oData)
		{
			// Frames not in this image's list are ignored, and the current selection stays as it
			// was.
			if (!m_oCrossSections.Contains(oData))
			{
				return;
			}
			m_oSelectedFrame = oData;
		}

		public virtual CCrossSectionData GetSelectedFrame()
		{
			// Lazy default: an empty list returns null, otherwise the first frame is stored and so
			// becomes the saved selection.
			if((m_oSelectedFrame == null) && (m_oCrossSections.Count > 0))
			{
				m_oSelectedFrame = m_oCrossSections[0];
			}
			return m_oSelectedFrame;
		}

		public virtual CResult SaveToDisk()
		{
			try
			{
				XmlWriter oXmlWriter;
				StringBuilder sb = new StringBuilder();
				// The XML is built in memory, so an exception before the write below leaves the
				// existing file untouched.
				oXmlWriter = XmlWriter.Create(sb);
				oXmlWriter.WriteStartElement("ImageInfo");
				oXmlWriter.WriteAttributeString("ImageID", m_nImageID.ToString());
				oXmlWriter.WriteAttributeString("Rotation", m_nRotation.ToString());
				oXmlWriter.WriteAttributeString("OriginalFilename", m_sOriginalFilename);
				oXmlWriter.WriteAttributeString("Width", m_nImageWidth.ToString());
				oXmlWriter.WriteAttributeString("Height", m_nImageHeight.ToString());
				// Reads the field, not GetSelectedFrame, so a selection that was never resolved is
				// left out of the file.
				if (m_oSelectedFrame != null)
				{
					oXmlWriter.WriteAttributeString("SelectedFrameID", m_oSelectedFrame.m_nFrameID.ToString());
				}
				foreach (var oCrossSection in m_oCrossSections)
				{
					oXmlWriter.WriteStartElement("Frame");
					oXmlWriter.WriteAttributeString("FrameID", oCrossSection.m_nFrameID.ToString());
					oXmlWriter.WriteAttributeString("GridLeft", oCrossSection.m_nGridLeft.GetValueAsString());
					oXmlWriter.WriteAttributeString("GridTop", oCrossSection.m_nGridTop.GetValueAsString());
					oXmlWriter.WriteAttributeString("GridRight", oCrossSection.m_nGridRight.GetValueAsString());
					oXmlWriter.WriteAttributeString("GridBottom", oCrossSection.m_nGridBottom.GetValueAsString());
					oXmlWriter.WriteAttributeString("Station", oCrossSection.m_nStation.GetValueAsString());
					oXmlWriter.WriteAttributeString("CanvasLeft", oCrossSection.m_oCanvasRect.Left.ToString());
					oXmlWriter.WriteAttributeString("CanvasTop", oCrossSection.m_oCanvasRect.Top.ToString());
					oXmlWriter.WriteAttributeString("CanvasWidth", oCrossSection.m_oCanvasRect.Width.ToString());
					oXmlWriter.WriteAttributeString("CanvasHeight", oCrossSection.m_oCanvasRect.Height.ToString());
					foreach (var oLine in oCrossSection.m_oLineData)
					{
						oXmlWriter.WriteStartElement("Line");
						oXmlWriter.WriteAttributeString("LayerName", oLine.m_sLayerName);
						oXmlWriter.WriteAttributeString("CyrarexLayerName", (oLine.m_sCyrarexLayerName != null) ? (oLine.m_sCyrarexLayerName) : ("")); //legacy style naming in old projects will be nulls.
						oXmlWriter.WriteAttributeString("CyrarexLayerSerialNum", (oLine.m_nCyrarexLayerSerialNum).ToString());
						oXmlWriter.WriteAttributeString("LayerID", oLine.m_nLayerID.ToString());
						
						foreach (var oPoint in oLine.m_oPoints)
						{
							oXmlWriter.WriteStartElement("Pt");
							oXmlWriter.WriteAttributeString("X", oPoint.m_nX.ToString());
							oXmlWriter.WriteAttributeString("Y", oPoint.m_nY.ToString());
							// The point type is stored as its integer value and cast back to
							// POINTTYPE on load.
							oXmlWriter.WriteAttributeString("Type", ((int)oPoint.m_nType).ToString());
							oXmlWriter.WriteAttributeString("Label", (oPoint.m_sLabel != null) ? (oPoint.m_sLabel) : (""));
							oXmlWriter.WriteAttributeString("PointID", oPoint.m_nPointID.ToString());
							oXmlWriter.WriteEndElement();
						}
						oXmlWriter.WriteEndElement();
					}
					oXmlWriter.WriteEndElement();
				}
				oXmlWriter.WriteEndElement();
				oXmlWriter.Flush();

				string xml = sb.ToString();
				// Overwrites any existing file, written as UTF-16 text.
				File.WriteAllText(this.GetImageInfoPath(), sb.ToString(), Encoding.Unicode);
				return CResult.Success;
			}
			catch (Exception oException)
			{
				// Errors are returned as a CResult, not thrown, so callers must check the result.
				return CResult.FromException(oException);
			}
		}

		public virtual CResult LoadFromDisk(string sFilename)
		{
			try
			{
				// Whatever extension the caller passes is replaced, so "dir/b.pdf" is read as
				// "dir/b.ADATA".
				sFilename = Path.ChangeExtension(sFilename, ".ADATA");
				XmlNode oImageInfoNode;
				{
					XmlDocument oDoc = new XmlDocument();
					oDoc.Load(sFilename);
					oImageInfoNode = oDoc.SelectSingleNode("/ImageInfo");
				}
				// Each read passes a fallback value as its second argument for use when the
				// attribute is missing.
				m_sOriginalFilename = oImageInfoNode.GetAttribute<string>("OriginalFilename",(string)null);
				Guid oSelectedFrame = oImageInfoNode.GetAttribute<Guid>("SelectedFrameID",Guid.Empty);
				// The frame list is emptied before it is filled again, so a load replaces the
				// frames and does not add to them.
				m_oCrossSections.Clear();
				m_nImageID = oImageInfoNode.GetAttribute<Guid>("ImageID",Guid.Empty);
				m_nImageWidth = oImageInfoNode.GetAttribute<double>("Width",1.0);
				m_nImageHeight = oImageInfoNode.GetAttribute<double>("Height",1.0);
				m_nRotation = oImageInfoNode.GetAttribute<double>("Rotation",1.0);

				foreach (XmlNode oFrameNode in oImageInfoNode.SelectNodes("Frame"))
				{
					var oFrame = new CCrossSectionData(this);
					oFrame.m_nFrameID = oFrameNode.GetAttribute<Guid>("FrameID",Guid.Empty);
					oFrame.m_oCanvasRect = new Rect(
						oFrameNode.GetAttribute<double>("CanvasLeft",1.0),
						oFrameNode.GetAttribute<double>("CanvasTop",1.0),
						oFrameNode.GetAttribute<double>("CanvasWidth",1.0),
						oFrameNode.GetAttribute<double>("CanvasHeight",1.0));
					oFrame.m_nGridTop.SetValue(oFrameNode.GetAttribute<double>("GridTop",1.0),false);
					oFrame.m_nGridLeft.SetValue(oFrameNode.GetAttribute<double>("GridLeft",1.0),false);
					oFrame.m_nGridBottom.SetValue(oFrameNode.GetAttribute<double>("GridBottom",1.0),false);
					oFrame.m_nGridRight.SetValue(oFrameNode.GetAttribute<double>("GridRight",1.0),false);
					oFrame.m_nStation.SetValue(oFrameNode.GetAttribute<double>("Station",1.0),false);

					oFrame.m_oLineData.Clear();
					
					// Lines are read from a Layers child of each frame, not from direct children.
					foreach (XmlNode oLineNode in oFrameNode.SelectNodes("Layers/Line"))
					{
						var oLine = new CLineData(oFrame);
						oLine.m_nLayerID = oLineNode.GetAttribute<Guid>("LayerID",Guid.Empty);
						oLine.m_sLayerName = oLineNode.GetAttribute<string>("LayerName",(string)null);
						oLine.m_sCyrarexLayerName = oLineNode.GetAttribute<string>("CyrarexLayerName", (string)null);
						oLine.m_nCyrarexLayerSerialNum = oLineNode.GetAttribute<uint>("CyrarexLayerSerialNum", (uint)0);

						oLine.m_oPoints.Clear();
						
						foreach (XmlNode oPointNode in oLineNode.SelectNodes("Pt"))
						{
							var oPoint = new CPointData();
							oPoint.m_nX = oPointNode.GetAttribute<double>("X",1.0);
							oPoint.m_nY = oPointNode.GetAttribute<double>("Y",1.0);
							oPoint.m_nType = (POINTTYPE)oPointNode.GetAttribute<int>("Type",0);
							oPoint.m_nPointID = oPointNode.GetAttribute<Guid>("PointID",Guid.Empty);
							oPoint.m_sLabel = oPointNode.GetAttribute<string>("Label",(string)null);
							oLine.m_oPoints.Add(oPoint);
						}
						oFrame.m_oLineData.Add(oLine);
					}
					m_oCrossSections.Add(oFrame);
					// Restores the selection by matching IDs; with no SelectedFrameID attribute,
					// Guid.Empty matches only frames whose own ID is empty.
					if(oFrame.m_nFrameID == oSelectedFrame)
					{
						m_oSelectedFrame = oFrame;
					}
				}
				return CResult.Success;
			}
			catch(Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		public virtual CImageInfo Clone()
		{
			// The selection is not copied, so the clone's GetSelectedFrame resolves to its first
			// frame. Each frame is cloned with the new object as owner.
			var oNewInfo = new CImageInfo();
			oNewInfo.m_nImageWidth = m_nImageWidth;
			oNewInfo.m_nImageID = m_nImageID;
			oNewInfo.m_nImageHeight = m_nImageHeight;
			oNewInfo.m_nRotation = m_nRotation;
			oNewInfo.m_sOriginalFilename = m_sOriginalFilename;
			foreach (CCrossSectionData oCrossSection in m_oCrossSections)
			{
				oNewInfo.m_oCrossSections.Add(oCrossSection.Clone(oNewInfo));
			}
			return oNewInfo;
		}

		public virtual bool HasVectorData()
		{
			// GetVectorDataPath returns null on error, and File.Exists returns false for null, so
			// a failed path lookup reads as no vector data.
			return File.Exists(GetVectorDataPath());
		}
	}
}
