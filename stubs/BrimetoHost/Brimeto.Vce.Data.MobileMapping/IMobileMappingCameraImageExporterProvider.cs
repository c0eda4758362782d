// Stand-in for Brimeto.Vce.Data.MobileMapping.IMobileMappingCameraImageExporterProvider of the host application's SDK (a project service):
// gives the exporter of a run's camera images. The stand-in host registers none.
namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IMobileMappingCameraImageExporterProvider
    {
        IMobileMappingCameraImageExporter Provide(Brimeto.Vce.Interfaces.Client.IProject project, MobileMappingRun2 run, MobileMappingCaptureDevice captureDevice);
    }
}
