// Takeoff namespaces 089's files import but take no type from: the part's generated table adapters and resources
// namespaces and the takeoff family's utility, core and smart-object namespaces (no file of 027 or 089 declares them).
namespace Takeoff.Utilities { }
namespace Takeoff.SmartObjects { }
namespace Takeoff.Core { }
namespace Takeoff.Reports.Properties { }
namespace Takeoff.Reports.QuantitiesDataSetTableAdapters { }
