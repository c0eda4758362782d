// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.ProjectInfoStatus of the host application's SDK: what the batch's project step reported: the project file it opened.
namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class ProjectInfoStatus : BatchStepOutput
    {
        public string ProjectName { get; set; }
    }
}
