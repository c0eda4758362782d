// Stand-in for Brimeto.Vce.Data.JobXML.FileReaderNoProjectFactory of the host application's SDK: builds a job file reader that needs no open project.
namespace Brimeto.Vce.Data.JobXML
{
    public delegate IFileReader FileReaderNoProjectFactory(string fileName);
}
