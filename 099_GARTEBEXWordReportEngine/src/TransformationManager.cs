/*
 * Drives the whole report build: it loads the data XML, copies the template .docx to the output
 * path, and produces one transformed work file per call to CreateWorkDocFile. OpenTemplateDoc must
 * run first, because it sets up field mapping, counts the sections and caches the template bytes
 * that each work file is built from. CreateWorkDocFile transforms header parts, then footer parts,
 * then the main part through the root transformer. It sets which part is current, and
 * FuncAddImagePart and ShouldSkipCurrentSection read that state. BindAllOutputtedWorkFiles merges
 * the work files into the output, and CloseTemplateDoc and DeleteAllOutputtedWorkFiles release the
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    class TransformationManager
    {
        /// <summary>
        /// GetLastErrorCode returns these values as ints, so a failed field-mapping load reads as
        /// -1100 and a bind with no work files reads as -1200.
        /// </summary>
        internal enum ErrorCodes {
            NoError = 0,
            FailedInLoadingFieldMappingData      = -1100,
            FailedInCreatingDocxFile             = -1200
        };

        public delegate void ProgressCallbackHandler(double percentage);

        public TransformationManager(string xmlFilePath, string docxFilePath, string outputFilePath)
        {
            m_XmlFilePath = xmlFilePath;
            m_DocxFilePath = docxFilePath;
            m_OutputFilePath = outputFilePath;
            m_FieldMappingManager = new FieldMappingManager();
            m_RepeatElementManager = new RepeatElementManager();
            m_WorkFiles = new List<string>();
            // The data XML is parsed once here and passed as the data root to every
            // transformation.
            m_XmlFileElement = XElement.Load(m_XmlFilePath);
            m_TemplateDoc = null;
            m_WorkWordDoc = null;
            m_TemplateDocBinData = null;
            m_MappedValidDataNumber = 0;
            m_MappedDataNumber = 0;
            m_RepeatMappedDataNumber = 0;
            m_CurrentTargetSectionIndex = 0;
            m_NumberOfSections = 0;
            m_RunningSectionIndex = -1;
            m_LastErrorCode = ErrorCodes.NoError;
            m_ProgressCallback = null;
            m_LastElement = null;

            // create the output file based on the specified docx file for bind filled sections
            System.IO.File.Copy(m_DocxFilePath, m_OutputFilePath, true);

            // if the copied file is Read Only, make it Read/Write
            System.IO.FileAttributes fileAttributes = System.IO.File.GetAttributes(m_OutputFilePath);
            if ((fileAttributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                // Only the ReadOnly bit is cleared, and every other attribute is kept.
                System.IO.File.SetAttributes(m_OutputFilePath, fileAttributes & ~System.IO.FileAttributes.ReadOnly);
            }
        }

        public string XmlFilePath { get { return m_XmlFilePath; } }
        public string DocxFilePath { get { return m_DocxFilePath; } }
        public string OutputFilePath { get { return m_OutputFilePath; } }
        public FieldMappingManager FieldMappingManager { get { return m_FieldMappingManager; } }
        public RepeatElementManager RepeatElementManager { get { return m_RepeatElementManager; } }

        public DocumentFormat.OpenXml.Packaging.WordprocessingDocument WorkWordDoc { get { return m_WorkWordDoc; } }

        public int MappedValidDataNumber
        {
            get { return m_MappedValidDataNumber; }
            set { m_MappedValidDataNumber = value; }
        }
        public int MappedDataNumber
        {
            get { return m_MappedDataNumber; }
            set { m_MappedDataNumber = value; }    
        }
        public int RepeatMappedDataNumber
        {
            get { return m_RepeatMappedDataNumber; }
            set { m_RepeatMappedDataNumber = value; }
        }
        public int CurrentTargetSectionIndex
        {
            get { return m_CurrentTargetSectionIndex; }
            set { m_CurrentTargetSectionIndex = value; }
        }
        public int NumberOfSections
        { 
            get { return m_NumberOfSections; }
            set { m_NumberOfSections = value; }
        }
        public int RunningSectionIndex
        {
            get { return m_RunningSectionIndex; }
            set { m_RunningSectionIndex = value; }
        }

        public ProgressCallbackHandler ProgressCallback { set { m_ProgressCallback = value; } }

        /// <summary>
        /// Main part, header part and footer part are checked in that order. During
        /// CreateWorkDocFile at most one of them is set at a time, so new images attach to the part
        /// being transformed. The getter returns null outside a transformation. The returned
        /// function reads the field when it is called, not when it is obtained, so it must be used
        /// while that part is still current. It yields null if no part or relationship id is
        /// created.
        /// </summary>
        public Func<DocumentFormat.OpenXml.Packaging.ImagePartType, Tuple<DocumentFormat.OpenXml.Packaging.ImagePart, string>> FuncAddImagePart
        {
            get
            {
                if (m_CurrentMainPart != null)
                {
                    return (imgType) =>
                    {
                        DocumentFormat.OpenXml.Packaging.ImagePart imgPart = m_CurrentMainPart.AddImagePart(imgType);
                        if (imgPart == null) return null;
                        string relId = m_CurrentMainPart.GetIdOfPart(imgPart);
                        if (string.IsNullOrEmpty(relId)) return null;
                        return new Tuple<DocumentFormat.OpenXml.Packaging.ImagePart, string>(imgPart, relId);
                    };
                }
                else if (m_CurrentHeaderPart != null)
                {
                    return (imgType) =>
                    {
                        DocumentFormat.OpenXml.Packaging.ImagePart imgPart = m_CurrentHeaderPart.AddImagePart(imgType);
                        if (imgPart == null) return null;
                        string relId = m_CurrentHeaderPart.GetIdOfPart(imgPart);
                        if (string.IsNullOrEmpty(relId)) return null;
                        return new Tuple<DocumentFormat.OpenXml.Packaging.ImagePart, string>(imgPart, relId);
                    };
                }
                else if (m_CurrentFooterPart != null)
                {
                    return (imgType) =>
                    {
                        DocumentFormat.OpenXml.Packaging.ImagePart imgPart = m_CurrentFooterPart.AddImagePart(imgType);
                        if (imgPart == null) return null;
                        string relId = m_CurrentFooterPart.GetIdOfPart(imgPart);
                        if (string.IsNullOrEmpty(relId)) return null;
                        return new Tuple<DocumentFormat.OpenXml.Packaging.ImagePart, string>(imgPart, relId);
                    };
                }
                return null;
            }
        }

        private void ResetLastErrorCode() { m_LastErrorCode = ErrorCodes.NoError; }
        private void SetLastErrorCode(ErrorCodes error) { m_LastErrorCode = error; }
        internal int GetLastErrorCode() { return (int)m_LastErrorCode; }



        internal void TransformingProgress(XNode node)
        {

        }

        /// <summary>
        /// A section counts as half done while it is being output. For example, with
        /// CurrentTargetSectionIndex 1 and 4 sections the callback gets (1 + 0.5) / 4 * 100 = 37.5.
        /// With no sections it reports 0, and once the index reaches the count it reports 100.
        /// </summary>
        internal void UpdateProgress()
        {
            if (m_ProgressCallback == null) return;
            double percentage;
            if (m_NumberOfSections == 0)
            {
                percentage = 0.0;
            }
            else if (m_CurrentTargetSectionIndex >= m_NumberOfSections)
            {
                percentage = 100.0;
            }
            else
            {
                percentage = ((m_CurrentTargetSectionIndex + 0.5) / m_NumberOfSections) * 100;
            }
            m_ProgressCallback(percentage); 
        }

        public bool OpenTemplateDoc()
        {
            ResetLastErrorCode();

            // open the docx file for transformation
            m_TemplateDoc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(m_DocxFilePath, false);
            if (!m_FieldMappingManager.Setup(m_TemplateDoc))
            {
                this.SetLastErrorCode(ErrorCodes.FailedInLoadingFieldMappingData);
                return false;
            }
            // read the specified docx file as a binary for initial use of transforming section repeat
            m_TemplateDocBinData = System.IO.File.ReadAllBytes(m_DocxFilePath);
            // count all the number of the sections in input docx document
            m_NumberOfSections = m_TemplateDoc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.SectionProperties>().Count();

            return true;
        }

        public void CloseTemplateDoc()
        {
            // release the resources of docx binary data
            m_TemplateDocBinData = null;
            // close the docx document
            if (m_TemplateDoc != null)
            {
                m_TemplateDoc.Close();
                m_TemplateDoc.Dispose();
                m_TemplateDoc = null;
            }
            // Both managers are cleared even when the template was never opened.
            m_FieldMappingManager.Clear();
            m_RepeatElementManager.Clear();
        }

        public void DeleteOutputFile()
        {
            if (System.IO.File.Exists(m_OutputFilePath))
                System.IO.File.Delete(m_OutputFilePath);
        }

        public void CreateWorkDocFile()
        {
            // access the binary copy of the template document via a MemoryStream
            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {
                // create the memory stream with the binary data
                memStream.Write(m_TemplateDocBinData, 0, m_TemplateDocBinData.Length);

                // create the work file for outputting one transformed section
                string workFilePath = string.Empty;
                using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument wordDoc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(memStream, true))
                {
                    this.m_WorkWordDoc = wordDoc;
                    // -1 means no section is outputting yet, so ShouldSkipCurrentSection skips
                    // nothing until a transformer sets a running index.
                    this.RunningSectionIndex = -1;   // this value should be reset here
                    ImageTransformer.PrepareTransformation();
                    TextTransformer.PrepareTransformation();
                    BodyTransformer.PrepareTransformation();
                    SectionPropertyTransformer.PrepareTransformation();
                    ParagraphTransformer.PrepareTransformation();
                    TableTransformer.PrepareTransformation();
                    TableRowTransformer.PrepareTransformation();
                    TableCellTransformer.PrepareTransformation();
                    SdtBlockTransformer.PrepareTransformation();
                    GenericTransformer.PrepareTransformation();
                    this.UpdateProgress();

                    // transform the document using the generated base transformer
                    BaseTransformer rootTransformer = TransformerGenerator.GenerateRootTransformer(this);

                    // transform document headers
                    DocumentFormat.OpenXml.Packaging.HeaderPart[] headerParts = this.m_WorkWordDoc.MainDocumentPart.HeaderParts.ToArray();
                    for (int i = 0; i < headerParts.Length; ++i)
                    {
                        System.Xml.Linq.XDocument xmlDoc = headerParts[i].GetXDocument();
                        this.m_CurrentHeaderPart = headerParts[i];
                        // The current part field is set only around Transform, so image parts
                        // created while transforming this header are added to this header.
                        System.Xml.Linq.XElement currentElement = (System.Xml.Linq.XElement)rootTransformer.Transform(xmlDoc.Root, this.m_XmlFileElement);
                        this.m_CurrentHeaderPart = null;
                        // The transformed root replaces the part's root, and PutXDocument writes
                        // it back into the package.
                        xmlDoc.Elements().First().ReplaceWith(currentElement);
                        headerParts[i].PutXDocument();
                    }

                    // transform document footers
                    DocumentFormat.OpenXml.Packaging.FooterPart[] footerParts = this.m_WorkWordDoc.MainDocumentPart.FooterParts.ToArray();
                    for (int i = 0; i < footerParts.Length; ++i)
                    {
                        System.Xml.Linq.XDocument xmlDoc = footerParts[i].GetXDocument();
                        this.m_CurrentFooterPart = footerParts[i];
                        System.Xml.Linq.XElement currentElement = (System.Xml.Linq.XElement)rootTransformer.Transform(xmlDoc.Root, this.m_XmlFileElement);
                        this.m_CurrentFooterPart = null;
                        xmlDoc.Elements().First().ReplaceWith(currentElement);
                        footerParts[i].PutXDocument();
                    }

                    // transform the document main internal data
                    System.Xml.Linq.XDocument xmlDoc2 = this.m_WorkWordDoc.MainDocumentPart.GetXDocument();
                    // This records the last element of the main part before it is transformed.
                    this.m_LastElement = xmlDoc2.Descendants().LastOrDefault();
                    this.m_CurrentMainPart = this.m_WorkWordDoc.MainDocumentPart;
                    System.Xml.Linq.XElement currentElement2 = (System.Xml.Linq.XElement)rootTransformer.Transform(xmlDoc2.Root, this.m_XmlFileElement);
                    this.m_CurrentMainPart = null;
                    xmlDoc2.Elements().First().ReplaceWith(currentElement2);
                    this.m_WorkWordDoc.MainDocumentPart.PutXDocument();

                    // The document is disposed at the end of the using block, which saves the
                    // edited package into memStream. The stream is written to disk only after
                    // that.
                    this.m_WorkWordDoc = null;
                }

                // create the work file with serializing the memory stream
                workFilePath = System.IO.Path.GetTempFileName();
                using (System.IO.FileStream fileStream = new System.IO.FileStream(workFilePath, System.IO.FileMode.Create))
                {
                    memStream.WriteTo(fileStream);
                }

                // add the work file to the work file list
                m_WorkFiles.Add(workFilePath);
            }
        }

        public bool ShouldSkipCurrentSection()
        {
            // Header and footer parts are never skipped; only main-part content is filtered by
            // section.
            if (m_CurrentMainPart != null) // on transforming main document part
            {
                if (m_RunningSectionIndex >= 0) // if currently any section is outputting now
                {
                    if (m_CurrentTargetSectionIndex != m_RunningSectionIndex) // if the currently transforming section is not targeted one
                    {
                        return true; // in this case, we should skip transforming the currently processed section
                    }
                }
            }
            return false;
        }

        public bool AreThereRemainedRepeatedData()
        {
            // Nothing in this class advances CurrentTargetSectionIndex after the constructor; it
            // changes only through its public setter.
            return (m_CurrentTargetSectionIndex < m_NumberOfSections);
        }

        public void DeleteAllOutputtedWorkFiles()
        {
            foreach (string workFilePath in m_WorkFiles)
            {
                if (System.IO.File.Exists(workFilePath))
                    System.IO.File.Delete(workFilePath);
            }
        }

        public bool BindAllOutputtedWorkFiles()
        {
            ResetLastErrorCode();

            if (m_WorkFiles.Count <= 0) // if there is no file for outputting document
            {
                SetLastErrorCode(ErrorCodes.FailedInCreatingDocxFile);
                return false;
            }
            else if (m_WorkFiles.Count == 1) // if there is only one file for outputting document
            {
                // just copy the only file onto the destined file
                System.IO.File.Copy(m_WorkFiles[0], m_OutputFilePath, true);
            }
            else // if there are multiple files for outputting document
            {
                // bind all single-outputted files into one file
                var sources = new List<OpenXmlPowerTools.Source>();
                foreach (string workFilePath in m_WorkFiles)
                {
                    // The merged document follows the order in which the work files were created.
                    sources.Add(new OpenXmlPowerTools.Source(workFilePath, true));
                }
                // The output file written by the constructor's copy is replaced by either branch.
                OpenXmlPowerTools.DocumentBuilder.BuildDocument(sources, m_OutputFilePath);
            }
            return true;
        }

        private readonly string m_XmlFilePath;
        private readonly string m_DocxFilePath;
        private readonly string m_OutputFilePath;
        private readonly FieldMappingManager m_FieldMappingManager;
        private readonly RepeatElementManager m_RepeatElementManager;
        private readonly List<string> m_WorkFiles;

        private System.Xml.Linq.XElement m_XmlFileElement;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument m_TemplateDoc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument m_WorkWordDoc;
        /// <summary>
        /// A binary copy of the template, held from OpenTemplateDoc until CloseTemplateDoc, from
        /// which each work document is opened in memory.
        /// </summary>
        private byte[] m_TemplateDocBinData;
        private int m_MappedValidDataNumber;
        private int m_MappedDataNumber;
        private int m_RepeatMappedDataNumber;
        private int m_CurrentTargetSectionIndex;
        private int m_NumberOfSections;
        /// <summary>
        /// An index of -1 means no section is currently being output. Any other value is compared
        /// with CurrentTargetSectionIndex to decide which sections are skipped.
        /// </summary>
        private int m_RunningSectionIndex;
        private ErrorCodes m_LastErrorCode;

        private ProgressCallbackHandler m_ProgressCallback;

        private System.Xml.Linq.XElement m_LastElement;
        private DocumentFormat.OpenXml.Packaging.MainDocumentPart m_CurrentMainPart;
        private DocumentFormat.OpenXml.Packaging.HeaderPart m_CurrentHeaderPart;
        private DocumentFormat.OpenXml.Packaging.FooterPart m_CurrentFooterPart;

        protected static readonly System.Xml.Linq.XNamespace w = (System.Xml.Linq.XNamespace)"http://schemas.openxmlformats.org/wordprocessingml/2006/main";
    }
}
