// Stand-in for the user information of a project of the host application's SDK (Brimeto.Vce.Core.Components): who worked on it.
namespace Brimeto.Vce.Core.Components
{
    public class ProjectUserInfo
    {
        public string FieldOperatorName { get; set; }
        public string OfficeUserName { get; set; }
        public string CompanyName { get; set; }
    }
}
