/*
 * Embeds an image file into a Word package and rewrites a picture template to display it.
 * Transform resolves the path. AppendImage gets a new image part and relationship id from the
 * supplied callback, fills the part with the file and reads the pixel size. TransformContent then
 * copies the template recursively, fitting extents to the image's aspect ratio, linking the blip
 * and numbering the picture. The picture counter is static and shared by all instances, so
 * PrepareTransformation resets it for each document.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using SkiaSharp;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
	internal class ImageTransformer
	{
		#region Constructors

		public ImageTransformer(string xmlFilePath, Func<ImagePartType, Tuple<ImagePart, string>> funcAddImagePart)
		{
			m_XmlFilePath = xmlFilePath;
			FuncAddImagePart = funcAddImagePart;
		}

		#endregion

		#region Private Member Method

		/// <summary>
		/// Matches the extension case-insensitively; any other extension returns false.
		/// </summary>
		static bool GetImagePartType(string filePath, out ImagePartType imgType)
		{
			imgType = ImagePartType.Bmp;
			string ext = Path.GetExtension(filePath);
			if(string.Compare(ext, ".bmp", true) == 0)
				imgType = ImagePartType.Bmp;
			else if(string.Compare(ext, ".gif", true) == 0)
				imgType = ImagePartType.Gif;
			else if(string.Compare(ext, ".png", true) == 0)
				imgType = ImagePartType.Png;
			else if(string.Compare(ext, ".tif", true) == 0 || 
				string.Compare(ext, ".tiff", true) == 0)
				imgType = ImagePartType.Tiff;
			else if(string.Compare(ext, ".ico", true) == 0)
				imgType = ImagePartType.Icon;
			else if(string.Compare(ext, ".pcx", true) == 0)
				imgType = ImagePartType.Pcx;
			else if(string.Compare(ext, ".jpg", true) == 0 || 
				string.Compare(ext, ".jpeg", true) == 0)
				imgType = ImagePartType.Jpeg;
			else if(string.Compare(ext, ".emf", true) == 0)
				imgType = ImagePartType.Emf;
			else if(string.Compare(ext, ".wmf", true) == 0)
				imgType = ImagePartType.Wmf;
			else
				return false;

			return true;
		}

		/// <summary>
		/// Fails on an unsupported extension or a null callback result; otherwise returns true,
		/// even when the image size stays unknown.
		/// </summary>
		bool AppendImage(string imageFilePath, out int imageWidth, out int imageHeight, out string relationshipId)
		{
			imageWidth = 0;
			imageHeight = 0;
			relationshipId = string.Empty;

			ImagePartType imgType = ImagePartType.Bmp;
			if(!GetImagePartType(imageFilePath, out imgType))
				return false;

			Tuple<ImagePart, string> tuple = FuncAddImagePart(imgType);
			if(tuple == null)
				return false;

			ImagePart mainPart = tuple.Item1;
			relationshipId = tuple.Item2;
			using(FileStream fs = File.Open(imageFilePath, FileMode.Open, FileAccess.Read))
			{
				mainPart.FeedData(fs);
			}

			// If SkiaSharp cannot decode the file, width and height stay 0, so TransformContent
			// leaves the template extents unchanged.
			using(var bmp = SKBitmap.Decode(imageFilePath))
			{
				if(bmp != null)
				{
					imageWidth = bmp.Width;
					imageHeight = bmp.Height;
				}
			}
			return true;
		}

		/// <summary>
		/// Works on a deep copy, so the template stays untouched; each element's name is passed
		/// down as parentName for its children.
		/// </summary>
		object TransformContent(XNode node, string fileName, int width, int height, string parentName, string relationshipId, bool stretchable)
		{
			XElement element = node as XElement;
			if(element != null)
			{
				XElement newElement = new XElement(element);
				if(newElement != null)
				{
					#region wp
					if(newElement.Name == wp + "extent")
					{
						int viewWidth = int.Parse(newElement.Attribute("cx").Value);
						int viewHeight = int.Parse(newElement.Attribute("cy").Value);
						if(width > 0 && height > 0 && viewWidth > 0 && viewHeight > 0)
						{
							// DIP: device-independent pixel, i.e. pixel on a 96 DPI display
							// For a developer one DIP is 1/96th of an inch - always.

							// cx, The horizontal dimension of the picture’s bounding box. (Expressed in EMU)
							// cy, The vertical dimension of the picture’s bounding box. (Expressed in EMU)
							//        914400 EMU is an inch
							//        12700 EMU is a Point

							double documentDpiX = 96, documentDpiY = 96;
							// Example: a 200x100 px image in a 1828800x1828800 box gives a scale
							// of 18288 by height and 9144 by width, so the else branch keeps cx
							// and sets cy to 914400, one inch, halving the height.
							double viewScaleByHeight = (double)viewHeight / height;
							double viewScaleByWidth = (double)viewWidth / width;
							if (viewScaleByHeight < viewScaleByWidth)
                            {
								viewWidth = (int)(viewScaleByHeight * width);
								// If not stretchable and the fitted box exceeds the image's
								// natural size at 96 DPI, that natural size is used instead, at
								// 9525 EMU per pixel; in the example 914400 EMU is 96 px, within
								// 100, so the fit stands.
								if (!stretchable && viewWidth / 12700.0 / 72.0 * documentDpiX > width)
								{
									double emuToDpiFactor = 914400.0 / documentDpiX;
									viewWidth = (int)(width * emuToDpiFactor);
									viewHeight = (int)(height * emuToDpiFactor);
								}
							}
							else
                            {
								viewHeight = (int)(viewScaleByWidth * height);
								if (!stretchable && viewHeight / 12700.0 / 72.0 * documentDpiY > height)
								{
									double emuToDpiFactor = 914400.0 / documentDpiY;
									viewWidth = (int)(width * emuToDpiFactor);
									viewHeight = (int)(height * emuToDpiFactor);
								}
							}
							newElement.Attribute("cx").Value = viewWidth.ToString();
							newElement.Attribute("cy").Value = viewHeight.ToString();
						}
					}
					else if(newElement.Name == wp + "effectExtent")
					{
						newElement.Attribute("r").Value = "0";
						newElement.Attribute("b").Value = "0";
						newElement.Attribute("t").Value = "0";
						newElement.Attribute("l").Value = "0";
					}
					else if(newElement.Name == wp + "docPr")
					{
						// Ids run 1, 2, 3, with names Picture1, Picture2 and so on, from the
						// shared counter after a reset.
						newElement.Attribute("id").Value = (++m_NewPicutreId).ToString();
						newElement.Attribute("name").Value = string.Format("Picture{0}", m_NewPicutreId);
					}
					#endregion wp
					#region a
					else if(newElement.Name == a + "blip")
					{
						newElement.Attribute(r + "embed").Value = relationshipId;
					}
					#endregion a
					#region pic
					else if(newElement.Name == pic + "cNvPr")
					{
						newElement.Attribute("name").Value = fileName;
					}
					#endregion pic
					else if(newElement.Name == a + "ext" && parentName == a + "xfrm")
					{
						// The shape transform's size gets the same aspect fit, without the
						// natural-size cap, and only one of cx or cy changes.
						int viewWidth = int.Parse(newElement.Attribute("cx").Value);
						int viewHeight = int.Parse(newElement.Attribute("cy").Value);
						if(width > 0 && height > 0 && viewWidth > 0 && viewHeight > 0)
						{
							double viewScaleByHeight = (double)viewHeight / height;
							double viewScaleByWidth = (double)viewWidth / width;
							if(viewScaleByHeight < viewScaleByWidth)
								newElement.Attribute("cx").Value = ((int)(viewScaleByHeight * width)).ToString();
							else
								newElement.Attribute("cy").Value = ((int)(viewScaleByWidth * height)).ToString();
						}
					}
				}

                // Rebuilds the element with transformed children; text and other non-element nodes
                // map to null, which the XElement constructor ignores, so only element children
                // are kept.
                return new XElement(newElement.Name,
					newElement.Attributes(),
					from n in newElement.Nodes()
					select TransformContent(n, fileName, width, height, element.Name.ToString(), relationshipId, stretchable));
			}

			return null;
		}

		#endregion
		#region Member Variable

		static readonly XNamespace wp = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
		static readonly XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
		static readonly XNamespace pic = "http://schemas.openxmlformats.org/drawingml/2006/picture";
		static readonly XNamespace r = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

		#endregion
		#region Public Method

		public static void PrepareTransformation()
		{
			m_NewPicutreId = 0;
		}

		/// <summary>
		/// Returns null if the content is null, the file is missing or the image cannot be added;
		/// otherwise returns a lazy sequence of rewritten top-level elements.
		/// </summary>
		public object Transform(XElement sdtContent, string imageFilePath, bool stretchable)
		{
			if(sdtContent == null)
				return null;

			// A relative image path is resolved against the directory of the XML data file.
			if(!Path.IsPathRooted(imageFilePath))
				imageFilePath = Path.Combine(Path.GetDirectoryName(m_XmlFilePath), imageFilePath);

			if(!File.Exists(imageFilePath))
				return null;

			int imageWidth, imageHeight;
			string relationshipId;
			if(!AppendImage(imageFilePath, out imageWidth, out imageHeight, out relationshipId))
				return null;

			string fileName = Path.GetFileName(imageFilePath);
			// The query is deferred, so picture ids are assigned only when the caller enumerates
			// it.
			return from e in sdtContent.Elements()
				   select TransformContent(e, fileName, imageWidth, imageHeight, "", relationshipId, stretchable);
		}

		#endregion

		#region Member Variable

		/// <summary>
		/// Creates an image part of the given type and returns it with its relationship id; a null
		/// result makes AppendImage fail.
		/// </summary>
		readonly Func<ImagePartType/*IN*/, Tuple<ImagePart /*OUT*/, string/*OUT*/>> FuncAddImagePart;
		static int m_NewPicutreId = 0;
		readonly string m_XmlFilePath = string.Empty;
		#endregion
	}
}
