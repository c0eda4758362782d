// Namespaces of outside libraries 089's files import but take no type from (the report framework's builder and print
// namespaces, the takeoff service's data model, the takeoff project models). An empty namespace emits nothing.
namespace CRF { }
namespace CRF.Reporting.Builder { }
namespace CRF.Reporting.Print { }
namespace TVCE_API.DataModel { }
namespace TakeoffProject_v2.Models { }
