// Takeoff namespaces 027's files import but take no type from: the takeoff family's common helpers, its DTM constants,
// surface and view-model namespaces, its resource and string namespaces, the report UI namespaces and 027's own
// generated properties and list-layout namespaces (no file of 027 or 089 declares them).
namespace Takeoff.Common.Helpers { }
namespace Takeoff.Dtm.Common.Constants { }
namespace Takeoff.Dtm.Common.Gem { }
namespace Takeoff.Dtm.Common.UserInterfaces.ViewModels { }
namespace Takeoff.Strings { }
namespace Takeoff.UI.ListLayoutControls { }
namespace Takeoff.UI.Properties { }
namespace Takeoff.UIReports { }
namespace Takeoff.UIReports.Properties { }
