/*
 * Maps each supported pair of source and target extensions to the external executable that
 * converts between them and a composite format string for its command line. Slots {0} and {1} take
 * the quoted source and destination paths, and the remaining slots vary by target. CAD-to-CAD,
 * import and SVG rows have two, JWW output has three after two literal underscores, and SXF output
 * has none. PDF output has nine, raster output six, and WMF or EMF output three after a literal
 * WMF or EMF token. The list is fixed when the type is initialized, and Get is its only accessor.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalnoVo
{
    /// <summary>
    /// データ型に対する処理クラスのリスト
    /// </summary>
    class ConverterProcessDefinitionList
    {
        /// <summary>
        /// データ型に対する処理クラスのリスト
        /// </summary>
        static readonly List<ConverterProcessDefinition> _list = new List<ConverterProcessDefinition>()
			{
                new ConverterProcessDefinition(
                    "dwg", "dwg",
                    "OdCopyEx.exe",
                    "\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
                    "dwg", "dxf",
                    "OdCopyEx.exe",
                    "\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
                    "dxf", "dwg",
                    "OdCopyEx.exe",
                    "\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
                    "dxf", "dxf",
                    "OdCopyEx.exe",
                    "\"{0}\" \"{1}\" {2} {3}"
                ),
				new ConverterProcessDefinition(
					"jww", "dwg",
					"JwwConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"jww", "dxf",
					"JwwConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"jwc", "dwg",
					"JwwConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"jwc", "dxf",
					"JwwConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"sfc", "dwg",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"sfc", "dxf",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"p21", "dwg",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"p21", "dxf",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\" {2} {3}"
				),
				new ConverterProcessDefinition(
					"dwg", "jww",
					"JwwConvCli.exe",
					"\"{0}\" \"{1}\" _ _ {2} {3} {4}"
				),
				new ConverterProcessDefinition(
					"dxf", "jww",
					"JwwConvCli.exe",
					"\"{0}\" \"{1}\" _ _ {2} {3} {4}"
				),
                new ConverterProcessDefinition(
					"dwg", "sfc",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\""
                ),
                new ConverterProcessDefinition(
					"dxf", "sfc",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\""
                ),
                new ConverterProcessDefinition(
					"dwg", "p21",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\""
                ),
                new ConverterProcessDefinition(
					"dxf", "p21",
					"SxfConvCli.exe",
					"\"{0}\" \"{1}\""
                ),
                new ConverterProcessDefinition(
					"dwg", "pdf",
					"OdPdfExportEx.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7} {8} {9} {10}"
                ),
                new ConverterProcessDefinition(
					"dxf", "pdf",
					"OdPdfExportEx.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7} {8} {9} {10}"
                ),

                new ConverterProcessDefinition(
					"dwg", "bmp",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dxf", "bmp",
                    "OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dwg", "jpg",
                    "OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dxf", "jpg",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dwg", "gif",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dxf", "gif",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dwg", "png",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dxf", "png",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dwg", "tif",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),
                new ConverterProcessDefinition(
					"dxf", "tif",
					"OdBmpExport.exe",
					"\"{0}\" \"{1}\" {2} {3} {4} {5} {6} {7}"
                ),

                new ConverterProcessDefinition(
					"dwg", "svg",
					"OdSvgExportEx.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"dxf", "svg",
					"OdSvgExportEx.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),

                new ConverterProcessDefinition(
					"dwg", "wmf",
					"OdWmfExport.exe",
					"\"{0}\" \"{1}\" WMF {2} {3} {4}"
                ),
                new ConverterProcessDefinition(
					"dxf", "wmf",
					"OdWmfExport.exe",
					"\"{0}\" \"{1}\" WMF {2} {3} {4}"
                ),

                new ConverterProcessDefinition(
					"dwg", "emf",
					"OdWmfExport.exe",
					"\"{0}\" \"{1}\" EMF {2} {3} {4}"
                ),
                new ConverterProcessDefinition(
					"dxf", "emf",
					"OdWmfExport.exe",
					"\"{0}\" \"{1}\" EMF {2} {3} {4}"
                ),

                new ConverterProcessDefinition(
					"bmp", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"gif", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"jpeg", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"jpg", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"png", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"tif", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"tiff", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"pdf", "dwg",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
                new ConverterProcessDefinition(
					"pdf", "dxf",
					"pdfr2v.exe",
					"\"{0}\" \"{1}\" {2} {3}"
                ),
			};

        /// <summary>
        /// 変換対象の拡張子と変換先の拡張子の組み合わせで、データ型に対する処理クラスを取得する。
        /// </summary>
        /// <param name="originalExtension">変換対象の拡張子</param>
        /// <param name="convertedExtension">変換先の拡張子</param>
        /// <returns>データ型に対する処理クラス</returns>
        public static ConverterProcessDefinition Get(string originalExtension, string convertedExtension)
        {
            // Scans the table in order and returns the first entry whose source and target
            // extensions both match through StringExtension.IsEqualTo, or null when the pair is
            // absent; entries store extensions without a leading dot. Every row has DWG or DXF on
            // at least one side, so a pair such as ("jww", "png") or ("bmp", "pdf") returns null.
            // As sources, jpeg and tiff have rows of their own next to jpg and tif, but as targets
            // only jpg and tif appear.
            return _list.FirstOrDefault(e =>
                StringExtension.IsEqualTo(originalExtension, e.OriginalExtension) &&
                StringExtension.IsEqualTo(convertedExtension, e.ConvertedExtension));
        }
    }
}
