using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using GARTEBEX.WordReportEngine;
using Xunit;

namespace Gartebex.Tests
{
    public class WordReportEngineTests : IDisposable
    {
        private readonly string m_Dir;

        public WordReportEngineTests()
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "gartebex-word-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        // A block content control titled FieldMapping: a header line, then "id=xpath" lines.
        private static SdtBlock MappingBlock(params string[] lines)
        {
            // The first paragraph is a header line; the "id=xpath" lines follow it.
            var content = new SdtContentBlock(new Paragraph(new Run(new Text("LayoutVersion=1.0.0.1"))));
            foreach (var line in lines)
                content.Append(new Paragraph(new Run(new Text(line))));
            // The engine finds the mapping by this alias; a template without it is refused, as the
            // last test shows.
            return new SdtBlock(new SdtProperties(new SdtAlias { Val = "FieldMapping" }), content);
        }

        // A run-level content control for field "id!name", with an optional tag (Rep=..., Opt=...).
        private static SdtRun Field(string title, string tag = null, int id = 0)
        {
            // The alias carries "id!name", where the id matches a line of the mapping block.
            var props = new SdtProperties(new SdtAlias { Val = title });
            if (tag != null)
                props.Append(new Tag { Val = tag });
            if (id != 0)
                props.Append(new SdtId { Val = id });
            return new SdtRun(props, new SdtContentRun(new Run(new Text("placeholder"))));
        }

        // A picture content control whose drawing is one inch square.
        private static SdtBlock PictureField(string title)
        {
            // 914400 EMU make one inch, so the box is one inch each way.
            return new SdtBlock(
                "<w:sdt xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" " +
                "xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" " +
                "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " +
                "xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" " +
                "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                "<w:sdtPr><w:alias w:val=\"" + title + "\"/><w:picture/></w:sdtPr>" +
                "<w:sdtContent><w:p><w:r><w:drawing><wp:inline>" +
                "<wp:extent cx=\"914400\" cy=\"914400\"/><wp:effectExtent l=\"1\" t=\"1\" r=\"1\" b=\"1\"/>" +
                "<wp:docPr id=\"9\" name=\"x\"/>" +
                "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic>" +
                "<pic:nvPicPr><pic:cNvPr id=\"0\" name=\"x\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                "<pic:blipFill><a:blip r:embed=\"\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"914400\" cy=\"914400\"/></a:xfrm>" +
                "<a:prstGeom prst=\"rect\"/></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p></w:sdtContent></w:sdt>");
        }

        private static TableCell Cell(OpenXmlElement content)
        {
            return new TableCell(new Paragraph(content));
        }

        private string WriteTemplate(string name, params OpenXmlElement[] bodyContent)
        {
            string path = Path.Combine(m_Dir, name);
            using (var doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                var body = new Body(bodyContent);
                body.Append(new SectionProperties(new PageSize { Width = 11906, Height = 16838 }));
                main.Document = new Document(body);
                main.Document.Save();
            }
            return path;
        }

        private string WriteData(XElement data)
        {
            string path = Path.Combine(m_Dir, "data.xml");
            data.Save(path);
            return path;
        }

        private static void Run(TransformationManager manager)
        {
            // A false here means the template was refused.
            Assert.True(manager.OpenTemplateDoc());
            try
            {
                // One work file is written per remaining group of repeated data, and
                // BindAllOutputtedWorkFiles joins them into the output.
                while (manager.AreThereRemainedRepeatedData())
                    manager.CreateWorkDocFile();
                Assert.True(manager.BindAllOutputtedWorkFiles());
            }
            finally
            {
                // Work files are deleted and the template closed even when an assert fails, so no
                // temp file or open handle outlives the test.
                manager.DeleteAllOutputtedWorkFiles();
                manager.CloseTemplateDoc();
            }
        }

        [Fact]
        public void WritesFieldsAndOneRowPerRecordIntoTheReport()
        {
            // Id 2 names the repeated record, and fields 3 and 4 are paths under it. "Rep=2!Item"
            // on their row ties them to it.
            string template = WriteTemplate("daily.docx",
                MappingBlock("1=/Title", "2=/Items/Item", "3=/Items/Item/Name", "4=/Items/Item/Qty", "5=/Photo"),
                new Paragraph(new Run(new Text("Report: ")), Field("1!Title")),
                PictureField("5!Photo"),
                new Table(
                    new TableRow(Cell(new Run(new Text("Name"))), Cell(new Run(new Text("Qty")))),
                    new TableRow(Cell(Field("3!Name", "Rep=2!Item Opt=3")), Cell(Field("4!Qty", "Rep=2!Item Opt=3")))));
            string data = WriteData(new XElement("Report",
                new XElement("Title", "Daily as-built"),
                new XElement("Photo", "site.png"),
                new XElement("Items",
                    new XElement("Item", new XElement("Name", "Cut"), new XElement("Qty", "12.5")),
                    new XElement("Item", new XElement("Name", "Fill"), new XElement("Qty", "7")),
                    new XElement("Item", new XElement("Name", "Slope"), new XElement("Qty", "3")))));
            // The data names the picture by a bare file name, which is found beside data.xml.
            using (var bitmap = new System.Drawing.Bitmap(40, 20))
                bitmap.Save(Path.Combine(m_Dir, "site.png"), System.Drawing.Imaging.ImageFormat.Png);
            string output = Path.Combine(m_Dir, "out.docx");

            Run(new TransformationManager(data, template, output));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var body = doc.MainDocumentPart.Document.Body;
                // No content control is left in the output, and the mapping block has gone with
                // them.
                Assert.Empty(body.Descendants<SdtElement>());
                Assert.DoesNotContain("FieldMapping", body.InnerText);
                Assert.Equal("Report: Daily as-built", body.Elements<Paragraph>().First().InnerText);
                var rows = body.Descendants<TableRow>().Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToArray()).ToList();
                Assert.Equal(new[] { "Name", "Qty" }, rows[0]);
                Assert.Equal(new[] { "Cut", "12.5" }, rows[1]);
                Assert.Equal(new[] { "Fill", "7" }, rows[2]);
                Assert.Equal(new[] { "Slope", "3" }, rows[3]);
                // One header row plus three records: the template's single data row became three.
                Assert.Equal(4, rows.Count);

                // The picture comes from the data file's folder, drawn at its own size at 96 DPI
                // (40 x 20 pixels, 9525 EMU each) since the template's box is larger.
                var blip = body.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Single();
                var image = (ImagePart)doc.MainDocumentPart.GetPartById(blip.Embed.Value);
                Assert.Equal("image/png", image.ContentType);
                var extent = body.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().Single();
                // 40 px × 9525 EMU = 381000 EMU wide, 20 px × 9525 = 190500 high. 9525 is 914400
                // EMU per inch divided by 96 DPI.
                Assert.Equal(381000L, extent.Cx.Value);
                Assert.Equal(190500L, extent.Cy.Value);
            }
        }

        [Fact]
        public void SectionRepeatsOncePerRecordAndTheCopiesAreJoined()
        {
            string template = WriteTemplate("sites.docx",
                MappingBlock("2=/Sites/Site", "3=/Sites/Site/Name"),
                new Paragraph(new Run(new Text("Site: ")), Field("3!Name", "Rep=2!Site Opt=1")));
            string data = WriteData(new XElement("Report", new XElement("Sites",
                new XElement("Site", new XElement("Name", "North")),
                new XElement("Site", new XElement("Name", "East")),
                new XElement("Site", new XElement("Name", "South")))));
            string output = Path.Combine(m_Dir, "out.docx");

            Run(new TransformationManager(data, template, output));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var body = doc.MainDocumentPart.Document.Body;
                var texts = body.Elements<Paragraph>().Select(p => p.InnerText).Where(t => t.Length > 0).ToArray();
                Assert.Equal(new[] { "Site: North", "Site: East", "Site: South" }, texts);
                // Each of the three joined copies keeps its own section properties.
                Assert.Equal(3, body.Descendants<SectionProperties>().Count());
            }
        }

        [Fact]
        public void TablesMarkedForRemovalGoWithTheParagraphsTheyNameWhenNoFieldHasData()
        {
            // Opt 40 = remove the table (8) and paragraphs around it (32), one above and one below.
            string template = WriteTemplate("tables.docx",
                MappingBlock("1=/Missing", "2=/Present"),
                new Paragraph(new Run(new Text("Intro"))),
                new Paragraph(new Run(new Text("Caption of the empty table"))),
                new Table(new TableRow(Cell(Field("1!Missing", "Opt=40,RPN[1-1]")))),
                new Paragraph(new Run(new Text("Note of the empty table"))),
                new Paragraph(new Run(new Text("Caption of the filled table"))),
                new Table(new TableRow(Cell(Field("2!Present", "Opt=40,RPN[1-1]")))),
                new Paragraph(new Run(new Text("Note of the filled table"))),
                new Paragraph(new Run(new Text("Outro"))));
            // Only /Present has data; /Missing matches nothing.
            string data = WriteData(new XElement("Report", new XElement("Present", "42")));
            string output = Path.Combine(m_Dir, "out.docx");

            Run(new TransformationManager(data, template, output));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var body = doc.MainDocumentPart.Document.Body;
                var paragraphs = body.Elements<Paragraph>().Select(p => p.InnerText).Where(t => t.Length > 0).ToArray();
                // The empty table has gone with its caption above and its note below, while the
                // filled table keeps both.
                Assert.Equal(new[] { "Intro", "Caption of the filled table", "Note of the filled table", "Outro" }, paragraphs);
                Assert.Equal("42", body.Elements<Table>().Single().InnerText);
            }
        }

        [Fact]
        public void RowsMarkedForRemovalGoWhenTheirFieldHasNoData()
        {
            // Opt=16 marks a row to drop when its field has no data, so only the Note row goes.
            string template = WriteTemplate("notes.docx",
                MappingBlock("1=/Note", "2=/Remark"),
                new Table(
                    new TableRow(Cell(new Run(new Text("Header")))),
                    new TableRow(Cell(Field("1!Note", "Opt=16"))),
                    new TableRow(Cell(Field("2!Remark", "Opt=16"))),
                    new TableRow(Cell(Field("2!Remark")))));
            string data = WriteData(new XElement("Report", new XElement("Remark", "checked")));
            string output = Path.Combine(m_Dir, "out.docx");

            Run(new TransformationManager(data, template, output));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var rows = doc.MainDocumentPart.Document.Body.Descendants<TableRow>().Select(r => r.InnerText).ToArray();
                Assert.Equal(new[] { "Header", "checked", "checked" }, rows);
            }
        }

        [Fact]
        public void PlainRowBetweenRepeatedRowsIsRepeatedWithThem()
        {
            // The plain "-" row between the two repeated rows is copied with them, so each record
            // yields three rows in template order.
            string template = WriteTemplate("items.docx",
                MappingBlock("2=/Items/Item", "3=/Items/Item/Name", "4=/Items/Item/Qty"),
                new Table(
                    new TableRow(Cell(Field("3!Name", "Rep=2!Item Opt=3"))),
                    new TableRow(Cell(new Run(new Text("-")))),
                    new TableRow(Cell(Field("4!Qty", "Rep=2!Item Opt=3")))));
            string data = WriteData(new XElement("Report", new XElement("Items",
                new XElement("Item", new XElement("Name", "Cut"), new XElement("Qty", "12.5")),
                new XElement("Item", new XElement("Name", "Fill"), new XElement("Qty", "7")))));
            string output = Path.Combine(m_Dir, "out.docx");

            Run(new TransformationManager(data, template, output));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var rows = doc.MainDocumentPart.Document.Body.Descendants<TableRow>().Select(r => r.InnerText).ToArray();
                Assert.Equal(new[] { "Cut", "-", "12.5", "Fill", "-", "7" }, rows);
            }
        }

        [Fact]
        public void CellColouredByItsFieldGetsItsPropertiesFirst()
        {
            // A cell-level content control, so the field governs the whole cell, properties
            // included.
            var field = new SdtCell(new SdtProperties(new SdtAlias { Val = "1!Status" }),
                new SdtContentCell(new TableCell(new Paragraph(new Run(new Text("placeholder"))))));
            string template = WriteTemplate("status.docx", MappingBlock("1=/Status"), new Table(new TableRow(field)));
            // The element's label attribute becomes the cell's shading fill, and its text the
            // cell's content.
            string data = WriteData(new XElement("Report", new XElement("Status", new XAttribute("label", "FF0000"), "Bad")));
            string output = Path.Combine(m_Dir, "out.docx");

            Run(new TransformationManager(data, template, output));

            using (var doc = WordprocessingDocument.Open(output, false))
            {
                var cell = doc.MainDocumentPart.Document.Body.Descendants<TableCell>().Single();
                // WordprocessingML requires a cell's tcPr to come first, so the properties must
                // sit ahead of the paragraph.
                Assert.Equal("FF0000", Assert.IsType<TableCellProperties>(cell.FirstChild).Shading.Fill.Value);
                Assert.Equal("Bad", cell.InnerText);
            }
        }

        [Fact]
        public void TemplateWithoutFieldMappingIsRefused()
        {
            string template = WriteTemplate("plain.docx", new Paragraph(new Run(new Text("no mapping"))));
            string data = WriteData(new XElement("Report"));
            var manager = new TransformationManager(data, template, Path.Combine(m_Dir, "out.docx"));

            // With no FieldMapping block the open fails and sets the error code.
            Assert.False(manager.OpenTemplateDoc());
            Assert.Equal(-1100, manager.GetLastErrorCode());
            // Called even after a failed open.
            manager.CloseTemplateDoc();
        }
    }
}
