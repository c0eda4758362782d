/*
 * Fills a content control with data from the XML source. Transform reads the control's field ID
 * and repeat field ID, maps both to XPaths, and picks the element that data is read from. That is
 * the document when there is no repeat XPath; otherwise it is the repeat element taken from the
 * RepeatElementManager, optionally moved by a per-control offset or auto-advanced according to
 * option bits. TransformContentControl hands the control's sdtContent to ImageTransformer when it
 * holds a picture, or to TextTransformer otherwise. It also raises the mapped-data counters that
 * TableRowTransformer compares to decide whether a row is kept.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    class SdtBlockTransformer : BaseTransformer
    {
        public SdtBlockTransformer(TransformationManager transformationManager)
            : base(transformationManager)
        {
        }

        /// <summary>
        /// document is the data context, either the whole XML or the current repeat element. When
        /// it is null no lookup is made, and the text path runs with an empty value, type and
        /// label.
        /// </summary>
        private object TransformContentControl(XNode node, XElement document, string repeatDataXPath, string dataXPath, PropertyData property)
        {
            XElement element = node as XElement;
            if (element != null)
            {
                // Check whether data xpath is in repeat data.
                bool bExistData = false;
                bool bExistRepeatData = !string.IsNullOrEmpty(repeatDataXPath);
                // Get the current repeat data.
                string dataValue = string.Empty;
                string dataType = string.Empty;
                string dataLabel = string.Empty;
                // bExistData becomes true only when XmlAccessor finds the node.
                if (document != null && XmlAccessor.GetNodeInformation(document, repeatDataXPath, dataXPath, out dataValue, out dataType, out dataLabel))
                {
                    bExistData = true;
                }

                // Bit 64 of the option value is passed to ImageTransformer as its per-row image
                // flag.
                bool bNewImageAtRow = (property.OptionValue & 64) != 0;

                // if image exists
                if (bExistData && element.Descendants(w + "picture").Count() > 0)
                {
                    bool bImageAtEachRow = bNewImageAtRow;
                    ImageTransformer imageTransformer = new ImageTransformer(m_TransformationManager.XmlFilePath,
                        m_TransformationManager.FuncAddImagePart);
                    object results = imageTransformer.Transform(element.Element(w + "sdtContent"), dataValue, bImageAtEachRow);
                    // When ImageTransformer returns null, the control falls through to the text
                    // path.
                    if (results != null)
                    {
                        // MappedDataNumber counts every node found, RepeatMappedDataNumber only
                        // nodes under a repeat XPath, and MappedValidDataNumber only non-empty
                        // values.
                        m_TransformationManager.MappedDataNumber++;
                        if (bExistRepeatData)
                        {
                            m_TransformationManager.RepeatMappedDataNumber++;
                        }

                        if (!string.IsNullOrEmpty(dataValue))
                        {
                            m_TransformationManager.MappedValidDataNumber++;
                        }
                        return results;
                    }
                }

                TextTransformer textTransformer = new TextTransformer(m_TransformationManager.XmlFilePath);
                object results2 = textTransformer.Transform(element.Element(w + "sdtContent"), dataValue, dataType, dataLabel);
                // The counters change only when there is a result and the node was found; the
                // result is returned in either case.
                if (results2 != null & bExistData)
                {
                    m_TransformationManager.MappedDataNumber++;
                    if (bExistRepeatData)
                    {
                        m_TransformationManager.RepeatMappedDataNumber++;
                    }

                    if (!string.IsNullOrEmpty(dataValue))
                    {
                        m_TransformationManager.MappedValidDataNumber++;
                    }
                }
                return results2;
            }
            // Nodes that are not elements are returned unchanged.
            return node;
        }

        public static void PrepareTransformation()
        {

        }

        public override object Transform(XNode node, XElement document)
        {
            if (m_TransformationManager.ShouldSkipCurrentSection())
            {
                // In a skipped section the base transform still runs over the node, but its result
                // is discarded and null is returned.
                base.Transform(node, document);
                return null;
            }

            XElement element = node as XElement;
            if (element != null)
            {
                // Check field mapping element.
                if (FieldMappingManager.IsFieldMappingElement(element))
                {
                    // Field mapping elements are left out of the output.
                    return null;
                }

                ContentControlAccessor.ContentControlInformation ccInfo = ContentControlAccessor.GetContentControlInformation(element);
                string dataXPath = m_TransformationManager.FieldMappingManager.FieldIDToXPath(ccInfo.FieldID);
                string repeatDataXPath = m_TransformationManager.FieldMappingManager.FieldIDToXPath(ccInfo.RepeatFieldID);

                // Check property Data
                bool bAutoNext = (ccInfo.Property.OptionValue & 1) != 0;
                // Bit 1 of the option value sets bAutoNext and bit 2 sets bDataFieldNextFlag.
                bool bDataFieldNextFlag = (ccInfo.Property.OptionValue & 2) != 0;

                if (string.IsNullOrEmpty(repeatDataXPath))
                {
                    // With no repeat XPath, the data XPath is resolved against the whole document.
                    return TransformContentControl(node, document, repeatDataXPath, dataXPath, ccInfo.Property);
                }

                if (bAutoNext && bDataFieldNextFlag)
                {
                    // With both bits set, the document is passed as it is, and repeatDataXPath
                    // goes to XmlAccessor together with dataXPath instead of through the
                    // RepeatElementManager.
                    return TransformContentControl(node, document, repeatDataXPath, dataXPath, ccInfo.Property);
                }
                else if (bAutoNext)
                {
                    // Offset mode first: if an offset session gave this control ID an offset, the
                    // cursor moves to base plus offset. Otherwise the auto-next rule advances when
                    // dataXPath was already read at the current row.
                    string ctrlID = ContentControlAccessor.GetContentControlID(element);
                    if (m_TransformationManager.RepeatElementManager.MoveCurrentRepeatElementForControl(repeatDataXPath, ctrlID))
                    {
                        var repeatElement = m_TransformationManager.RepeatElementManager.GetCurrentRepeatElement(document, repeatDataXPath);
                        return TransformContentControl(node, repeatElement, repeatDataXPath, dataXPath, ccInfo.Property);
                    }
                    else
                    {
                        var repeatElement = m_TransformationManager.RepeatElementManager.GetCurrentRepeatElementAutoNext(document, repeatDataXPath, dataXPath);
                        return TransformContentControl(node, repeatElement, repeatDataXPath, dataXPath, ccInfo.Property);
                    }
                }
                else
                {
                    XElement repeatElement;
                    // Without auto-next, the current element is read but never advanced here.
                    repeatElement = m_TransformationManager.RepeatElementManager.GetCurrentRepeatElement(document, repeatDataXPath);
                    return TransformContentControl(node, repeatElement, repeatDataXPath, dataXPath, ccInfo.Property);
                }
            }
            return base.Transform(node, document);
        }
    }
}
