// Stands in for PdfiumViewer (the PDFium wrapper): the render options. The plain renderer of this stand-in
// reads only Transparent.
using System;

namespace PdfiumViewer
{
    [Flags]
    public enum PdfRenderFlags
    {
        None = 0,
        Annotations = 0x01,
        Transparent = 0x1000
    }
}
