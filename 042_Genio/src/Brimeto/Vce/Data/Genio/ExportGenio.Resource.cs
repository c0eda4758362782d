using System.IO;
using System.Xml;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.Genio
{
  public partial class ExportGenio
  {
    /// <summary>Name of the embedded LandXML to Genio style sheet.</summary>
    private const string LandXml2GenioResourceName = "Brimeto.Vce.Data.Genio.LandXml2Genio.xslt";

    /// <summary>
    /// Opens the embedded LandXML to Genio style sheet.
    /// </summary>
    private XmlReader GenerateReaderFromResource()
    {
      Stream stream = typeof(ExportGenio).Assembly.GetManifestResourceStream(LandXml2GenioResourceName);
      if (stream == null)
      {
        throw new ExporterFailureException(StringTable.Export_ErrorMessage_XslFileNotFound);
      }

      try
      {
        return XmlReader.Create(stream);
      }
      catch (XmlException exception)
      {
        throw new ExporterFailureException(StringTable.Export_ErrorMessage_XslFileLoadFailed, exception);
      }
    }
  }
}
